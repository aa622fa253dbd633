namespace Data.Model
{
    using System;

    /// <summary>
    ///基础字典-审批表
    /// </summary>
    public class ApprovalBook
    {
        public ApprovalBook()
        {
            this.Id = -1;
            this.UseStatus = -1;
            this.Status = -1;
            this.CreateId = -1;
            this.CreateName = "";
            this.Type = -1;
            this.GetId = -1;
            this.GetName = "";
            this.BeginNum = "";
            this.EndNum = "";
            this.CurrentNum = "";
        }

        /// <summary>
        ///主键
        /// </summary>
        public long Id { get; set; }

        public short UseStatus { get; set; }

        public short Status { get; set; }

        /// <summary>
        ///创建时间
        /// </summary>
        public System.DateTime CreateTime { get; set; }

        /// <summary>
        ///创建人ID
        /// </summary>
        public long CreateId { get; set; }

        /// <summary>
        ///创建人员名称
        /// </summary>
        public string CreateName { get; set; }

        /// <summary>
        ///类型 内控、外控
        /// </summary>
        public short Type { get; set; }

        /// <summary>
        ///领取时间
        /// </summary>
        public System.DateTime GetTime { get; set; }

        /// <summary>
        ///领取人ID
        /// </summary>
        public long GetId { get; set; }

        /// <summary>
        ///领取人
        /// </summary>
        public string GetName { get; set; }

        /// <summary>
        ///开始单号
        /// </summary>
        public string BeginNum { get; set; }

        /// <summary>
        ///截至单号
        /// </summary>
        public string EndNum { get; set; }

        /// <summary>
        ///当前使用单号
        /// </summary>
        public string CurrentNum { get; set; }
    }
}
