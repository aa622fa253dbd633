namespace Data.Model
{
	/// <summary>
	/// 统计报告药敏结果信息（药敏用）
	/// </summary>
    public class GetStaEfficacyInfo
    {       
        /// <summary>
        /// 药物Id
        /// </summary>
        public int MediId
        {
            set; get;
        }
        /// <summary>
        /// 药物名称
        /// </summary>
        public string MediName
        {
            set; get;
        }
        /// <summary>
        /// 药敏总数
        /// </summary>
        public int AllSum
        {
            set; get;
        }
        /// <summary>
        /// 药敏结果R总数
        /// </summary>
        public int RSum
        {
            set; get;
        }
        /// <summary>
        /// 药敏结果I总数
        /// </summary>
        public int ISum
        {
            set; get;
        }
        /// <summary>
        /// 药敏结果S总数
        /// </summary>
        public int SSum
        {
            set; get;
        }
        /// <summary>
        /// 药敏结果NS总数
        /// </summary>
        public int NSSum
        {
            set; get;
        }
        /// <summary>
        /// 药敏结果SSD总数
        /// </summary>
        public int SDDSum
        {
            set; get;
        }
        /// <summary>
        /// 药敏阴性总数
        /// </summary>
        public int YinSum
        {
            set; get;
        }
        /// <summary>
        /// 药敏阳性总数
        /// </summary>
        public int YangSum
        {
            set; get;
        }
    }
}
