using System;

namespace Data.Model
{
    /// <summary>
    /// 预登记流程表
    /// </summary>
    public class PreRegister
    {
        public PreRegister()
        {
            Id = -1;
            PreId = -1;
            OperaName = "";
            OperaId = -1;
            DepId = -1;
            BarcodeId = -1;
            ApplyId = -1;
            FeeName = "";
            Price = -1;
            Status = -1;
        }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// meta_preset.Id
        /// </summary>
        public long PreId { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime OperaTime { get; set; }
        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string OperaName { get; set; }
        /// <summary>
        /// 操作人ID
        /// </summary>
        public long OperaId { get; set; }
        /// <summary>
        /// 操作科室ID
        /// </summary>
        public int DepId { get; set; }
        /// <summary>
        /// 条码ID
        /// </summary>
        public long BarcodeId { get; set; }
        /// <summary>
        /// 申请单ID
        /// </summary>
        public long ApplyId { get; set; }
        /// <summary>
        /// 收费名称
        /// </summary>
        public string FeeName { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 状态 0 无效状态 1 有效状态
        /// </summary>
        public short Status { get; set; }
    }
    /// <summary>
    /// 预登记内容查找病人信息
    /// </summary>
    public class SearchRegisterInfoByContent
    {
        public SearchRegisterInfoByContent() { }
        /// <summary>
        /// 病人登记ID
        /// </summary>
        public long RegisterId { get; set; }
        /// <summary>
        /// 条码
        /// </summary>
        public string Barcode { get; set; }
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string PatientName { get; set; }
        /// <summary>
        /// 病人性别
        /// </summary>
        public short Sex { get; set; }
        /// <summary>
        /// 病人身份证
        /// </summary>
        public string IdCard { get; set; }
        /// <summary>
        /// 病人门诊号
        /// </summary>
        public string IdHspOut { get; set; }
        /// <summary>
        /// 病人类型1门诊2住院3体检
        /// </summary>
        public short PatientType { get; set; }
        /// <summary>
        /// 病人床号
        /// </summary>
        public string BedNo { get; set; }
        /// <summary>
        /// 病人年龄单位
        /// </summary>
        public short AgeUnit { get; set; }
        /// <summary>
        /// 病人年龄
        /// </summary>
        public short Age { get; set; }
        /// <summary>
        /// 样本类型
        /// </summary>
        public string SampleName { get; set; }
        /// <summary>
        /// 申请医生名
        /// </summary>
        public string ApplyDocName { get; set; }
        /// <summary>
        /// 申请科室名
        /// </summary>
        public string ApplyDepName { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime OperaTime { get; set; }
        /// <summary>
        /// 费用名
        /// </summary>
        public string FeeName { get; set; }
        /// <summary>
        /// 预登记组合项目名字
        /// </summary>
        public string PreGroupName { get; set; }
        /// <summary>
        /// 预登记组合项目ID
        /// </summary>
        public int PreGroupId { get; set; }
    }
}
