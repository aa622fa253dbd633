using System;

namespace Data.Model
{
    /// <summary>
    /// 预设项目表
    /// </summary>
    public class PreItem
    {
        public PreItem()
        {
            Id = -1;
            PreId = -1;
            ItemId = -1;
            ItemAlias = "";
            Accuracy = -1;
            Status = -1;
            WbCode = "";
            PyCode = "";
            Unit = "";
            Type = -1;
            Expression = "";
            EngName = "";
            Description = "";
            Default = "";
            Order = -1;
        }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// meta_preset.Id
        /// </summary>
        public long PreId { get; set; }
        /// <summary>
        /// meta_item.Id
        /// </summary>
        public long ItemId { get; set; }
        /// <summary>
        /// 项目别名
        /// </summary>
        public string ItemAlias { get; set; }
        /// <summary>
        /// 准确度
        /// </summary>
        public short Accuracy { get; set; }
        /// <summary>
        /// 状态 0 失效 1 有效
        /// </summary>
        public short Status { get; set; }
        /// <summary>
        /// 五笔码
        /// </summary>
        public string WbCode { get; set; }
        /// <summary>
        /// 拼音码
        /// </summary>
        public string PyCode { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public short Type { get; set; }
        /// <summary>
        /// 公式（用于计算）
        /// </summary>
        public string Expression { get; set; }
        /// <summary>
        /// 英文名
        /// </summary>
        public string EngName { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 默认值
        /// </summary>
        public string Default { get; set; }
        /// <summary>
        /// 顺序
        /// </summary>
        public int Order { get; set; }
    }
}
