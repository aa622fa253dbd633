namespace Data.Model
{
    /// <summary>
    /// 数据库映射
    /// </summary>
    public class SignMachineRemindOnlyBarcode
    {
        /// <summary>
        /// 检验组合ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 条码
        /// </summary>
        public string Barcode { get; set; }
        /// <summary>
        /// 项目所属科室
        /// </summary>
        public int Dep { get; set; }
    }
}
