namespace Data.Model
{
    /// <summary>
    /// 用户可用仪器 (same shape as SearchInfoMachineByUserIdType)
    /// </summary>
    public class SearchInfoMachineByUserId
    {
        /// <summary>仪器设备ID号</summary>
        public int Id { get; set; }
        /// <summary>仪器设备名称</summary>
        public string Name { get; set; }
        /// <summary>设备型号</summary>
        public string MachineCode { get; set; }
    }
}
