/*
 * Holds an Int16 Type, an Int32 SpcId and a Name string.
 */
using System;
namespace Data.Model
{
    public class GetSpcByItemId
    {
        public Int16 Type { set; get; }
        public Int32 SpcId { set; get; }
        public String Name { set; get; }
    }
}
