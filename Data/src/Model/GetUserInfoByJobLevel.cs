using System;

namespace Data.Model
{
    /// <summary>
    ///根据用户权限等级 检索用户信息(发送人/发送人名称/五笔/拼音)
    /// </summary>
    public class GetUserInfoByJobLevel
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///用户ID
        /// </summary>
        public Int64 UserId { get; set; }

        /// <summary>
        ///五笔码
        /// </summary>
        public string WbCode { get; set; }

        /// <summary>
        ///拼音码
        /// </summary>
        public string PyCode { get; set; }
    }
}
