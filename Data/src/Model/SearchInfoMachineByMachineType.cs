namespace Data.Model
{
    /// <summary>
    /// 根据类型ID获取获取DBO.h_info_Machine(相关仪器信息)
    /// </summary>
    public class SearchInfoMachineByMachineType
    {
        /// <summary>
        /// 仪器设备ID号
        /// </summary>
        public int MachineId { get; set; }

        /// <summary>
        /// 仪器设备名称
        /// </summary>
        public string MachineName { get; set; }

        /// <summary>
        /// 科室ID
        /// </summary>
        public int DepId { get; set; }

        /// <summary>
        /// 科室名称
        /// </summary>
        public string DepName { get; set; }

        /// <summary>
        /// 医院ID
        /// </summary>
        public int HspId { get; set; }

        /// <summary>
        /// 医院名称
        /// </summary>
        public string HspName { get; set; }

        /// <summary>
        /// 设备型号
        /// </summary>
        public string MachineCode { get; set; }
    }

}
