/*
 * One result point: a decimal Result for a machine, reagent, item and level type, with a number,
 * rule code and text, receive and random flags, a status, and Int64 links named CheckId and
 * LoseId.
 */
using System;

namespace Data.Model
{
    public class QcAnalysisPoint : Object
    {
        /// <summary>
        /// Every number, including Result, starts at -1 and every string starts empty; Date is the
        /// only member left unset, so it holds DateTime.MinValue until assigned.
        /// </summary>
        public QcAnalysisPoint()
        {
            Id=-1;
            MachineId=-1;
            ReagentId=-1;
            ItemId=-1;
            Number=-1;
            LevelType=-1;
            RuleType=-1;
            ReceiveFlag=-1;
            Result=-1;
            Note="";
            FlagRandom=-1;
            RuleInfo="";
            Status=-1;
            CheckId=-1;
            LoseId=-1;
            TimeRange="";
        }

        public Int64 Id { get; set; }
        public Int32 MachineId { get; set; }
        public Int64 ReagentId { get; set; }
        public Int32 ItemId { get; set; }
        public Int16 Number { get; set; }
        public DateTime Date { get; set; }
        public Int16 LevelType { get; set; }
        public Int16 RuleType { get; set; }
        public Int16 ReceiveFlag { get; set; }
        public Decimal Result { get; set; }
        public String Note { get; set; }
        public Int16 FlagRandom { get; set; }
        public String RuleInfo { get; set; }
        public Int16 Status { get; set; }
        public Int64 CheckId { get; set; }
        /// <summary>
        /// LoseId sits beside CheckId as an Int64 reference that stays -1 until it is set.
        /// </summary>
        public Int64 LoseId { get; set; }
        /// <summary>
        /// TimeRange is free text here, as it is in QcItemSample, and nothing in this class parses
        /// it.
        /// </summary>
        public String TimeRange { get; set; }
    }
}
