namespace Data.Model
{
    /// <summary>
    /// 根据科室id获取获取DBO.h_info_dep(相关仪器信息)
    /// </summary>
    public class SearchInfoMachineByDep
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
        /// 物流站点ID
        /// </summary>
        public int ProfId { get; set; }

        /// <summary>
        /// 物流站点名称
        /// </summary>
        public string ProfName { get; set; }

        /// <summary>
        /// 设备型号
        /// </summary>
        public string MachineCode { get; set; }

        /// <summary>
        /// 设备类型
        /// </summary>
        public int MachineType  { get; set; }
    }

}
