using System;

namespace Data.Model
{
    /// <summary>
    /// h_info_machine 表的实体类
    /// </summary>
    public class InfoMachine
    {
        public InfoMachine()
        {
            Id = -1;
            MachineType = -1;
            Status = -1;
            AutoPrint = 0;
            GroupReportId = -1;
            AutoSend = -1;
           ChcekConfirm = -1;
            DangerPhone = -1;
            AutoPrint = -1;
            PictureType = -1;
            DuplexFlag = -1;
            ResultZero = -1;
            ResultEmpty = -1;
            ResultNegative = -1;
            AutoSendId = -1;
            WorkThreshold = -1;
            CheckSend = -1;
            ItemStatReport = "";
            ExcelOrReportForms = "";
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
        /// 是否开关
        /// </summary>
        public Int16 MachineType { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public Int16 Status { get; set; }
        /// <summary>
        /// 自动打印日报
        /// </summary>
        public Int16 AutoPrint { get; set; }
        /// <summary>
        /// 机器代码
        /// </summary>
        public string MachineCode { get; set; }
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
        /// 样本ID
        /// </summary>
        public int SampleId { get; set; }
        /// <summary>
        /// 危急值电话
        /// </summary>
        public Int16 DangerPhone { get; set; }
        /// <summary>
        /// 科室ID
        /// </summary>
        public int DepId { get; set; }
        /// <summary>
        /// 医院ID
        /// </summary>
        public int HspId { get; set; }
        /// <summary>
        /// 组ID
        /// </summary>
        public long GroupId { get; set; }
        /// <summary>
        /// 图形格式
        /// </summary>
        public Int16 PictureType { get; set; }
        /// <summary>
        /// 双向设置
        /// </summary>
        public Int16 DuplexFlag { get; set; }
        /// <summary>
        /// 0滞后
        /// </summary>
        public Int16 ResultZero { get; set; }
        /// <summary>
        /// 空值
        /// </summary>
        public Int16 ResultEmpty { get; set; }
        /// <summary>
        /// 负值滞后
        /// </summary>
        public Int16 ResultNegative { get; set; }
        /// <summary>
        /// 异常自动上传
        /// </summary>
        public long AutoSendId { get; set; }
        /// <summary>
        /// 工作量阈值
        /// </summary>
        public int WorkThreshold { get; set; }
        /// <summary>
        /// 答应报告编辑
        /// </summary>
        public Int16 CheckSend { get; set; }
        /// <summary>
        /// 统计报表样式
        /// </summary>
        public string ItemStatReport { get; set; }
        /// <summary>
        /// EXCEL模板或报告单
        /// </summary>
        public string ExcelOrReportForms { get; set; }
    }
}
