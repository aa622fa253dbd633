namespace Data.Model
{
    /// <summary>
    /// 根据科室id获取获取DBO.h_info_dep(相关字典内容)
    /// </summary>
    public class PBasMachineDataCopyM
    {
        /// <summary>
        /// 仪器设备ID号
        /// </summary>
        public int MachineId { get; set; }

        /// <summary>
        /// 仪器设备关联Id
        /// </summary>
        public int MachineRelId { get; set; }

    }
}
