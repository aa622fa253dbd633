/*
 * Joined view of an entry with an Int64 SpcId, a status, a note, an image note and a name, linked
 * to an item and machine through ItemSpcId and carrying a type code and type name.
 */
using System;

namespace Data.Model
{
    public class QcItemSpcByAll
    {
        /// <summary>
        /// Only SpcId, SpcStatus and ItemSpcStatus start at -1; ItemSpcId, ItemId, MachineId and
        /// Type start at zero, and the strings start null.
        /// </summary>
        public QcItemSpcByAll(){
            SpcId=-1;
            SpcStatus=-1;
            ItemSpcStatus=-1;
        }
        public Int64 SpcId { get; set; }
        public Int16 SpcStatus { get; set; }
        public string Note { get; set; }
        public string ImageNote { get; set; }
        public string Name { get; set; }
        public Int64 ItemSpcId { get; set; }
        public Int64 ItemId { get; set; }
        public Int64 MachineId { get; set; }
        public Int16 ItemSpcStatus { get; set; }
        public Int16 Type { get; set; }
        public String TypeName { get; set; }
    }
}
