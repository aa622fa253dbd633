using System;

namespace Data.Model
{
	/// <summary>
	/// 获取条形码
	/// </summary>
	public class GetTemplateInfoByMachineBarcode
    {
        /// <summary>
        /// 检验Id
        /// </summary>
        public Int64 ReportBarcodeId
        {
            set; get;
        }
        /// <summary>
        /// 模板条形码
        /// </summary>
        public Int64 BarcodeId
        {
            set; get;
        }
	}
}
