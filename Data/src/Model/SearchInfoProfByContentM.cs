using System;

namespace Data.Model
{
    /// <summary>
    /// h_info_prof 表的加关联查询，用于类文件的查询
    /// </summary>
    public class SearchInfoProfByContentM
    {
        public SearchInfoProfByContentM()
        {
            Id = -1;
            DepId = -1;
            HspId = -1;
            Status = -1;
        }
        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// DepId
        /// </summary>
        public int DepId { get; set; }

        /// <summary>
        /// HspId
        /// </summary>
        public int HspId { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public Int16 Status { get; set; }
        /// <summary>
        /// 科室名字
        /// </summary>
        public string DepName { get; set; }
        /// <summary>
        /// 医院名字
        /// </summary>
        public string HspName { get; set; }

        /// <summary>
        /// 物流站点管理员姓名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 物流站点仪器名称
        /// </summary>
        public string MachineName { get; set; }

        /// <summary>
        /// 检验开关
        /// </summary>
        public Int16 InspType { get; set; }

        /// <summary>
        /// 检验开关名称
        /// </summary>
        public string InspTypeName { get; set; }

        /// <summary>
        /// 虚拟科室
        /// </summary>
        public Int16 FlagVirtual { get; set; }
    }
}
