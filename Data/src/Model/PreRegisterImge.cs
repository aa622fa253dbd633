using System;

namespace Data.Model
{
    /// <summary>
    /// 预登记图文关系表
    /// </summary>
    public class PreRegisterImge
    {
        public PreRegisterImge()
        {
            Id = -1;
            LogId = -1;
            Status = -1;
            OperaName = "";
            OperaId = -1;
            OperaDepId = -1;
            Type = -1;
        }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 预登记图片表的ID
        /// </summary>
        public long LogId { get; set; }
        /// <summary>
        /// 状态 0 无效状态 1 有效状态
        /// </summary>
        public short Status { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime OperaTime { get; set; }
        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string OperaName { get; set; }
        /// <summary>
        /// 操作人ID
        /// </summary>
        public long OperaId { get; set; }
        /// <summary>
        /// 操作人当时的科室ID
        /// </summary>
        public int OperaDepId { get; set; }
        /// <summary>
        /// 操作人图文类型0定性1药敏2图片文字
        /// </summary>
        public short Type { get; set; }
    }
}
