using System;

namespace Data.Model
{
    /// <summary>
    /// 系统用户表的实体类
    /// </summary>
    public class SearchAllInfoUserPop
    {
        /// <summary>
        /// 真实姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 科室名称
        /// </summary>
        public string DepName { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public Int64 UserId { get; set; }      
        /// <summary>
        /// 工号
        /// </summary>
        public string JobNumber { get; set; }

        /// <summary>
        /// 五笔码
        /// </summary>
        public string WbCode { get; set; }
        /// <summary>
        /// 拼音码
        /// </summary>
        public string PyCode { get; set; }
    }
}
