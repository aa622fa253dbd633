using System;

namespace Data.Model
{
    /// <summary>
    /// 根据科室id获取获取DBO.h_info_dep(相关仪器信息)
    /// </summary>
    public class BasInfoMachineAccordProf
    {
        /// <summary>
        /// 设备型号
        /// </summary>
        public  string MachineCode { get; set; }

        /// <summary>
        /// 仪器设备名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 主键Id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public Int16 Status { get; set; }
    }

}
