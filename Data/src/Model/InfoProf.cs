using System;

namespace Data.Model
{
    /// <summary>
    /// h_info_prof 表的实体类
    /// </summary>
    public class InfoProf
    {
        public InfoProf()
        {
            Id = -1;
            DepId = -1;
            HspId = -1;
            Status = -1;
            InspType = -1;
            FlagVirtual = -1;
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
        /// 检验开关
        /// </summary>
        public Int16 InspType { get; set; }

        /// <summary>
        /// 虚拟科室
        /// </summary>
        public Int16 FlagVirtual { get; set; }

    }
}
