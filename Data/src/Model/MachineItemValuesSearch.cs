/*
 * Carries an item id and a machine id with a list of ValuesData, where each entry is a value with
 * its WbCode and PyCode.
 */
using System;
using System.Collections.Generic;

namespace Data.Model
{
    public class MachineItemValuesSearch
    {
        public Int32 ItemId { get; set; }
        /// <summary>
        /// Values starts null until a list is assigned.
        /// </summary>
        public IList<ValuesData> Values { get; set; }
        public Int32 MachineId { get; set; }

      
    }

    public  class ValuesData
    {
        /// <summary>
        /// The only constructor takes all three strings in the order Value, WbCode, PyCode, so the
        /// type has no parameterless form.
        /// </summary>
        public ValuesData(String Value,String WbCode,String PyCode) {
            this.Value = Value;
            this.WbCode = WbCode;
            this.PyCode = PyCode;
        }

        public String Value { get; set; }
        public String WbCode { get; set; }
        public String PyCode { get; set; }
    }
}
