using System;

namespace Data.Model
{
    /// <summary>
    /// h_info_machine_extended 仪器辅助录入设置
    /// </summary>
    public class InfoMachineExtended
    {
        public InfoMachineExtended()
        {
            Id = -1;
            MachineId = -1;
            Type = -1;
            OperId = -1;
        }
        /// <summary>
        /// 主键ID
        /// </summary>
        public Int64 Id { get; set; }
        /// <summary>
        /// 仪器ID
        /// </summary>
        public int MachineId { get; set; }
        /// <summary>
        /// 设置类型
        /// </summary>
        public Int16 Type { get; set; }
        /// <summary>
        /// 设置时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 设置内容
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 操作人ID
        /// </summary>
        public Int64 OperId { get; set; }
        
    }
}
