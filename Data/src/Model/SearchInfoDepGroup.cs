using System;

namespace Data.Model
{ 
    /// <summary>
    ///科室查询相关的实体类
    /// </summary>
    public class SearchInfoDepGroup
    {
        public SearchInfoDepGroup()
        {
            DepId = -1;
            GroupId = -1;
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
        /// 科室名称
        /// </summary>
        public string DepName { get; set; }

        /// <summary>
        /// 项目组名称
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// 医技方法名称
        /// </summary>
         public string MethodName { get; set; }
     
        /// <summary>
        ///拼音代码
        /// </summary>
         public string PyCode { get; set; }

         /// <summary>
         ///五笔代码
         /// </summary>
         public string WbCode { get; set; }

         /// <summary>
         ///仪器信息
         /// </summary>
        public string Machine { get; set; }

    }
}
