using System;
using StackExchange.Redis;
using IBatisNet.DataMapper;
using Newtonsoft.Json;

namespace Data.Model
{
    /// <summary>
    /// 获取项目结果标识
    /// </summary>
    public class GetResultStatusInfo
    {
        /// <summary>
        /// 超过上限第一异常值（记分）
        /// </summary>
        public Int16 UpI { get; set; }
        /// <summary>
        /// 超过上限第二异常值（记分）
        /// </summary>
        public Int16 UpII { get; set; }
        /// <summary>
        /// 小于下限第一异常值（记分）
        /// </summary>
        public Int16 DownI { get; set; }
        /// <summary>
        /// 小于下限第二异常值（记分）
        /// </summary>
        public Int16 DownII { get; set; }
    }
}
