/*
 * Request and result shapes for sample registration. SampleInfoData carries one registered sample,
 * with its orders as SampleFeeData rows and its registration images; OrderFee and BarcodeDetail
 * tie an external order number, RelLisId, to a barcode; StatisticsData, ReportData, OrderInfo and
 * OrderInfoWithBarcode are query result rows. The classes hold only auto-properties, so rules on
 * their values come from the code that fills or reads them.
 */
using System.Collections.Generic;

namespace Interface.Example
{
    /// <summary>
    /// 登记标本信息
    /// </summary>
    public class SampleInfoData
    {
        public string Barcode { get; set; }
        public int CenterHspId { get; set; }
        public int ApplyHspId { get; set; }
        public string ApplyHspName { get; set; }
        public string PatientName { get; set; }
        public short Sex { get; set; }
        public short Age { get; set; }
        public short AgeUnit { get; set; }
        /// <summary>
        /// BirthDate, like CollectTime, is text rather than DateTime, so binding checks no format
        /// and a malformed value passes through unchanged.
        /// </summary>
        public string BirthDate { get; set; }
        public short PatientType { get; set; }
        public string PatientPhone { get; set; }
        public string PatientIdCard { get; set; }
        public string IdHspOut { get; set; }
        public string BedNo { get; set; }
        public string Diagnosis { get; set; }
        public string Remarks { get; set; }
        public string RelBarcode { get; set; }
        public int OpenDepId { get; set; }
        public string OpenDepName { get; set; }
        public long OpenId { get; set; }
        public string OpenName { get; set; }
        public int SampleId { get; set; }
        public string SampleName { get; set; }
        public string CollectTime { get; set; }
        /// <summary>
        /// ChargeMethod and ChargeMethodName are separate fields, as are BarcodeStatus and
        /// BarcodeStatusName, so nothing here keeps a code and its name in step.
        /// </summary>
        public short ChargeMethod { get; set; }
        public string ChargeMethodName { get; set; }
        public short NeedApproval { get; set; }
        public long CreateId { get; set; }
        public string CreateName { get; set; }
        public long RecordId { get; set; }
        public string RecordName { get; set; }
        public short BarcodeStatus { get; set; }
        public string BarcodeStatusName { get; set; }
        /// <summary>
        /// FeeInfo has no initializer and stays null when the client omits it, as do the two image
        /// lists below.
        /// </summary>
        public List<SampleFeeData> FeeInfo { get; set; }
        /// <summary>登记图片内容</summary>
        public IList<string> ImgeContent { get; set; }
        /// <summary>登记图片 Id</summary>
        public List<long> ImgeContentId { get; set; }
    }

    /// <summary>
    /// 标本医嘱
    /// </summary>
    public class SampleFeeData
    {
        public long FeeId { get; set; }
        public string FeeName { get; set; }
        public decimal Price { get; set; }
        /// <summary>
        /// Price and DisPrice are decimal, which keeps money values exact; Count is short, so it is
        /// capped at 32767.
        /// </summary>
        public decimal DisPrice { get; set; }
        public short Count { get; set; }
    }

    /// <summary>
    /// 医嘱明细
    /// </summary>
    public class OrderFee
    {
        public long FeeId { get; set; }
        public string FeeName { get; set; }
        public decimal InspPrice { get; set; }
        public int SampleId { get; set; }
        /// <summary>
        /// RelLisId is the key that BarcodeDetail returns alongside the barcode, so each submitted
        /// order can be matched to the barcode it received.
        /// </summary>
        public string RelLisId { get; set; }
        public string Barcode { get; set; }
    }

    /// <summary>
    /// 批量下单返回的条码
    /// </summary>
    public class BarcodeDetail
    {
        public string Barcode { get; set; }
        public string RelLisId { get; set; }
    }

    /// <summary>
    /// 登记统计
    /// </summary>
    public class StatisticsData
    {
        public string TypeName { get; set; }
        /// <summary>
        /// One row per TypeName, with its sample count.
        /// </summary>
        public int SampleCount { get; set; }
    }

    /// <summary>
    /// 报告列表
    /// </summary>
    public class ReportData
    {
        public string Barcode { get; set; }
        public string PatientName { get; set; }
        public short Sex { get; set; }
        public short Age { get; set; }
        public short AgeUnit { get; set; }
        public string SampleName { get; set; }
        /// <summary>
        /// ReportNo is numeric while ReportTime is text, so sorting by time depends on the string
        /// format.
        /// </summary>
        public long ReportNo { get; set; }
        public string ReportTime { get; set; }
        public string ApplyHspName { get; set; }
        public string FeeName { get; set; }
    }

    /// <summary>
    /// 医嘱列表（OrderList 的结果）
    /// </summary>
    public class OrderInfo
    {
        /// <summary>关联 LIS 医嘱号</summary>
        public string RelLisId { get; set; }
        public string Barcode { get; set; }
        public long FeeId { get; set; }
        public string FeeName { get; set; }
        /// <summary>申请组状态</summary>
        public short Status { get; set; }
        /// <summary>
        /// OpenTime is text, as in the other result rows here.
        /// </summary>
        public string OpenTime { get; set; }
    }

    /// <summary>
    /// 按条码的医嘱列表（OrderListByBarcode 的结果）
    /// </summary>
    public class OrderInfoWithBarcode
    {
        public string Barcode { get; set; }
        /// <summary>关联 LIS 医嘱号（由本接口提交的医嘱）</summary>
        public string RelLisId { get; set; }
        public long FeeId { get; set; }
        public string FeeName { get; set; }
        /// <summary>申请组状态</summary>
        public short Status { get; set; }
    }
}
