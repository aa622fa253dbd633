namespace Data.Model
{
    /// <summary>
    /// 通过项目收费表获取 DBO.h_info_dep
    /// </summary> 
    public class GetExcuteDepByFeeId
    {
        /// <summary>
        /// 收费科室名称
        /// </summary>
        public string DepName { get; set; }

        /// <summary>
        /// 收费科室ID
        /// </summary>
        public int DepId { get; set; }

        /// <summary>
        /// 医院名称
        /// </summary>
        public string HspName { get; set; }
    }

}
