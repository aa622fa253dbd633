/*
 * Extends a request's fee line item with the executing department name, a combined sample name,
 * and lists of sample formats and executing departments.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;
namespace Data.Model
{
    public class GetEasyApplyGroupAllInfo
    {
        public long FeeId { get; set; }
        public long Id { get; set; }
        public int ExcuteDepId { get; set; }
        public string ExcuteDepName { get; set; }
        public int SampleId { get; set; }
        public int SampleFomartId { get; set; }
        public string SampleAllName { get; set; }
        public decimal InspPrice { get; set; }
        public decimal DisPrice { get; set; }
        public short SupportFree { get; set; }
        public short FastFlag { get; set; }
        public string FeeName { get; set; }
        /// <summary>
        /// BrightMorning is a short here but a DateTime in EasyApplyGroup, so its value cannot be
        /// copied straight across.
        /// </summary>
        public short BrightMorning { get; set; }
        public short ScienceFlag { get; set; }
        /// <summary>
        /// No constructor runs, so Sample and ExcuteDep stay null until assigned.
        /// </summary>
        public IList<GetAllSampleFomartInfo> Sample { get; set; }
        public IList<GetExcuteDepByFeeId> ExcuteDep { get; set; }
    }
}
