using System;
using StackExchange.Redis;
using IBatisNet.DataMapper;
using Newtonsoft.Json;

namespace Data.Model
{
    /// <summary>
    /// 得到组合id和项目id
    /// </summary>
    public class GetGroupIdItemIdResultLogByReport
    {
        /// <summary>
        /// gropId
        /// </summary>
        public Int32 GroupId { get; set; }
        /// <summary>
        /// itemId
        /// </summary>
        public Int32 ItemId { get; set; }
        /// <summary>
        /// 检验结果
        /// </summary>
        public string Result { get; set; }
        /// <summary>
        /// 参考值
        /// </summary>
        public string Bound { get; set; }
        /// <summary>
        /// 结果标志
        /// </summary>
        public Int16 ResultStatus { get; set; }
        /// <summary>
        /// 结果类型
        /// </summary>
        public Int16 ScopeType { get; set; }
        /// <summary>
        /// 数字结果
        /// </summary>
        public string NumberResult { get; set; }
    }
}
