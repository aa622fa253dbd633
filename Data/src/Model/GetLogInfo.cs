using System;

namespace Data.Model
{
    public class GetLogInfo
    {
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 操作人名称
        /// </summary>
        public string OperName { get; set; }
        /// <summary>
        /// 日志分类
        /// </summary>
        public string Category { get; set; }
        /// <summary>
        /// 操作分类
        /// </summary>
        public string TypeName { get; set; }
        /// <summary>
        /// 科室名称
        /// </summary>
        public string DepName { get; set; }
        /// <summary>
        /// 可触发Id
        /// </summary>
        public long Id { get; set; }
    }
}
