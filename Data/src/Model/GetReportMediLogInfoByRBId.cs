namespace Data.Model
{
	/// <summary>
	/// 通过检验条形码Id得到药敏日志表
	/// </summary>
	public class GetReportMediLogInfoByRBId
    {
        /// <summary>
        /// 药物名称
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
        /// 药敏结果单个结果
        /// </summary>
        public short SingleMediResult
        {
            set; get;
        }
        /// <summary>
        /// 分组号
        /// </summary>
        public short Grouping
        {
            set; get;
        }
        /// <summary>
        /// 药物Id
        /// </summary>
        public int MediId
        {
            set; get;
        }
         /// <summary>
        /// 病原体Id
        /// </summary>
        public int GermId
        {
            set; get;
        }
        /// <summary>
        /// 是否天然耐药
        /// </summary>
        public short FlagNatural
        {
            set; get;
        }
      /// <summary>
      /// 药物名称
      /// </summary>
        public string WMediName
        {
            set; get;
        }
        /// <summary>
        /// 判定标准
        /// </summary>
        public string Bound
        {
            set; get;
        }
        /// <summary>
        /// 实验条件
        /// </summary>
        public string TestResult
        {
            set; get;
        }
        /// <summary>
        /// 实验方法
        /// </summary>
        public short Method
        {
            set; get;
        }
        /// <summary>
        /// 药物名称
        /// </summary>
        public string CommentContent
        {
            set; get;
        }
        /// <summary>
        /// 药物提示
        /// </summary>
        public string Description
        {
            set; get;
        }
        /// <summary>
        /// 药物结果显示类型
        /// </summary>
        public string Paper
        {
            set; get;
        }
	}
}
