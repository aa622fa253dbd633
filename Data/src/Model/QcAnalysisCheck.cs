/*
 * Record of a check on a machine, reagent and item, noting the operator's name, ID, department and
 * time, plus the checker's name, ID and time, a title and a note.
 */
using System;

namespace Data.Model
{
    public class QcAnalysisCheck : Object
    {
        /// <summary>
        /// Every numeric ID starts at -1 and every string starts empty, so no member is null;
        /// OperaTime and CheckTime are not set, so they keep DateTime.MinValue.
        /// </summary>
        public QcAnalysisCheck(){
            Id=-1;
            OperaName="";
            OperaId=-1;
            OperaDepId=-1;
            Note="";
            CheckName="";
            CheckId=-1;
            MachineId=-1;
            ReagentId=-1;
            ItemId=-1;
            CheckTitle="";
        }
        public Int64 Id { get; set; }
        public String OperaName { get; set; }
        public DateTime OperaTime { get; set; }
        public Int64 OperaId { get; set; }
        public Int32 OperaDepId { get; set; }
        public String Note { get; set; }
        public String CheckName { get; set; }
        public Int64 CheckId { get; set; }
        public DateTime CheckTime { get; set; }
        public Int32 MachineId { get; set; }
        public Int64 ReagentId { get; set; }
        public Int32 ItemId { get; set; }
        public String CheckTitle { get; set; }
    }
}
