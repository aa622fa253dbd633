namespace Data.Model
{
    using System;

    /// <summary>
    ///基础字典-审批明细日志
    /// </summary>
    public class ApprovalDetailLog
    {
        public ApprovalDetailLog()
        {
            this.Id = -1;
            this.BookId = -1;
            this.OperaName = "";
            this.OperaId = -1;
            this.OperaDepId = -1;
            this.Type = -1;
            this.Status = -1;
            this.ApprovalDetailId = -1;
        }

        /// <summary>
        ///主键
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///批次表
        /// </summary>
        public long BookId { get; set; }

        public System.DateTime OperaTime { get; set; }

        public string OperaName { get; set; }

        /// <summary>
        ///操作者ID
        /// </summary>
        public long OperaId { get; set; }

        /// <summary>
        ///操作者科室ID
        /// </summary>
        public int OperaDepId { get; set; }

        /// <summary>
        ///操作类型 1 修改 2 新增 3 删除
        /// </summary>
        public short Type { get; set; }

        /// <summary>
        ///使用标志（1-已使用 2-未用 3-作废）
        /// </summary>
        public short Status { get; set; }

        /// <summary>
        ///审批明细表
        /// </summary>
        public long ApprovalDetailId { get; set; }
    }
}
