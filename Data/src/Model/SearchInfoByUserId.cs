using System;

namespace Data.Model
{
    public class SearchInfoByUserId
    {
        /// <summary>
        /// ID
        /// </summary>
        public Int64 UserId { get; set; }

        /// <summary>
        /// 物流站点名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public Int16 Status { get; set; }
    }
}
