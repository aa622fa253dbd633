using System;
using System.Collections.Generic;

namespace Data.Common
{
    /// <summary>
    /// 预申请条码数据对象
    /// </summary>
    public class PreBarcodeData
    {
        /// <summary>
        /// 样本条码编号
        /// </summary>
        public Int64 Id { get; set; }
        /// <summary>
        /// 样本条码/特殊条码
        /// </summary>
        public IList<string> Barcode { get; set; }
        /// <summary>
        /// 样本类型
        /// </summary>
        public int SampleType { get; set; }
        /// <summary>
        /// 申请项目分数
        /// </summary>
        public int Number { get; set; }
        /// <summary>
        /// 样本医疗类型
        /// </summary>
        public Int16 InspType { get; set; }
        /// <summary>
        /// 申请时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 申请人
        /// </summary>
        public string CreateName { get; set; }
        /// <summary>
        /// 医疗机构
        /// </summary>
        public int ApplyHsp { get; set; }
    }
}
