/*
 * Holds one group's price under a method, with the group name and its WbCode and PyCode strings.
 */
using System;

namespace Data.Model
{
    public  class GerGroupPriceByProf
    {
        public Int64 GroupId { get; set; }
        public Int32 MethodId { get; set; }
        public Decimal GroupPrice { get; set; }
        public String GroupName { get; set; }
        public String PyCode { get; set; }
        public String WbCode { get; set; }
    }
}
