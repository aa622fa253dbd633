namespace Data.Model
{
    /// <summary>
    /// 根据用户获取获取DBO.SearchInfoMachineByUserIdType(相关仪器信息)
    /// </summary>
    public class SearchInfoMachineByUserIdType
    {
        /// <summary>
        /// 仪器设备ID号
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 仪器设备名称
        /// </summary>
        public string Name { get; set; }


        
        /// <summary>
        /// 设备型号
        /// </summary>
        public string MachineCode { get; set; }
    }

}
