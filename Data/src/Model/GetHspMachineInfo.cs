using System;

namespace Data.Model
{
    public class GetHspMachineInfo
    {
        /// <summary>
        /// 设备类型
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// 设备型号
        /// </summary>
        public string MachineCode { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string Name { get; set; }


        /// <summary>
        /// ID
        /// </summary>
        public Int64 Id { get; set; }

        /// <summary>
        /// 设备类别
        /// </summary>
        public string MachineType { get; set; }

        /// <summary>
        /// 科室Id
        /// </summary>
        public int ProfId { get; set; }
    }
}
