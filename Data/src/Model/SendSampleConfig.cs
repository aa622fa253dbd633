using System;

namespace Data.Model
{
    public class SendSampleConfig
    {
        /// <summary>
        /// 相关软件ID
        /// </summary>
        public int SoftId { get; set; } 
        /// <summary>
        /// 相关仪器ID
        /// </summary>
        public int MachineId { get; set; } 
        /// <summary>
        /// 结果传送窗口开启提前时间
        /// </summary>
        public Int16 Send { get; set; }
    }
}
