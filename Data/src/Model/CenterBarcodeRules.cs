namespace Data.Model
{
    /// <summary>
    ///条码组
    /// </summary>
    public class CenterBarcodeRules
    {
        public CenterBarcodeRules()
        {
            this.Id = -1;
            this.HspId = -1;
            this.Rule = "";
            this.Number = -1;
            this.CenterHspId = -1;
            this.PreFlag = -1;
            this.Status = -1;
            this.PatientType = -1;
            this.ReportHsp = "";
            this.ApprovalDis = -1;
            this.AutoSendId = -1;
        }

        /// <summary>
        ///主键
        /// </summary>
        public int Id { get; set; }

        public int HspId { get; set; }

        /// <summary>
        ///规则
        /// </summary>
        public string Rule { get; set; }

        /// <summary>
        ///起始
        /// </summary>
        public long Number { get; set; }

        /// <summary>
        ///中心医院
        /// </summary>
        public int CenterHspId { get; set; }

        /// <summary>
        ///前置 1-是 2-否
        /// </summary>
        public short PreFlag { get; set; }

        /// <summary>
        ///状态 1-可用 2-不可用
        /// </summary>
        public short Status { get; set; }

        /// <summary>
        ///病人类型
        /// </summary>
        public short PatientType { get; set; }

        /// <summary>
        ///客户
        /// </summary>
        public string ReportHsp { get; set; }

        public short ApprovalDis { get; set; }

        /// <summary>
        ///客户邮寄信息
        /// </summary>
        public long AutoSendId { get; set; }
    }
}
