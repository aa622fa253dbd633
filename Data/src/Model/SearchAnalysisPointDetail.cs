/*
 * Search result row naming a point's machine, item and reagent, with its number, result, rule
 * code, date and level name, plus the check's content, checker name and time; there is no logic.
 */
using System;

namespace Data.Model
{
    public class SearchAnalysisPointDetail
    {
        public String MachineName { set; get; }
        public String ItemName { set; get; }
        public String ReagentName{ set; get; }
        public Int16 Number { set; get; }
        public Decimal Result { set; get; }
        public Int16 RuleType { set; get; }
        public DateTime Date { set; get; }
        public String LevelTypeName { set; get; }
        public String CheckContent { set; get; }
        public String CheckName { set; get; }
        public DateTime CheckTime { set; get; }
    }
}
