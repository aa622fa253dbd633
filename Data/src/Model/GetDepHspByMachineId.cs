namespace Data.Model
{
    /// <summary>
    /// 根据设备获取科室ID，医院ID
    /// </summary>
    public class GetDepHspByMachineId
    {
        /// <summary>
        /// 科室ID
        /// </summary>
        public int DepId { get; set; }
        /// <summary>
        /// 医院ID
        /// </summary>
        public int HspId { get; set; } 
    }
}
