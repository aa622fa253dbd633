using System;

namespace Data.Model
{
    public class InfoDepAll
    {
        public InfoDepAll()
        {
            Id = -1;
            Status = -1;
            HspId = -1;
            DepType = -1;
            Display = -1;
            WhonetWardType = "";
            WhonetDepartment = "";
            WardCode = "";
            WardName = "";
        }
        /// <summary>
        /// 科室类型
        /// </summary>
        public short DepType { get; set; }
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
        /// 医院名称
        /// </summary>
        public string HspName { get; set; }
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
        /// Whonet科室类型
        /// </summary>
        public string WhonetWardType { get; set; }
        /// <summary>
        /// Whonet科室
        /// </summary>
        public string WhonetDepartment { get; set; }
        /// <summary>
        /// Whonet病区代码
        /// </summary>
        public string WardCode { get; set; }
        /// <summary>
        /// Whonet病区名称
        /// </summary>
        public string WardName { get; set; }
        /// <summary>
        /// 显示序号
        /// </summary>
        public Int16 Display { get; set; }
    }
}
