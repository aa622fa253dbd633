/*
 * One daily result for a level type of a machine, reagent and item, with a mean flag, a string
 * PointId, and the checker's name and ID.
 */
using System;

namespace Data.Model
{
    public class QcAnalysisDayLine : Object
    {
        /// <summary>
        /// Every number, including the decimal Result, starts at -1 and CheckName starts empty;
        /// PointId is left null and Date at DateTime.MinValue.
        /// </summary>
        public QcAnalysisDayLine() {
            Id=-1;
            MachineId=-1;
            ReagentId=-1;
            ItemId=-1;
            LevelType=-1;
            Result=-1;
            FlagMean=-1;
            CheckName="";
            CheckId=-1;
        }

        public Int64 Id { get; set; }
        public Int32 MachineId { get; set; }
        public Int64 ReagentId { get; set; }
        public Int32 ItemId { get; set; }
        public Int16 LevelType { get; set; }
        public DateTime Date { get; set; }
        public Decimal Result { get; set; }
        public Int16 FlagMean { get; set; }
        public String PointId { get; set; }
        public String CheckName { get; set; }
        public Int64 CheckId { get; set; }
    }
}
