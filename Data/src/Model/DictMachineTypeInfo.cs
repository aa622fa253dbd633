/*
 * Has the properties of DictMachineType plus TypeName. The constructor sets only Id and Status to
 * -1, so Type and Validity start at zero.
 */
using System;

namespace Data.Model {
    public class DictMachineTypeInfo {
        public DictMachineTypeInfo() {
            this.Id = -1;
            this.Status = -1;

        }



        public int Id { get; set; }


        public short Status { get; set; }


        public string Name { get; set; }

        public string TypeName { get; set; }

        public short Type { get; set; }

        public int Validity { get; set; }
    }
}
