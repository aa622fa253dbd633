using System;

namespace Data.Model
{
	/// <summary>
	/// 通过检验条形码ID得到药敏具体信息
	/// </summary>
	public class GetGermMediInfoByReportBarcodeId
    {
       #region
        /// <summary>
        /// 病原体
        /// </summary>
        public string GermName
        {
            set; get;
        }
        /// <summary>
        /// 病原体英文
        /// </summary>
        public string GermEngName
        {
            set; get;
        }
        /// <summary>
        /// 病原体量
        /// </summary>
        public string GermAmount
        {
            set; get;
        }
        /// <summary>
        /// 病原体药敏结果
        /// </summary>
        public Int32 GermMediResult
        {
            set; get;
        }
        /// <summary>
        /// 结果提示
        /// </summary>
        public Int16 DangerFlag
        {
            set; get;
        }
        /// <summary>
        /// 药敏结果
        /// </summary>
        public Int16 MediResult
        {
            set; get;
        }
        /// <summary>
        /// 药敏方法
        /// </summary>
        public Int16 Method
        {
            set; get;
        } 
        /// <summary>
        /// 药敏分组
        /// </summary>
        public Int16 Grouping
        {
            set; get;
        } 
        /// <summary>
        /// 药物
        /// </summary>
        public string MediName
        {
            set; get;
        }
        /// <summary>
        /// 药物英文名称
        /// </summary>
        public string MediEngName
        {
            set; get;
        }
        /// <summary>
        /// 药敏条件
        /// </summary>
        public string TestResult
        {
            set; get;
        }
      
      #endregion
    }
}
