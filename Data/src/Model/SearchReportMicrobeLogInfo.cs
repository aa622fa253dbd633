namespace Data.Model
{
	/// <summary>
	/// 微生物检验结果
	/// </summary>
	public class SearchReportMicrobeLogInfo
	{
        public SearchReportMicrobeLogInfo()
        {
            Property = -1;//0是阴性 1是阳性
        }
		#region
        /// <summary>
        /// 标本ID
        /// </summary>
        public int SampleId
        {
            set; get;
        }
        /// <summary>
        /// 组合ID
        /// </summary>
        public int GroupId
        {
            set; get;
        }
        /// <summary>
        /// 验证方式
        /// </summary>
        public short GroupType
        {
            set; get;
        }
        /// <summary>
        /// 仪器组合名称
        /// </summary>
        public string MachineGroupName
        {
            set; get;
        }
        /// <summary>
        /// 0是阴性 1是阳性
        /// </summary>
        public short Property
        {
            set; get;
        }
        /// <summary>
        /// 病原体结果
        /// </summary>
        public string GermResult
        {
            set; get;
        }
        /// <summary>
        /// 微生物检验目的
        /// </summary>
        public string MicrobePurpose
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
        #endregion
	}
}
