using System;

namespace Data.Model
{
    public class PatientInformations
    {
        /// <summary>
        /// 病历号
        /// </summary>
        /// <returns></returns>
        public String IdHspOut { get; set; }
        /// <summary>
        /// 病人姓名
        /// </summary>
        /// <returns></returns>
        public String PatientName { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        /// <returns></returns>
        public String Sex { get; set; }
        /// <summary>
        /// 年龄
        /// </summary>
        /// <returns></returns>
        public int Age { get; set; }

        /// <summary>
        /// 年龄+单位
        /// </summary>
        /// <returns></returns>
        public String AgeNum { get; set; }

        /// <summary>
        /// 科室
        /// </summary>
        /// <returns></returns>
        public String DepName { get; set; }
        /// <summary>
        /// 床位号
        /// </summary>
        /// <returns></returns>
        public String BedNo { get; set; }


        // 条码Id
        public long BarcodeId { get; set; }
    }
}
