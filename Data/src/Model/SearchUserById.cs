using System;

namespace Data.Model
{
    public class SearchUserById
    {
        /// <summary>
        /// 科室名称
        /// </summary>
        public string DepName { get; set; }
        /// <summary>
        /// 真实姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        ///用户ID
        /// </summary>
        public Int64 UserId { get; set; }
        /// <summary>
        /// 图片设置
        /// </summary>
        public string HeadImg { get; set; }
    }
}
