namespace Data.Model
{
    using System;

    /// <summary>
    ///用于审批编号导出查询结果
    /// </summary>
    public class GetApprovalDetailAllInfo
    {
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

        public System.DateTime OperaTime { get; set; }

        public string OperaName { get; set; }

        /// <summary>
        ///操作者ID
        /// </summary>
        public long OperaId { get; set; }

        /// <summary>
        ///病人姓名
        /// </summary>
        public string PatientName { get; set; }

        /// <summary>
        ///性别
        /// </summary>
        public short Sex { get; set; }

        /// <summary>
        ///年龄
        /// </summary>
        public short AgeUnit { get; set; }

        public short Age { get; set; }

        /// <summary>
        ///金额
        /// </summary>
        public decimal Amount { get; set; }
    }
}
