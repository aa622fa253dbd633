namespace Data.Model
{
    using System;

    /// <summary>
    ///用于审批编号导出查询结果
    /// </summary>
    public class GetApprovalSampleAllInfo
    {
        public string ApplyHspName { get; set; }

        /// <summary>
        ///条码号
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        ///送检登记表（病人信息）
        /// </summary>
        public long RegisterId { get; set; }

        /// <summary>
        ///姓名
        /// </summary>
        public string PatientName { get; set; }

        /// <summary>
        ///性别
        /// </summary>
        public short Sex { get; set; }

        /// <summary>
        ///年龄单位（年，月，日，小时）
        /// </summary>
        public short AgeUnit { get; set; }

        /// <summary>
        ///年龄
        /// </summary>
        public short Age { get; set; }

        public string ApplyDepName { get; set; }

        public string ApplyDoc { get; set; }

        public string BedNo { get; set; }

        public decimal Price { get; set; }

        /// <summary>
        ///折扣价
        /// </summary>
        public decimal DisPrice { get; set; }

        public string ApprovalNum { get; set; }

        public System.DateTime RegisterTime { get; set; }

        /// <summary>
        ///病区
        /// </summary>
        public string AreaName { get; set; }

        public string IdHspOut { get; set; }

        public short ApprovalDis { get; set; }

        /// <summary>
        ///收费方式
        /// </summary>
        public short ChargeMethod { get; set; }

        public string FeeName { get; set; }

        public string DealersName { get; set; }
    }
}
