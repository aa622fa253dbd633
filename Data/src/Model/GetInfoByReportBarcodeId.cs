using System;
using StackExchange.Redis;
using IBatisNet.DataMapper;
using Newtonsoft.Json;

namespace Data.Model
{
    /// <summary>
    /// 最后结果
    /// </summary>
    public class GetInfoByReportBarcodeId
    {
        /// <summary>
        /// 分组Id
        /// </summary>
        public Int32 GroupId { get; set; }
        /// <summary>
        /// 项目Id
        /// </summary>
        public Int32 ItemId { get; set; }
        /// <summary>
        /// lOGID
        /// </summary>
        public Int64 Id { get; set; }
        /// <summary>
        /// 实验条形码
        /// </summary>
        public Int64 TemplateId{ get; set; }
    }
}
