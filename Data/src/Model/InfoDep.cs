using System;

namespace Data.Model
{
    /// <summary>
    /// h_info_dep 表的实体类
    /// </summary>
    public class InfoDep
    {
        public InfoDep()
        {
            Id = -1;
            Status = -1;
            HspId = -1;
            DepType = -1;
            WhonetWardType="";
            WhonetDepartment="";
            WardCode="";
            WardName="";
            Display = -1;
        }

        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public Int16 Status { get; set; }
        /// <summary>
        /// 医院ID
        /// </summary>
        public int HspId { get; set; }
        /// <summary>
        /// 五笔代码
        /// </summary>
        public string WbCode { get; set; }
        /// <summary>
        /// 拼音代码
        /// </summary>
        public string PyCode { get; set; }
        /// <summary>
        /// 联系方式
        /// </summary>
        public string Contact { get; set; }
        /// <summary>
        /// 科室类型
        /// </summary>
        public Int16 DepType { get; set; }        
        /// <summary>
        /// Whonet科室类型
        /// </summary>
        public string  WhonetWardType { get; set; }
        /// <summary>
        /// Whonet科室
        /// </summary>
        public string WhonetDepartment { get; set; }
        /// <summary>
        /// 病区代码
        /// </summary>
        public string WardCode { get; set; }
        /// <summary>
        /// 病区名称
        /// </summary>
        public string WardName { get; set; }
        /// <summary>
        /// 显示序号
        /// </summary>
        public Int16 Display { get; set; }
    }
}
