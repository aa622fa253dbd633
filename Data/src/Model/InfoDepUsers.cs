using System;

namespace Data.Model
{
    public class InfoDepUsers
    {
        /// <summary>
        /// 系统用户ID
        /// </summary>
        public Int64 UserId { get; set; }   
        /// <summary>
        /// 姓名
        /// </summary>
        public string UserName { get; set; } 
        /// <summary>
        /// 拼音代码
        /// </summary>
        public string PyCode { get; set; } 
        /// <summary>
        /// 五笔代码
        /// </summary>
        public string WbCode { get; set; } 
        /// <summary>
        /// 部门名
        /// </summary>
        public string DepName { get; set; } 
        /// <summary>
        /// 部门id
        /// </summary>
        public int DepId { get; set; }   
    }
}
