namespace Data.Model
{
    using System;

    /// <summary>
    ///中心医院-折扣
    /// </summary>
    public class CenterDis
    {
        public CenterDis()
        {
            this.Id = -1;
            this.CenterHspId = -1;
            this.Name = "";
            this.Status = -1;
            this.Compute = "";
            this.Lowworth = -1M;
            this.Highworth = -1M;
            this.DisTypeInfo = "";
        }

        /// <summary>
        ///主键
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///中心医院ID
        /// </summary>
        public int CenterHspId { get; set; }

        /// <summary>
        ///名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///状态-0：无效 1：有效
        /// </summary>
        public short Status { get; set; }

        /// <summary>
        ///创建时间
        /// </summary>
        public System.DateTime CreateTime { get; set; }

        /// <summary>
        ///折扣计算方法
        /// </summary>
        public string Compute { get; set; }

        public decimal Lowworth { get; set; }

        public decimal Highworth { get; set; }

        /// <summary>
        ///折扣类型
        /// </summary>
        public string DisTypeInfo { get; set; }
    }
}
