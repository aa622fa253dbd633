/*
 * Entry with an Int32 Id, a status, a type, a name, a note and an image note; the numbers start at
 * -1 and the strings empty, while QcItemSpcByAll holds its SpcId as an Int64.
 */
using System;

namespace Data.Model
{
    public class QcSpc : Object
    {
        public QcSpc(){
            Id=-1;
            Status=-1;
            Type=-1;
            Note="";
            ImageNote="";
            Name="";
        }
        public Int32 Id { get; set; }
        public Int16 Status { get; set; }
        public Int16 Type { get; set; }
        public String Note { get; set; }
        public String ImageNote { get; set; }
        public String Name { get; set; }
    }
}
