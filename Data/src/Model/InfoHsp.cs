using System;

namespace Data.Model
{
    /// <summary>
    /// h_info_hsp 表的实体类
    /// </summary>
    public class InfoHsp
    {
        public InfoHsp()
        {
            Id = -1;
            Status = -1;
            ProvinceId = -1;
            Level = -1;
            RoleLevel = -1;
            Class = -1;
            CityId = -1;
            PyCode="";
            WbCode = "";
            CenterUrl = "";
            Phone = "";
            Email = "";
            Address = "";
            ReportPrefix = "";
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
        /// 所属省份
        /// </summary>
        public Int16 ProvinceId { get; set; }
        /// <summary>
        /// 级别
        /// </summary>
        public Int16 Level { get; set; }
        /// <summary>
        /// 角色级别
        /// </summary>
        public Int16 RoleLevel { get; set; }

        /// <summary>
        /// 省份名称
        /// </summary>
        public string Province { get; set; }  
        
        /// <summary>
        /// 医院等级
        /// </summary>
        public Int16 Class { get; set; }

        /// <summary>
        /// 城市ID
        /// </summary>
        public int CityId { get; set; }

        /// <summary>
        ///拼音码
        /// </summary>
        public string PyCode { get; set; }

        /// <summary>
        ///五笔码
        /// </summary>
        public string WbCode { get; set; }

        /// <summary>
        ///平台连接参数
        /// </summary>
        public string CenterUrl { get; set; }

        /// <summary>
        ///联系电话
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        ///电子邮箱
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        ///报告前缀
        /// </summary>
        public string ReportPrefix { get; set; }
    }
}
