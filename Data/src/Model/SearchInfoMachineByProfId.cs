namespace Data.Model
{
    /// <summary>
    /// 专业下可用仪器 (cf. SearchInfoMachineByDep)
    /// </summary>
    public class SearchInfoMachineByProfId
    {
        /// <summary>仪器设备ID号</summary>
        public int Id { get; set; }
        /// <summary>仪器设备名称</summary>
        public string Name { get; set; }
        /// <summary>设备型号</summary>
        public string MachineCode { get; set; }
        /// <summary>专业Id</summary>
        public int ProfId { get; set; }
    }
}
