using System;

namespace Data.Model
{
    /// <summary>
    /// h_info_config 表的扩展实体类
    /// </summary>
    public class InfoConfigExt
    {
        public InfoConfigExt()
        {
            Id = -1;
            HspId = -1;
            Value = -1;
            Description = "";
            Status = -1;
            Key = "";
        }
        /// <summary>
        /// Id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 医院ID
        /// </summary>
        public int HspId { get; set; }
        /// <summary>
        /// 医院名称
        /// </summary>
        public string HspName { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public Int16 Value { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public Int16 Status { get; set; }
        /// <summary>
        /// 键名
        /// </summary>
        public string Key { get; set; }
    }
}
