using System.Collections.Generic;
using System.Web;

namespace Interface.Example
{
    class RequestUpdateClinicInfoExample : IExamplesProvider
    {
        #region Implementation of IExamplesProvider

        public object GetExamples()
        {
            return new RequestUpdateClinicInfo();
        }

        #endregion
    }

    public class RequestUpdateClinicInfo
    {
        /// <summary>
        /// ReportId	int	报告ID
        /// </summary>
        public long ReportId { get; set; }
        /// <summary>
        /// Diagnosis	string	临床分析
        /// </summary>
        public string Diagnosis { get; set; }
        /// <summary>
        /// Analysis	string	临床诊断
        /// </summary>
        public string Analysis { get; set; }
        /// <summary>
        /// DiagnosisTime	string	诊断日期
        /// </summary>
        public string DiagnosisTime { get; set; }
        /// <summary>
        /// DiagnoseUser	string	诊断医生
        /// </summary>
        public string DiagnoseUser { get; set; }
        /// <summary>
        /// DiagnoseUserImg	string	诊断医生签名
        /// </summary>
        public string DiagnoseUserImg { get; set; }
        /// <summary>
        /// AuditUser	string	审核医生
        /// </summary>
        public string AuditUser { get; set; }
        /// <summary>
        /// Image2	json数组	分析图片(base64)
        /// </summary>
        public IList<UploadClinicImage> Image2 { get; set; }
        /*
        firstVisit	string	初步就诊建议
        referenceData	string	资料参考
        */
        public string  firstVisit { get; set; }
        public string  referenceData { get; set; }
    }

    public class UploadClinicImage
    {
        public string Name { get; set; }
        public string Content { get; set; }
    }
    public class NeedClinicImageInfo
    {
        /// <summary>
        /// FileName	string	文件名
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// Content	string	内容base64字符串
        /// </summary>
        // ReSharper disable once InconsistentNaming
        public string Content { get; set; }
    }
    public class NeedClinicInfo
    {
        /// <summary>
        /// Image1	array<NeedClinicImageInfo>	检验图像(base64)
        /// </summary>
        public IList<NeedClinicImageInfo> Image1 { get; set; }
        /// <summary>
        /// Image5	array<NeedClinicImageInfo>	原始报告(base64)
        /// </summary>
        public IList<NeedClinicImageInfo> Image5 { get; set; }
        /// <summary>
        /// ReportId	long	报告ID
        /// </summary>
        public long ReportId { get; set; }
        /// <summary>
        /// PatientName	string	病人姓名
        /// </summary>
        public string PatientName { get; set; }
        /// <summary>
        /// PatientPhone	string	病人电话
        /// </summary>
        public string PatientPhone { get; set; }
        /// <summary>
        /// Sex	short	病人性别
        /// </summary>
        public short Sex { get; set; }
        /// <summary>
        /// Age	int	年龄
        /// </summary>
        public short Age { get; set; }
        /// <summary>
        /// AgeUnit	short	年龄单位
        /// </summary>
        public short AgeUnit { get; set; }
        /// <summary>
        /// InspTime	string	检验日期
        /// </summary>
        public string InspTime { get; set; }
        /// <summary>
        /// FomartInfo	string	病诊描述
        /// </summary>
        public string FomartInfo { get; set; }
        /// <summary>
        /// History	string	体检发现
        /// </summary>
        public string History { get; set; }
        /// <summary>
        /// Sample	string	标本名称
        /// </summary>
        public string Sample { get; set; }
        /// <summary>
        /// Remark	string	申请单备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// GroupMethod	string	分组方案
        /// </summary>
        public string GroupMethod { get; set; }
        /// <summary>
        /// PathologyId	int	病理分组Id
        /// </summary>
        public long PathologyId { get; set; }
        /// <summary>
        /// Barcode	string	条码号
        /// </summary>
        public string Barcode { get; set; }
        /// <summary>
        /// PeyType	string	宠物类型
        /// </summary>
        public string PeyType { get; set; }
        /// <summary>
        /// BreedType	string	动物品种
        /// </summary>
        public string BreedType { get; set; }
        /// <summary>
        /// CollectTime	string	采样时间
        /// </summary>
        public string CollectTime { get; set; }
        /// <summary>
        /// SignTime	string	签收时间
        /// </summary>
        public string SignTime { get; set; }
        /// <summary>
        /// OperaName	string	操作员
        /// </summary>
        public string OperaName { get; set; }
        /// <summary>
        /// Phone	string	联系电话
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// Email	string	联系邮箱
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// ApplyDoc	string	开单医生
        /// </summary>
        public string ApplyDoc { get; set; }
        /// <summary>
        /// ApplyHsp	string	开单医院
        /// </summary>
        public string ApplyHsp { get; set; }
    }
}
