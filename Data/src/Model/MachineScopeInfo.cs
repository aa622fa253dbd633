/*
 * Display row for a scope entry. Beside the ids it adds item, sample, method and machine names,
 * age unit and bounds, sex, sample format name, status, danger flag and description.
 */
using System;

namespace Data.Model
{
    public class MachineScopeInfo
    {
        /// <summary>
        /// Only the six ids and BoundType start at -1. AgeUnit, AgeUpbound, AgeLowbound, Sex,
        /// Status, SampleFomartId and DangerFlag start at 0, and every string starts null.
        /// </summary>
        public MachineScopeInfo()
        {
            this.Id = -1;
            this.MachineId = -1;
            this.SampleId = -1;
            this.MethodId = -1;
            this.ItemId = -1;
            this.AgeId = -1;
            this.BoundType = -1;
        }

        public Int64 Id { get; set; }
        public Int64 MachineId { get; set; }
        public Int64 SampleId { get; set; }
        public Int64 MethodId { get; set; }
        public Int64 ItemId { get; set; }
        public Int64 AgeId { get; set; }
        public String Bound { get; set; }
        public Int16 BoundType { get; set; }
        /// <summary>
        /// This class does not compute BoundTypeStr, AgeUnitStr or SexStr from BoundType, AgeUnit
        /// or Sex. Each pair is filled separately, so the two halves can disagree.
        /// </summary>
        public String BoundTypeStr { get; set; }
        public String ItemName { get; set; }
        public String SampleName { get; set; }
        public Int32 AgeUnit { get; set; }
        public String AgeUnitStr { get; set; }
        public String MethodName { get; set; }
        public String MachineName { get; set; }
        public Int32 AgeUpbound { get; set; }
        public Int32 AgeLowbound { get; set; }
        public Int32 Sex { get; set; }
        public String SexStr { get; set; }
        public Int16 Status { get; set; }
        public Int32 SampleFomartId { get; set; }
        public String SampleFomartName { get; set; }
        public Int16 DangerFlag { get; set; }
        public String Description { get; set; }
    }
}
