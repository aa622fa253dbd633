using System;

namespace Data.Model
{
    public class SearchInfoMachineConfig
    {
        /// <summary>
        /// ID
        /// </summary> 
        public int Id { get; set; }

                /// <summary>
        /// 报告模板
        /// </summary>
        public Int16 GroupReportId { get; set; }
        /// <summary>
        /// 结果自动上传
        /// </summary>
        public Int16 AutoSend { get; set; }
        /// <summary>
        /// 报告审核方式
        /// </summary>
        public Int16 ChcekConfirm { get; set; }
        /// <summary>
        /// 危急值电话
        /// </summary>
        public Int16 DangerPhone { get; set; }

        /// <summary>
        /// 科室ID
        /// </summary> 
        public int ProfId { get; set; }


        /// <summary>
        /// 自动打印日报
        /// </summary>
        public Int16 AutoPrint { get; set; }

        /// <summary>
        /// 异常自动上传
        /// </summary>
        public Int64 AutoSendId { get; set; }

        /// <summary>
        /// 答应报告编辑
        /// </summary>
        public Int16 CheckSend { get; set; }
    }
}
