using System;

namespace Data.Model
{
    public class SearchInfoUserByContentM
    {
        public SearchInfoUserByContentM()
        {
            Status = -1;
            Id = -1;
        }
        /// <summary>
        /// 客户号
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 状态 0 停用 1 正常
        /// </summary>
        public Int16 Status { get; set; }
        /// <summary>
        /// 用户编号
        /// </summary>
        public Int64 Id { get; set; }
    }
}
