using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using Data;
using Data.Model;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
namespace Interface.Example
{
    /// <summary>
    /// 病人列表
    /// </summary>
    public class ContagionInfo
    {
        public string IdCard { get; set; }
        public string Name { get; set; }
        public IList<ContagionReportData> ListReport { get; set; }
    }

    /// <summary>
    /// 传染病报告列表
    /// </summary>
    public class ContagionReportData
    {
        /// <summary>
        /// 登记号Id
        /// </summary>
        public long RegisterId { get; set; }
        /// <summary>
        /// 登记时间
        /// </summary>
        public string RegisterTime { get; set; }
        /// <summary>
        /// 状态名称
        /// </summary>
        public string StatusName { get; set; }
        /// <summary>
        /// 报告卡号Id
        /// </summary>
        public long ReportId { get; set; }
        /// <summary>
        /// 病人身份证号
        /// </summary>
        public string IdCard { get; set; }
        /// <summary>
        /// 申请医院Id
        /// </summary>
        public int ApplyHspId { get; set; }
    }
}
