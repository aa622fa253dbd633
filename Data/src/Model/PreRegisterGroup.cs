using System;

namespace Data.Model
{
    /// <summary>
    /// 预登记组合项目对照表
    /// </summary>
    public class PreRegisterGroup
    {
        public PreRegisterGroup()
        {
            Id = -1;
            PreRegisterId = -1;
            GroupId = -1;
            GroupName = "";
            Status = -1;
            OperaName = "";
            OperaId = -1;
            DepId = -1;
            CurFlag = -1;
        }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 预登记ID
        /// </summary>
        public long PreRegisterId { get; set; }
        /// <summary>
        /// 预设项目组合ID
        /// </summary>
        public int GroupId { get; set; }
        /// <summary>
        /// 组合项目名
        /// </summary>
        public string GroupName { get; set; }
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
        public int DepId { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 当时科室生成项目标记 0无效 1有效
        /// </summary>
        public short CurFlag { get; set; }
    }
}
