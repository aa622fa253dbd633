/*
 * Summary row for an item and reagent batch that holds two sets of three decimals, the
 * His-prefixed set and the plain Sd, X and Cv set, plus the Int32 tallies LoseCount and Count.
 */
using System;
namespace Data.Model
{
    public class GetQcSummaryInfo
    {
        public String ItemName { set; get; }
        public String ReagentName { set; get; }
        public String Factory { set; get; }
        public String BatchNumber { set; get; }
        public Decimal HisSd { set; get; }
        public Decimal HisX { set; get; }
        public Decimal HisCv { set; get; }
        public Decimal Sd { set; get; }
        public Decimal X { set; get; }
        public Decimal Cv { set; get; }
        public Int32 LoseCount { set; get; }
        public Int32 ItemId { set; get; }
        public Int32 Count { set; get; }
    }
}
