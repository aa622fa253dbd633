namespace Data.Model
{
    using System;
    using System.Collections.Generic;

    public class GetCenterApplyPriceAllInfo
    {
        public GetCenterApplyPriceAllInfo()
        {
            this.Outside = (short)0;
        }

        /// <summary>
        ///父条码号
        /// </summary>
        public string RelBarcode { get; set; }

        /// <summary>
        ///条码号
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        ///登记时间
        /// </summary>
        public System.DateTime RegisterTime { get; set; }

        /// <summary>
        ///姓名
        /// </summary>
        public string PatientName { get; set; }

        /// <summary>
        ///性别男/女
        /// </summary>
        public string Sex { get; set; }

        /// <summary>
        ///审批项目名称
        /// </summary>
        public string FeeName { get; set; }

        /// <summary>
        ///价格
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        ///小海报价格
        /// </summary>
        public decimal InspPrice { get; set; }

        /// <summary>
        ///医院ID
        /// </summary>
        public int HspId { get; set; }

        /// <summary>
        ///送检单位
        /// </summary>
        public string ApplyHspName { get; set; }

        /// <summary>
        ///病人类型new/未知/门诊，急诊，住院，科研，体检，院内送检，物理治疗
        /// </summary>
        public short PatientType { get; set; }

        /// <summary>
        ///年龄
        /// </summary>
        public short Age { get; set; }

        /// <summary>
        ///年龄年/月/日/小时
        /// </summary>
        public short AgeUnit { get; set; }

        /// <summary>
        ///送检科室
        /// </summary>
        public string ApplyDep { get; set; }

        /// <summary>
        ///检验科室
        /// </summary>
        public string InspDep { get; set; }

        /// <summary>
        ///标本类型名称
        /// </summary>
        public string SampleName { get; set; }

        /// <summary>
        ///送检医生
        /// </summary>
        public string ApplyDoc { get; set; }

        /// <summary>
        ///病区
        /// </summary>
        public string ApplyAreaName { get; set; }

        /// <summary>
        ///新生标志
        /// </summary>
        public string Bussiness { get; set; }

        /// <summary>
        ///病历
        /// </summary>
        public string Record { get; set; }

        /// <summary>
        ///审批项目类型
        /// </summary>
        public string InspType { get; set; }

        /// <summary>
        ///收费方式1-现付/2-记账/5-宠物主/6-市场活动/7-免费价/8-内部价/9-临床服务部
        /// </summary>
        public short ChargeMethod { get; set; }

        /// <summary>
        ///医院项目字典ID
        /// </summary>
        public long DictFeeId { get; set; }

        /// <summary>
        ///收费数量
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        ///费率
        /// </summary>
        public decimal Rate { get; set; }

        public IList<CusFeeData> cusFeeDatas { get; set; }

        /// <summary>
        ///审批组ID
        /// </summary>
        public long ApplyGroupId { get; set; }

        /// <summary>
        ///是否体检外送
        /// </summary>
        public short Outside { get; set; }

        public long BarcodeId { get; set; }

        public string ApplyDealersName { get; set; }
    }
}
