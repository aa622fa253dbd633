using System;
using StackExchange.Redis;
using IBatisNet.DataMapper;
using Newtonsoft.Json;

namespace Data.Model
{
    /// <summary>
    /// 得到知识库项目内容
    /// </summary>
    public class GetKnowledgeItemByReportBarcodeId
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        public Int32 ItemId { get; set; }
        /// <summary>
        /// 项目内容
        /// </summary>
        public string Content { get; set; }
    }
}
