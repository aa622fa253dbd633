/*
 * Point row that carries the result, rule, check, status and reagent fields also found in
 * GetPointInfo, along with item, reagent and batch names and three decimals named Sd, X and Cv.
 * With no constructor, every member starts at its type default.
 */
using System;
namespace Data.Model
{
    public class GetPointInfoByLevelType
    {
        public String ItemName { set; get; }
        public String ReagentName { set; get; }
        public String BatchNumber { set; get; }
        public Decimal Sd { set; get; }
        public Decimal X { set; get; }
        public Decimal Cv { set; get; }
        public Decimal Result { set; get; }
        public Int16 Number { set; get; }
        public Int16 RuleType { set; get; }
        public String RuleInfo { set; get; }
        public String Note { set; get; }
        public Int16 ReceiveFlag { set; get; }
        public String RuleName { set; get; }
        public String CheckName { set; get; }
        public DateTime CheckDate { set; get; }
        public Int64 Id { set; get; }
        public Int16 Status { set; get; }
        public Int64 ReagentId { set; get; }
        public Int32 ItemId { set; get; }
    }
}
