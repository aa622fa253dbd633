/*
 * Setup for one level type of an item on a machine: density text, a target value with Sd and Cv, a
 * parallel Refer-prefixed trio, a status, the current reagent and a level batch string.
 */
using System;

namespace Data.Model
{
    public class QcItemLevel : Object
    {
        /// <summary>
        /// Every member receives a value here: the integers and decimals get -1, and Density and
        /// LevelBatch get empty strings, so a fresh instance has no zero or null fields;
        /// GetLevelTypeAllInfo mirrors these fields without presets.
        /// </summary>
        public QcItemLevel() {
            Id=-1;
            MachineId=-1;
            ItemId=-1;
            LevelType=-1;
            Density="";
            TargetValue=-1;
            Sd=-1;
            Cv=-1;
            Status=-1;
            ReferTargetValue=-1;
            ReferSd=-1;
            ReferCv=-1;
            ReagentId=-1;
            LevelBatch="";
        }
        public Int64 Id { get; set; }
        public Int32 MachineId { get; set; }
        public Int32 ItemId { get; set; }
        public Int16 LevelType { get; set; }
        public String Density { get; set; }
        /// <summary>
        /// TargetValue, Sd and Cv are stored side by side, and nothing here computes one from
        /// another.
        /// </summary>
        public Decimal TargetValue { get; set; }
        public Decimal Sd { get; set; }
        public Decimal Cv { get; set; }
        public Int16 Status { get; set; }
        public Decimal ReferTargetValue { get; set; }
        public Decimal ReferSd { get; set; }
        public Decimal ReferCv { get; set; }
        public Int64 ReagentId { get; set; }//记录当前的试剂ID
        public String LevelBatch { get; set; }
    }
}
