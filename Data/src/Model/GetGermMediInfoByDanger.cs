namespace Data.Model
{
	/// <summary>
	/// 病原体药物危急值
	/// </summary>
	public class GetGermMediInfoByDanger
    {
        /// <summary>
        /// 病原体
        /// </summary>
        public string GermName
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
        /// 药敏结果
        /// </summary>
        public string MediResult
        {
            set; get;
        }
        /// <summary>
        /// 药敏分组
        /// </summary>
        public string Grouping
        {
            set; get;
        }
        /// <summary>
        /// 结果提示
        /// </summary>
        public short DangerFlag
        {
            set; get;
        }
        /// <summary>
        /// 药敏类型（*一般药敏与病原体一致）
        /// </summary>
        public string GermMediResult
        {
            set; get;
        }
        /// <summary>
        /// 药敏方法
        /// </summary>
        public short Method
        {
            set; get;
        }
	}
}
