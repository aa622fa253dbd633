using System;

namespace Data.Model
{
	/// <summary>
	/// 检验记录
	/// </summary>
	public class SearchReportSampleByReportShort
	{
        /// <summary>
        /// 实验号
        /// </summary>
        public string Barcode
        {
            set; get;
        }
        /// <summary>
        /// 病人类型
        /// </summary>
        public Int16 PatientType
        {
            set; get;
        }
        /// <summary>
        /// 门诊号
        /// </summary>
        public string IdHspOut
        {
            set; get;
        }
        /// <summary>
        /// 身份证
        /// </summary>
        public string IdCard
        {
            set; get;
        }
        /// <summary>
        /// 状态
        /// </summary>
        public Int16 Status
        {
            set; get;
        }
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string PatientName
        {
            set; get;
        }
        /// <summary>
        /// 项目组
        /// </summary>
        public Int32 PGroupId
        {
            set; get;
        }
        /// <summary>
        /// 条码
        /// </summary>
        public string MachineBarcode
        {
            set; get;
        }

        /// <summary>
        /// 样本类型ID
        /// </summary>
        public Int32 SampleId
        {
            set; get;
        }
        /// <summary>
        /// 住院号
        /// </summary>
        public string PatientId
        {
            set; get;
        }
        /// <summary>
        /// 床号
        /// </summary>
        public string BedNo
        {
            set; get;
        }
        /// <summary>
        /// GroupIds
        /// </summary>
        public string GroupId
        {
            set; get;
        }
        /// <summary>
        /// 医院ID
        /// </summary>
        public int HspId 
        {
            set; get;
        }
	}
}
