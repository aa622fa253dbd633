/*
 * Row for an item inside a group, with its alias, codes, both order values and a print flag.
 */
using System;

namespace Data.Model
{
    public class SearchItemFromGroup
    {
        /// <summary>
        /// Id and both order values start at -1, and IsPrint starts at 0.
        /// </summary>
        public SearchItemFromGroup() {
            this.Id = -1;
            this.ItemOrder = -1;
            this.ItemOrderMachine = -1;
        }
        public Int64 Id { get; set; }
        public String ItemAlias { get; set; }
        public String WbCode { get; set; }
        public String PyCode { get; set; }
        public Int32 ItemOrder { get; set; }
        public Int32 ItemOrderMachine { get; set; }
        public short IsPrint { get; set; }
    }
}
