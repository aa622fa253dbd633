namespace Data.Model
{
    using System;

    /// <summary>
    ///中心总表
    /// </summary>
    public class CenterBatch
    {
        public CenterBatch()
        {
            this.Id = -1;
            this.ApplyHspId = -1;
            this.ApplyHspName = "";
            this.Status = -1;
            this.ColdNumber = "";
            this.CreateId = -1;
            this.CreateName = "";
            this.CenterHspId = -1;
            this.BatchId = -1;
        }

        /// <summary>
        ///主键
        /// </summary>
        public long Id { get; set; }

        public int ApplyHspId { get; set; }

        public string ApplyHspName { get; set; }

        /// <summary>
        ///0-登记 1-审核
        /// </summary>
        public short Status { get; set; }

        /// <summary>
        ///冰盒单号
        /// </summary>
        public string ColdNumber { get; set; }

        /// <summary>
        ///创建时间
        /// </summary>
        public System.DateTime CreateTime { get; set; }

        /// <summary>
        ///状态修改时间
        /// </summary>
        public System.DateTime UpdateTime { get; set; }

        /// <summary>
        ///创建者
        /// </summary>
        public long CreateId { get; set; }

        /// <summary>
        ///创建者名称
        /// </summary>
        public string CreateName { get; set; }

        /// <summary>
        ///中心医院
        /// </summary>
        public int CenterHspId { get; set; }

        /// <summary>
        ///批次ID
        /// </summary>
        public long BatchId { get; set; }
    }
}
