using System;

namespace Data.Model
{
    /// <summary>
    /// h_info_machine_extended 仪器辅助录入设置
    /// </summary>
    public class basInfoMachineExtendedByContentM
    {
        public basInfoMachineExtendedByContentM()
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

        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string OperName { get; set; }
        /// <summary>
        /// 仪器名称
        /// </summary>
        public string MachineName { get; set; }
        /// <summary>
        /// 配置类型名称
        /// </summary>
        public string TypeName { get; set; }
    }
}
