/*
 * Chart row made of a dated decimal result, Int16 receive, rule and level codes, and rule, checker
 * and note text; with no constructor, the strings start null.
 */
using System;
namespace Data.Model
{
    public class GetPointChartInfo
    {
        public DateTime Date { set; get; }
        public Decimal Result { set; get; }
        public Int16 ReceiveFlag { set; get; }
        public Int16 RuleType { set; get; }
        public Int16 LevelType { set; get; }
        public String RuleInfo { set; get; }
        public String CheckName { set; get; }
        public String Note { set; get; }
    }
}
