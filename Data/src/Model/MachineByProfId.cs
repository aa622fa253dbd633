using System;

namespace Data.Model
{
    /// <summary>
    /// 根据科室id获取获取DBO.h_info_dep(相关仪器信息)
    /// </summary>
    public class MachineByProfId
    {
        public MachineByProfId()
        {
            MachineId = -1;
            SampleId = -1;
        }
        /// <summary>
        /// 仪器设备ID号
        /// </summary>
        public int MachineId { get; set; }
        
        /// <summary>
        /// 仪器设备名称
        /// </summary>
        public string MachineName { get; set; }

        /// <summary>
        /// 仪器设备类型
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// 设备型号
        /// </summary>
        public string MachineCode { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary>
        public int MachineType { get; set; }

        /// <summary>
        /// 样本Id
        /// </summary>
        public long SampleId { get; set; }



        /// <summary>
        /// 状态
        /// </summary>
        public Int16 Status { get; set; }
    }
}
