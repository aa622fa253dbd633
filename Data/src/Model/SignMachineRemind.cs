namespace Data.Model
{
    /// <summary>
    /// 数据库映射
    /// </summary>
    public class SignMachineRemind
    {
        /// <summary>
        /// 检验组合ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 费用ID
        /// </summary>
        public long FeeId { get; set; }
        /// <summary>
        /// 项目所属科室
        /// </summary>
        public int Dep { get; set; }
    }
}
