using System;

namespace Data.Model
{
    /// <summary>
    /// h_info_function 表的定义
    /// </summary>
    public class InfoFunction
    {
        public InfoFunction()
        {
            Id = -1;
            Status = -1;
            Description = "";
            Type = -1;
            HspId = -1;
            DepId = -1;
            FlagCa = -1;
        }

        /// <summary>
        /// ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public Int16 Status { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public Int16 Type { get; set; }
        /// <summary>
        /// 医院ID
        /// </summary>
        public int HspId { get; set; }
        /// <summary>
        /// 科室ID
        /// </summary>
        public int DepId { get; set; }
        /// <summary>
        /// 医院名称
        /// </summary>
        public string HspName { get; set; }
        /// <summary>
        /// 科室名称
        /// </summary>
        public string DepName { get; set; }
        /// <summary>
        /// 类型名称
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// CA配置
        /// </summary>
        public Int16 FlagCa { get; set; }
    }

}
