/*
 * Holds a group with names, two code strings, Type, SubType, Order, UseFlag and MethodId. The
 * constructor sets every number to -1 and every string to empty.
 */
using System;


namespace Data.Model {
    public class DictGroup {
        public DictGroup() {
            this.Id = -1;
            this.Name = "";
            this.WbCode = "";
            this.PyCode = "";
            this.Status = -1;
            this.EngName = "";
            this.Type = -1;
            // Order also starts at -1, so an ascending sort on Order places unassigned groups
            // before any group with a non-negative order.
            this.Order = -1;
            this.UseFlag = -1;
            this.SubType = -1;
            this.MethodId = -1;

        }



        public long Id { get; set; }


        public string Name { get; set; }


        public string WbCode { get; set; }


        public string PyCode { get; set; }


        public short Status { get; set; }


        public string EngName { get; set; }


        public int Type { get; set; }


        public int Order { get; set; }


        public short UseFlag { get; set; }


        public short SubType { get; set; }


        public int MethodId { get; set; }
    }
}
