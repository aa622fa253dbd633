/*
 * Evaluation record for a machine, reagent and item, with operator details, the evaluator's name
 * and ID, a title, a note and an evaluation time; GetSimpleInfoByMachineItem carries four of these
 * same fields.
 */
using System;

namespace Data.Model
{
    public class QcAnalysisEval : Object
    {
        /// <summary>
        /// Every numeric ID starts at -1 and every string starts empty, the same presets
        /// QcAnalysisCheck uses; OperaTime and EvalTime keep DateTime.MinValue until they are
        /// assigned.
        /// </summary>
        public QcAnalysisEval(){
            Id=-1;
            OperaName="";
            OperaId=-1;
            OperaDepId=-1;
            Note="";
            EvalName="";
            EvalId=-1;
            MachineId=-1;
            ReagentId=-1;
            ItemId=-1;
            EvalTitle="";
        }
        public Int64 Id { get; set; }
        public String OperaName { get; set; }
        public DateTime OperaTime { get; set; }
        public Int64 OperaId { get; set; }
        public Int32 OperaDepId { get; set; }
        public String Note { get; set; }
        public String EvalName { get; set; }
        public Int64 EvalId { get; set; }
        public Int32 MachineId { get; set; }
        public Int64 ReagentId { get; set; }
        public Int32 ItemId { get; set; }
        public String EvalTitle { get; set; }
        public DateTime EvalTime { get; set; }
    }
}
