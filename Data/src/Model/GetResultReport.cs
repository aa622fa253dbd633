using System;
using StackExchange.Redis;
using IBatisNet.DataMapper;
using Newtonsoft.Json;

namespace Data.Model
{
    /// <summary>
    /// 得到结果变量
    /// </summary>
    public class GetResultReport
    {
        /// <summary>
        /// 结果
        /// </summary>
        public string Result { get; set; }
        public Int16 ResultStatus { get; set; }
        /// <summary>
        /// 分组Id
        /// </summary>
        public Int32 GroupId { get; set; }
        /// <summary>
        /// 项目Id
        /// </summary>
        public Int32 ItemId { get; set; }
        /// <summary>
        /// 结果顺序号
        /// </summary>
        public Int32 TemplateNumber { get; set; }
        /// <summary>
        /// 条形码ID
        /// </summary>
        public Int64 TemplateId { get; set; }
        /// <summary>
        /// 稀释倍数
        /// </summary>
        public Int16 Dilution { get; set; }

        public Int16 DangerFlag
        {
            get;
            set;
        }
    }
}
