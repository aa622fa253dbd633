using System;

namespace Data.Model
{
    /// <summary>
    /// 鉴定药敏日志表
    /// </summary>
    public class ProcessIdentifyMediLog
    {
        public ProcessIdentifyMediLog()
        {
            Id = -1;
            IdentifyMediId = -1;
            Status = -1;
            OperaTime = DateTime.Parse("2000-01-01 23:59:59.000");
            OperaName = "";
            OperaId = -1;
            OperaDepId = -1;
            Type = -1;
        }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 鉴定药敏表的ID
        /// </summary>
        public long IdentifyMediId { get; set; }
        /// <summary>
        /// 状态 0未审核 1已接收 2已审核 3已完成 4已拒绝 5已取消
        /// </summary>
        public short Status { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime OperaTime { get; set; }
        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string OperaName { get; set; }
        /// <summary>
        /// 操作人ID
        /// </summary>
        public long OperaId { get; set; }
        /// <summary>
        /// 操作人之前的科室ID
        /// </summary>
        public int OperaDepId { get; set; }
        /// <summary>
        /// 操作类型 0 新建 1审核  2 接受  3 拒绝 4拒绝 5接收 6 完成 7 取消
        /// </summary>
        public short Type { get; set; }
    }
}
