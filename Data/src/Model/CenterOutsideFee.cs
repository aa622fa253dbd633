namespace Data.Model
{
    using System;

    /// <summary>
    ///ccenter_outside_fee
    /// </summary>
    public class CenterOutsideFee
    {
        public CenterOutsideFee()
        {
            this.Id = -1;
            this.RelBarcode = "";
            this.Barcode = "";
            this.HspId = -1;
            this.CenterHspId = -1;
            this.BussinessId = -1;
            this.BussinessName = "";
            this.ApplyDep = "";
            this.ApplyDepId = -1;
            this.ApplyDoc = "";
            this.ApplyDocId = -1;
            this.ChargeMethod = -1;
            this.PatientName = "";
            this.Sex = -1;
            this.AgeUnit = -1;
            this.Age = -1;
            this.PatientType = -1;
            this.InspPrice = -1M;
            this.FeeName = "";
            this.Price = -1M;
            this.Count = -1;
            this.ApplyArea = -1;
            this.DictFeeId = -1;
            this.SampleName = "";
        }

        /// <summary>
        ///审批表ID
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///父条码号
        /// </summary>
        public string RelBarcode { get; set; }

        /// <summary>
        ///条码号
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        ///医院ID
        /// </summary>
        public int HspId { get; set; }

        /// <summary>
        ///中心医院ID
        /// </summary>
        public int CenterHspId { get; set; }

        /// <summary>
        ///登记时间
        /// </summary>
        public System.DateTime RegisterTime { get; set; }

        /// <summary>
        ///新生编号
        /// </summary>
        public long BussinessId { get; set; }

        /// <summary>
        ///新生标示
        /// </summary>
        public string BussinessName { get; set; }

        /// <summary>
        ///送检科室
        /// </summary>
        public string ApplyDep { get; set; }

        /// <summary>
        ///送检科室ID
        /// </summary>
        public int ApplyDepId { get; set; }

        /// <summary>
        ///医生
        /// </summary>
        public string ApplyDoc { get; set; }

        /// <summary>
        ///医生ID
        /// </summary>
        public long ApplyDocId { get; set; }

        /// <summary>
        ///收费方式1-现付/2-记账/5-宠物主/6-市场活动/7-免费价/8-内部价/9-临床服务部
        /// </summary>
        public short ChargeMethod { get; set; }

        /// <summary>
        ///姓名
        /// </summary>
        public string PatientName { get; set; }

        /// <summary>
        ///性别
        /// </summary>
        public short Sex { get; set; }

        /// <summary>
        ///年龄单位-年/月/日/小时
        /// </summary>
        public short AgeUnit { get; set; }

        /// <summary>
        ///年龄
        /// </summary>
        public short Age { get; set; }

        /// <summary>
        ///病人类型new/未知/门诊，急诊，住院，科研，体检，院内送检，物理治疗
        /// </summary>
        public short PatientType { get; set; }

        /// <summary>
        ///小海报
        /// </summary>
        public decimal InspPrice { get; set; }

        /// <summary>
        ///项目名称
        /// </summary>
        public string FeeName { get; set; }

        /// <summary>
        ///价格
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        ///收费数量
        /// </summary>
        public short Count { get; set; }

        /// <summary>
        ///病区
        /// </summary>
        public long ApplyArea { get; set; }

        /// <summary>
        ///误检项目主键
        /// </summary>
        public long DictFeeId { get; set; }

        /// <summary>
        ///标本种类
        /// </summary>
        public string SampleName { get; set; }
    }
}
