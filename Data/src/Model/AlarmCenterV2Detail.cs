using System;
namespace Data.Model
{
    /// <summary>
    /// 警报明细 (AlarmCenter.SearchAlarmCenterDetail)
    /// </summary>
    public class AlarmCenterV2Detail
    {
        /// <summary>明细Id</summary>
        public long Id { get; set; }
        /// <summary>警报主表Id</summary>
        public long AlarmId { get; set; }
        /// <summary>明细内容</summary>
        public string Content { get; set; }
        /// <summary>创建时间</summary>
        public DateTime CreateTime { get; set; }
    }
}
