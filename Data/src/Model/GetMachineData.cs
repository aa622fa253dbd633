using System;

namespace Data.Model
{
    public class GetMachineData
    {
        /// <summary>
        /// 项目Id
        /// </summary>
        public Int32 ItemId { get; set; }

        /// <summary>
        /// 数据
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// 传送时间
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }

        /// <summary>
        /// 结果模块
        /// </summary>
        public string ResultsModule { get; set; }

        /// <summary>
        /// 异常标识
        /// </summary>
        public string AbnormalIdentification { get; set; }
    }
}
