using System;

namespace Data.Model
{
    /// <summary>
    /// h_info_function_user 表的扩展定义
    /// </summary>
    public class GetInfoFunctionUser
    {
        public GetInfoFunctionUser()
        {
        }
        public GetInfoFunctionUser(string Name, Int64 UserId,string WbCode,string PyCode)
        {
            this.Name = Name;
            this.UserId = UserId;
            this.WbCode = WbCode;
            this.PyCode = PyCode;
        }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public Int64 UserId { get; set; }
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
