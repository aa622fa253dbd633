namespace Data.Model
{
    /// <summary>
    /// 获取医院通道数信息
    /// </summary>
    public class SearchMachineListByHspId
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 通道编号
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 机器代码
        /// </summary>
        public string MachineCode { get; set; }

    }
}
