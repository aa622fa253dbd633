using System;

namespace Data.Model
{
    /// <summary>
    /// h_info_dep_group 表的实体类
    /// </summary>
    public class SearchAllDepGroup
    {
        /// <summary>
        /// 科室ID
        /// </summary>
        public int DepId { get; set; }

        /// <summary>
        /// 项目组ID
        /// </summary>
        public Int64 GroupId { get; set; }

        /// <summary>
        /// 医技方法
        /// </summary>
        public int MethodId { get; set; }

        /// <summary>
        /// 机器ID
        /// </summary>
        public int MachineId { get; set; }

        /// <summary>
        /// 组缩写
        /// </summary>
        public string GroupALias { get; set; }

        /// <summary>
        /// 仪器名称
        /// </summary>
        public string MachineName { get; set; }

        /// <summary>
        /// 项目组键，与组ID类似，串型
        /// </summary>
        public string Key { get; set; }
    }
}
