using System;

namespace Data.Model
{
    /// <summary>
    /// h_info_dep_group 表的实体类
    /// </summary>
    public class InfoDepGroup
    {   
        public InfoDepGroup()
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
        /// 状态
        /// </summary>
        public Int16 Status { get; set; }
       
         }
}
