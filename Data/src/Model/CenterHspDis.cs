namespace Data.Model
{
    using System;

    /// <summary>
    ///client  HIS折扣
    /// </summary>
    public class CenterHspDis
    {
        public CenterHspDis()
        {
            this.Id = -1;
            this.GdisId = -1;
            this.Compute = "";
            this.Lowworth = -1M;
            this.Highworth = -1M;
            this.DisType = -1;
        }

        /// <summary>
        ///主键
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///折扣
        /// </summary>
        public long GdisId { get; set; }

        /// <summary>
        ///创建时间
        /// </summary>
        public System.DateTime CreateTime { get; set; }

        /// <summary>
        ///计算方式
        /// </summary>
        public string Compute { get; set; }

        /// <summary>
        ///额度下限
        /// </summary>
        public decimal Lowworth { get; set; }

        /// <summary>
        ///额度上限
        /// </summary>
        public decimal Highworth { get; set; }

        /// <summary>
        ///模式
        /// </summary>
        public int DisType { get; set; }
    }
}
