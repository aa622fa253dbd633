namespace Data.Model
{
    /// <summary>
    ///GDIS规则表
    /// </summary>
    public class CenterGdis
    {
        public CenterGdis()
        {
            this.Id = -1;
            this.CenterHspId = -1;
            this.HspId = -1;
            this.Name = "";
            this.Status = -1;
            this.Rate = -1M;
        }

        /// <summary>
        ///主键
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///中心医院
        /// </summary>
        public int CenterHspId { get; set; }

        /// <summary>
        ///客户
        /// </summary>
        public int HspId { get; set; }

        /// <summary>
        ///折扣名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///状态:1-可用 0-不可用
        /// </summary>
        public short Status { get; set; }

        /// <summary>
        /// 汇率
        /// </summary>
        public decimal Rate { get; set; }
    }
}
