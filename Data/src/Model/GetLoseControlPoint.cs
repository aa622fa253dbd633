/*
 * Holds one dated result with a second decimal, CorrectResult, level and rule text, and the
 * operator's name; there is no logic, and the strings start null.
 */
using System;
namespace Data.Model
{
    public class GetLoseControlPoint
    {
        public DateTime Date { get; set; }
        public Int16 LevelType { get; set; }
        public String LevelTypeName { get; set; }
        public String RuleInfo { get; set; }
        public Decimal Result { get; set; }
        public Decimal CorrectResult { get; set; }
        public String OperaName { get; set; }
    }
}
