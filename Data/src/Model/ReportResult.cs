using System;
using System.Collections.Generic;

namespace Data.Model
{
    /// <summary>
    /// 报告对象
    /// </summary>
    public class ReportResult
    {
        /// <summary>
        /// 检验结果
        /// </summary>
        public string Result { set; get; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string ItemName { set; get; }

        /// <summary>
        /// 项目英文名称
        /// </summary>
        public string ItemEname { set; get; }
        /// <summary>
        /// 项目单位
        /// </summary>
        public string ItemUnit { set; get; }
        /// <summary>
        /// 项目Id
        /// </summary>
        public int ItemId { set; get; }
        /// <summary>
        /// 结果Id
        /// </summary>
        public Int64 Id { set; get; }
        /// <summary>
        /// 项目序号
        /// </summary>
        public Int32 ItemOrder { set; get; }
        public Int32 NumBer { set; get; }
        /// <summary>
        /// 参考值
        /// </summary>
        public string Bound { set; get; }
        /// <summary>
        /// 结果状态
        /// </summary>
        public Int16 ResultStatus { set; get; }
        /// <summary>
        /// 结果状态说明
        /// </summary>
        public string ResultDes { set; get; }
        /// <summary>
        /// 方法
        /// </summary>
        public string MethodName { get; set; }
        /// <summary>
        /// 项目说明
        /// </summary>
        public string ItemDes { set; get; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 组合名称
        /// </summary>
        public string GroupName { set; get; }
        /// <summary>
        /// 组合序号
        /// </summary>
        public Int32 GroupOrder { set; get; }
        /// <summary>
        /// 评价线足备注
        /// </summary>
        public string ScoreComments { get; set; }
    }

    /// <summary>
    /// 检验状态列表
    /// </summary>
    public class ResultStatus
    {
        public string P { set; get; }
        /// <summary>
        /// C
        /// </summary>
        public string C { set; get; }
        /// <summary>
        /// 其它结果状态
        /// </summary>
        public List<string> I { get; set; }
    }
}
