using System.Collections.Generic;

namespace Data.Common
{
    /// <summary>
    /// 生化仪器项目通道暴露数据
    /// </summary>
    public class MachineItemChannelInfo
    {
        /// <summary>
        /// 仪器ID
        /// </summary>
        public int MachineId { get; set; }
        /// <summary>
        /// 项目ID
        /// </summary>
        public int ItemId { get; set; }
        /// <summary>
        /// 项目别名
        /// </summary>
        public string ItemAlias { get; set; }
        /// <summary>
        /// 项目价格
        /// </summary>
        public decimal ItemPrice { get; set; }
        /// <summary>
        /// 调整数值
        /// </summary>
        public decimal AdjustNumber { get; set; }
        /// <summary>
        /// 未知
        /// </summary>
        public short Accuracy { get; set; }
        /// <summary>
        /// 未知
        /// </summary>
        public short IsPrint { get; set; }
        /// <summary>
        /// 状态 替代
        /// </summary>
        public short Status { get; set; }
        /// <summary>
        /// 未知
        /// </summary>
        public short DuplexFlag { get; set; }
        /// <summary>
        /// 五笔
        /// </summary>
        public string WbCode { get; set; }
        /// <summary>
        /// 拼音
        /// </summary>
        public string PyCode { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// 未知
        /// </summary>
        public string Expression { get; set; }
        /// <summary>
        /// 应用范围
        /// </summary>
        public int ScopeType { get; set; }
        /// <summary>
        /// 未知
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// 英文名称
        /// </summary>
        public string EngName { get; set; }
        /// <summary>
        /// 未知
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 未知
        /// </summary>
        public string Default { get; set; }
        /// <summary>
        /// 未知
        /// </summary>
        public short DefaultType { get; set; }
        /// <summary>
        /// 测量范围
        /// </summary>
        public IList<string> Channel { get; set; }
        /// <summary>
        /// 未知
        /// </summary>
        public string Formula { get; set; }
        /// <summary>
        /// 未知
        /// </summary>
        public short FormulaType { get; set; }
    }
}
