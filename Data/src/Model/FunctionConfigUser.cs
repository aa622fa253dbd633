using System;

namespace Data.Model
{
    /// <summary>
    /// 功能用户配置的实体类
    /// </summary>
    public class FunctionConfigUser
    {
        /// <summary> 
        /// ID
        /// </summary>
        public Int64 Id { get; set; }    
        /// <summary>
        /// 状态
        /// </summary>
        public Int16 Status { get; set; }
        /// <summary>
        /// 功能id
        /// </summary>
        public int FunctionId { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public Int64 UserId { get; set; }        
        /// <summary>
        /// CA用户识别码
        /// </summary>
        public string CaCode { get; set; }
    }
}
