/*
 * Holds one line item of a request: a fee item with its prices, flags, sample, sample format,
 * executing department and status, each as a settable property. The constructor sets every numeric
 * member to -1, the two decimal prices included, and sets FeeName to an empty string.
 */
using System;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;
namespace Data.Model
{
    public class EasyApplyGroup
    {
        /// <summary>
        /// BrightMorning is a DateTime that is not assigned, so it stays at DateTime.MinValue,
        /// while InspPrice and DisPrice take -1 as decimal -1m.
        /// </summary>
        public EasyApplyGroup()
        {
            Id = -1; 
            EasyApplyId = -1; 
            FeeId = -1; 
            InspPrice = -1; 
            SupportFree = -1; 
            FastFlag = -1; 
            FeeName = ""; 
            ScienceFlag = -1; 
            SampleId = -1; 
            SampleFomartId = -1; 
            ExcuteDepId = -1; 
            ApplyGroupId = -1; 
            Status = -1; 
            DisPrice = -1;
        }
        public long Id { get; set; }
        public long EasyApplyId { get; set; }
        public long FeeId { get; set; }
        public decimal InspPrice { get; set; }
        public short SupportFree { get; set; }
        public short FastFlag { get; set; }
        public string FeeName { get; set; }
        public DateTime BrightMorning { get; set; }
        public short ScienceFlag { get; set; }
        public int SampleId { get; set; }
        public int SampleFomartId { get; set; }
        public int ExcuteDepId { get; set; }
        public long ApplyGroupId { get; set; }
        public short Status { get; set; }
        public decimal DisPrice { get; set; }

    }
}
