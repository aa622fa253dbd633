using System;

namespace Data.Model
{
    /// <summary>
    /// 数据库映射
    /// </summary>
    public class GetApplyGroupOper
    {
        /// <summary>
        /// 申请医师姓名
        /// </summary>
        public string OpenName { get; set; }
        /// <summary>
        /// 申请医师科室名称
        /// </summary>
        public string DepName { get; set; }
        /// <summary>
        /// 申请ID
        /// </summary>
        public long OpenId { get; set; }
        /// <summary>
        /// 申请医师科室ID
        /// </summary>
        public int DepId { get; set; }
        public Int32 HspId { get; set; }
    }
}
