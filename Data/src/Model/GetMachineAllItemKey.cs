/*
 * Flat row for one machine item: name, id, codes, number, key, English name, unit, Type and
 * MethodId. There is no constructor, so numbers start at 0 and strings at null.
 */
using System;

namespace Data.Model
{
    public class GetMachineAllItemKey
    {        
        public String Name { get; set; }
        public Int64 Id { get; set; }
        public String WbCode { get; set; }
        public String PyCode { get; set; }
        public Int32 Number { get; set; }
        public String Key { get; set; }
        public String EngName { get; set; }
        public String Unit { get; set; }
        public Int16 Type { get; set; }
        public Int32 MethodId { get; set; }
    }
}
