using System;

namespace Data.Model
{
    /// <summary>
    /// 接种流程处理表
    /// </summary>
    public class ProcessInoculation
    {
        public ProcessInoculation()
        {
            Id = -1;
            ReportProcessId = -1;
            MediumId = -1;
            MediumName = "";
            Temperature = "";
            Humidity = "";
            Cycle = "";
            Air = "";
            Ph = "";
            Remarks = "";
            Method = -1;
        }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 检验流程ID
        /// </summary>
        public long ReportProcessId { get; set; }
        /// <summary>
        /// 培养基ID
        /// </summary>
        public long MediumId { get; set; }
        /// <summary>
        /// 培养基名
        /// </summary>
        public string MediumName { get; set; }
        /// <summary>
        /// 温度
        /// </summary>
        public string Temperature { get; set; }
        /// <summary>
        /// 湿度
        /// </summary>
        public string Humidity { get; set; }
        /// <summary>
        /// 培养周期
        /// </summary>
        public string Cycle { get; set; }
        /// <summary>
        /// 培养气氛
        /// </summary>
        public string Air { get; set; }
        /// <summary>
        /// pH
        /// </summary>
        public string Ph { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 接种方式
        /// </summary>
        public short Method { get; set; }
    }
    /// <summary>
    /// 获取流程报告接种处理所有信息
    /// </summary>
    public class GetProcessInoculationMediumInfo
    {
        public GetProcessInoculationMediumInfo() { }
        /// <summary>
        /// 接种处理表的Id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 接种培养基的ID
        /// </summary>
        public long MediumId { get; set; }
        /// <summary>
        /// 接种培养基的名字
        /// </summary>
        public string MediumName { get; set; }
        /// <summary>
        /// 当前操作时间
        /// </summary>
        public DateTime OperaTime { get; set; }
        /// <summary>
        /// 当前操作人名字
        /// </summary>
        public string OperaName { get; set; }
    }
    /// <summary>
    /// 获取报告对应的接种处理的名字和ID
    /// </summary>
    public class GetMediumInfoByReportBarcordeId
    {
        public GetMediumInfoByReportBarcordeId() { }
        /// <summary>
        /// 接种处理表的Id
        /// </summary>
        public long MediumId { get; set; }
        /// <summary>
        /// 接种培养基的名字
        /// </summary>
        public string MediumName { get; set; }
        /// <summary>
        /// 接种方法
        /// </summary>
        public short Method { get; set; }
    }
}
