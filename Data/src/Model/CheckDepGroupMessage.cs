using System.Collections.Generic;

namespace Data.Model
{
    /// <summary>
    /// 项目组相关的实体类
    /// </summary>
    public class CheckDepGroupMessage
    {
        /// <summary>
        /// 组缩写
        /// </summary>
        public string GroupALias { get; set; }


        /// <summary>
        /// 仪器名称
        /// </summary>
        public string MachineName { get; set; }


        /// <summary>
        /// 项目列表
        /// </summary>
        public IList<CheckDepGroup> CheckDepGroups { get; set; }
    }
}
