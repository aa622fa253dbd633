using System;
using System.Collections.Generic;

namespace Data.Model
{
    public  class SearchInfoUserAllByWhereM
    {
        public SearchInfoUserAllByWhereM()
        {
            Status = -1;
        }
        /// <summary>
        /// 用户登录名
        /// </summary>
        public string LogName { get; set; }
        /// <summary>
        /// 状态 0 停用 1 正常
        /// </summary>
        public Int16 Status { get; set; }
        /// <summary>
        /// 用户编号
        /// </summary>
        public IList<Int64> UserIds { get; set; }
        /// <summary>
        /// 可见医院编码
        /// </summary>
        public IList<int> DepIds { get; set; }
        /// <summary>
        /// 权限等级
        /// </summary>
        public Int16 JobLevel { get; set; }
        /// <summary>
        /// 用户工号
        /// </summary>
        public string JobNumber { get; set; }
        /// <summary>
        /// 搜索关键字
        /// </summary>
        public string SearchKey { get; set; }
    }
}
