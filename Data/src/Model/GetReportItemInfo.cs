using System;
using StackExchange.Redis;
using IBatisNet.DataMapper;
using Newtonsoft.Json;

namespace Data.Model
{
    /// <summary>
    /// 得到检验结果显示
    /// </summary>
    public class GetReportItemInfo
    {
        /// <summary>
        /// 项目组
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 英文名称
        /// </summary>
        public string ItemEngName { get; set; }
        /// <summary>
        /// 检验结果
        /// </summary>
        public string Result { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// 参考值
        /// </summary>
        public string Bound { get; set; }
        /// <summary>
        /// 结果标识
        /// </summary>
        public Int16 ResultStatus { get; set; }
        /// <summary>
        /// 提示信息
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 项目编号
        /// </summary>
        public Int32 ItemId { get; set; }
        /// <summary>
        /// 项目组编号
        /// </summary>
        public Int32 GroupId { get; set; }
        /// <summary>
        /// 排序号
        /// </summary>
        public string GroupItemId { get; set; }
        /// <summary>
        /// 结果类型
        /// </summary>
        public Int16 ScopeType { get; set; }
        /// <summary>
        /// 备注   6-28
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 结果提示
        /// </summary>
        public Int16 DangerFlag { get; set; }
        /// <summary>
        /// ReportBarcodeId
        /// </summary>
        public Int64 ReportBarcodeId { get; set; }
        /// <summary>
        /// 结果提示
        /// </summary>
        public string MethodName { get; set; }
    }
}
