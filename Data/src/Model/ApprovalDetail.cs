namespace Data.Model
{
    using System;

    /// <summary>
    ///基础字典-审批明细
    /// </summary>
    public class ApprovalDetail
    {
        public ApprovalDetail()
        {
            this.Id = -1;
            this.UseStatus = -1;
            this.CurrentNum = "";
            this.RegisterId = -1;
            this.BookId = -1;
            this.Amount = -1M;
        }

        /// <summary>
        ///主键
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///使用标志（1-已使用 2-未用 3-作废）
        /// </summary>
        public short UseStatus { get; set; }

        /// <summary>
        ///单号
        /// </summary>
        public string CurrentNum { get; set; }

        /// <summary>
        ///送检登记表
        /// </summary>
        public long RegisterId { get; set; }

        /// <summary>
        ///批次表
        /// </summary>
        public long BookId { get; set; }

        /// <summary>
        ///金额
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        ///更新时间
        /// </summary>
        public System.DateTime UpdateTime { get; set; }
    }
}
