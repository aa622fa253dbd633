using System;

namespace Data.Model
{
    public class GetReportByMachine
    {
        /// <summary>
        /// 类型名称
        /// </summary>
        public string TypeName { get; set; }
        /// <summary>
        /// 仪器名称
        /// </summary>
        public string MachineName { get; set; }
        /// <summary>
        /// 已审核
        /// </summary>
        public Int32 AlreadyCheck { get; set; }
        /// <summary>
        /// 未审核
        /// </summary>
        public Int32 NoCheck { get; set; }
        /// <summary>
        /// 超时
        /// </summary>
        public Int32 TimeOut { get; set; }
        /// <summary>
        /// 仪器id
        /// </summary>
        public Int32 MachineId { get; set; }
        /// <summary>
        /// 需要审核
        /// </summary>
        public Int32 NeedCheck { get; set; }
        /// <summary>
        /// 发送
        /// </summary>
        public Int32 ResultAll { get; set; }
    }
}
