using System;
namespace Data.Model
{
    /// <summary>
    /// 警报主表 (AlarmCenter.SearchAlarmCenter 的条件与结果)
    /// </summary>
    public class AlarmCenterV2
    {
        /// <summary>警报Id</summary>
        public long Id { get; set; }
        /// <summary>医院Id</summary>
        public int HspId { get; set; }
        /// <summary>警报类型</summary>
        public short Type { get; set; }
        /// <summary>状态</summary>
        public short Status { get; set; }
        /// <summary>警报内容</summary>
        public string Content { get; set; }
        /// <summary>创建时间</summary>
        public DateTime CreateTime { get; set; }
    }
}
