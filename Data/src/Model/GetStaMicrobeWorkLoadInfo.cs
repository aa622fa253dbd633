namespace Data.Model
{
	/// <summary>
	/// 统计病原体工作量
	/// </summary>
    public class GetStaMicrobeWorkLoadInfo
    {
        /// <summary>
        /// 标本
        /// </summary>
        public string SampleName
        {
            set; get;
        }
        /// <summary>
        /// 标本Id
        /// </summary>
        public int Sample
        {
            set; get;
        }
        /// <summary>
        /// 申请科室
        /// </summary>
        public string ApplyDepName
        {
            set; get;
        }
        /// <summary>
        /// 申请科室Id
        /// </summary>
        public int ApplyDep
        {
            set; get;
        }
        /// <summary>
        /// 检验目的
        /// </summary>
        public string PurposeName
        {
            set; get;
        }
        /// <summary>
        /// 检验目的Id
        /// </summary>
        /// 
        public int Purpose
        {
            set; get;
        }
        /// <summary>
        /// 总数
        /// </summary>
        public int Sum
        {
            set; get;
        }
        /// <summary>
        /// 阳性数
        /// </summary>
        public int YangSum
        {
            set; get;
        }
        /// <summary>
        /// 阴性数
        /// </summary>
        public int YingSum
        {
            set; get;
        }
    }
}
