/*
 * Request bodies for the barcode list, registration statistics, report list, paged registration
 * list and order list queries. Each has an internal IExamplesProvider whose GetExamples returns a
 * filled instance for the Swagger request example. The example initializers name properties
 * directly, so renaming a property here must be repeated in its example or the build fails.
 */
using System.Collections.Generic;

namespace Interface.Example
{
    class RequestBarcodeListExample : IExamplesProvider
    {
        public object GetExamples()
        {
            // Status is a list, so one request can carry several batch states; the example carries
            // one.
            return new RequestBarcodeList { BeginTime = "2020-01-01 00:00", EndTime = "2020-01-02 00:00", BatchId = -1, Status = new List<short> { 1 }, RegisterUserId = -1, BarcodeStatus = -1 };
        }
    }
    class RequestStatisticsExample : IExamplesProvider
    {
        public object GetExamples()
        {
            // Type is free text, so a value outside the keys listed on RequestStatistics still
            // binds; the example uses ApplyHsp.
            return new RequestStatistics { Type = "ApplyHsp", BeginTime = "2020-01-01 00:00", EndTime = "2020-01-02 00:00", CenterHspId = 1, RegisterUserId = -1 };
        }
    }
    class RequestSearchReportExample : IExamplesProvider
    {
        public object GetExamples()
        {
            // Unlike the other examples, RegisterUserId is 1 here, and all four text filters are
            // empty strings.
            return new RequestSearchReport { BeginTime = "2020-01-01 00:00", EndTime = "2020-01-02 00:00", CenterHspId = 1, RegisterUserId = 1, PatientName = "", ApplyHspName = "", ApplyHspCode = "", ApplyHspPyName = "" };
        }
    }
    class RequestSearchBarcodeListExample : IExamplesProvider
    {
        public object GetExamples()
        {
            // The list filters DictFeeId, AppyDocId, AppyDoc and ChargeMethod are left unset, so
            // under default serializer settings they show as null; the example asks for page 1 of
            // 20 rows.
            return new RequestSearchBarcodeList { BeginTime = "2020-01-01 00:00", EndTime = "2020-01-02 00:00", RegisterUserId = -1, BarcodeStatus = -1, ApplyHspId = -1, ApplyHspName = "", ApplyPyHspName = "", Barcode = "", PatientName = "", AreaId = -1, AreaName = "", RecordName = "", PageIndex = 1, PageSize = 20 };
        }
    }
    class RequestOrderListExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestOrderList { BeginTime = "2020-01-01 00:00", EndTime = "2020-01-02 00:00", RelLisId = "" };
        }
    }

    /// <summary>
    /// 条码列表查询
    /// </summary>
    public class RequestBarcodeList
    {
        /// <summary>
        /// Times travel as strings in every request class here, and nothing in these classes parses
        /// or checks them.
        /// </summary>
        public string BeginTime { get; set; }
        public string EndTime { get; set; }
        /// <summary>批次 Id</summary>
        public long BatchId { get; set; }
        /// <summary>批次状态</summary>
        public IList<short> Status { get; set; }
        /// <summary>登记人 Id</summary>
        public long RegisterUserId { get; set; }
        /// <summary>条码状态</summary>
        public short BarcodeStatus { get; set; }
    }
    /// <summary>
    /// 登记统计，Type：ApplyHsp 送检机构 SampleType 样本类型 Fee 医嘱
    /// </summary>
    public class RequestStatistics
    {
        public string Type { get; set; }
        public string BeginTime { get; set; }
        public string EndTime { get; set; }
        public int CenterHspId { get; set; }
        public long RegisterUserId { get; set; }
    }
    /// <summary>
    /// 报告列表统计
    /// </summary>
    public class RequestSearchReport
    {
        public string BeginTime { get; set; }
        public string EndTime { get; set; }
        public int CenterHspId { get; set; }
        public long RegisterUserId { get; set; }
        public string PatientName { get; set; }
        public string ApplyHspName { get; set; }
        public string ApplyHspCode { get; set; }
        public string ApplyHspPyName { get; set; }
    }
    /// <summary>
    /// 登记列表统计（分页）
    /// </summary>
    public class RequestSearchBarcodeList
    {
        public string BeginTime { get; set; }
        public string EndTime { get; set; }
        public long RegisterUserId { get; set; }
        public short BarcodeStatus { get; set; }
        public int ApplyHspId { get; set; }
        public string ApplyHspName { get; set; }
        public string ApplyPyHspName { get; set; }
        public string Barcode { get; set; }
        public string PatientName { get; set; }
        public long AreaId { get; set; }
        public string AreaName { get; set; }
        /// <summary>
        /// The list filters have no initializer and stay null when omitted, so code reading them
        /// must handle null.
        /// </summary>
        public IList<long> DictFeeId { get; set; }
        public string RecordName { get; set; }
        public IList<long> AppyDocId { get; set; }
        public IList<string> AppyDoc { get; set; }
        public IList<short> ChargeMethod { get; set; }
        /// <summary>
        /// PageIndex and PageSize carry no range check here, so zero or negative values are
        /// accepted as given.
        /// </summary>
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
    }
    /// <summary>
    /// 医嘱列表查询
    /// </summary>
    public class RequestOrderList
    {
        /// <summary>
        /// Same time pair as the other requests; RelLisId matches the field of that name in
        /// OrderInfo.
        /// </summary>
        public string BeginTime { get; set; }
        public string EndTime { get; set; }
        /// <summary>关联 LIS 医嘱号</summary>
        public string RelLisId { get; set; }
    }
}
