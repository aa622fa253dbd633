/*
 * A time-bounded set of target value, Sd and Cv for a level, tied to that level by the Int64
 * LevelId.
 */
using System;

namespace Data.Model
{
    public class QcItemLevelBreakpoint : Object
    {
        /// <summary>
        /// The Id, LevelId and decimals start at -1; BeginTime and EndTime keep DateTime.MinValue,
        /// and nothing here checks that BeginTime comes before EndTime.
        /// </summary>
        public QcItemLevelBreakpoint()
        {
            Id=-1;
            LevelId=-1;
            TargetValue=-1;
            Sd=-1;
            Cv=-1;
        }
        public Int64 Id { get; set; }
        public Int64 LevelId { get; set; }
        public DateTime BeginTime { get; set; }
        public DateTime EndTime { get; set; }
        public Decimal TargetValue { get; set; }
        public Decimal Sd { get; set; }
        public Decimal Cv { get; set; }
    }
}
