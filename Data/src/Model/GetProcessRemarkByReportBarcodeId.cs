using System;

namespace Data.Model
{
	/// <summary>
	/// 获取流程检验目的信息
	/// </summary>
	public class GetProcessRemarkByReportBarcodeId
    {
        /// <summary>
        /// ReportProcessId
        /// </summary>
        public Int64 ReportProcessId
        {
            set; get;
        }
        /// <summary>
        /// /ProcessDetailLogId
        /// </summary>
        public Int64 ProcessDetailLogId
        {
            set; get;
        }
        /// <summary>
        /// 类型名称
        /// </summary>
        public String ProcessType
        {
            set; get;
        }
        /// <summary>
        /// /类型Id
        /// </summary>
        public Int16 ProcessTypeId
        {
            set; get;
        }
        /// <summary>
        /// 备注信息
        /// </summary>
        public string Remarks
        {
            set; get;
        }      
	}
}
