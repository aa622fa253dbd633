using System;

namespace Data.Model
{
    /// <summary>
    /// h_info_dep_group 表的model实体类
    /// </summary>
    public class InfoDepGroupM
    {
        public InfoDepGroupM()
        {
            Id = -1;
            DepId = -1;
            GroupId = -1;
            MethodId = -1;
            Status = -1;
        }
        /// <summary>
        /// ID
        /// </summary>
        public Int64 Id { get; set; }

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
        /// 医技方法名称
        /// </summary>
        public string MethodName { get; set; }

        /// <summary>
        /// 科室名称
        /// </summary>
        public string DepName { get; set; }

        /// <summary>
        /// 组名
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public Int16 Status { get; set; }
    }
}
