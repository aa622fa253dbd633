/*
 * Defines the order submission bodies and their example providers. RequestSubmitOrder sends one
 * item and RequestBatchSubmitOrder sends several through OrderDetail. Both inherit the patient,
 * department and application fields from RequestOrderPatient, so those fields cannot drift apart
 * between the two shapes. The per-item fields RelLisId, FeeId, FeeName, InspPrice and SampleId sit
 * on the single-order class itself, but on each OrderFee entry in a batch.
 */
using System.Collections.Generic;

namespace Interface.Example
{
    class RequestSubmitOrderExample : IExamplesProvider
    {
        public object GetExamples()
        {
            // The example uses the documented markers: an empty FeeName takes the item's own name,
            // InspPrice -1 takes the item's price, and ExcuteDepId -1 takes the center's default
            // department.
            return new RequestSubmitOrder
            {
                CenterHspId = 1, ApplyHspId = 2, RelLisId = "L0001", RelApplyId = "A0001", FeeId = 1001, FeeName = "", InspPrice = -1, SampleId = 1,
                ExcuteDepId = -1, CollectMethod = 1, Fast = 0, OpenTime = "2020-01-01 08:00", OpenDepName = "内科", OpenName = "张医生",
                ConfirmDepName = "内科", ConfirmName = "李护士", PatientName = "王五", Sex = 1, BirthDate = "1990-01-01", PatientType = 0,
                PatientId = "P0001", IdHspOut = "M0001", IdCard = "", CardType = 1, PatientIdCard = "", PatientPhone = "", BedNo = "",
                Address = "", Diagnosis = "", Remarks = "", InvoiceNo = ""
            };
        }
    }
    class RequestBatchSubmitOrderExample : IExamplesProvider
    {
        public object GetExamples()
        {
            // Each OrderFee line carries its own RelLisId, FeeId, price and sample, while
            // RelApplyId and the patient block are given once for the whole batch.
            return new RequestBatchSubmitOrder
            {
                CenterHspId = 1, ApplyHspId = 2, RelApplyId = "A0001", ExcuteDepId = -1, CollectMethod = 1, Fast = 0, OpenTime = "2020-01-01 08:00",
                OpenDepName = "内科", OpenName = "张医生", ConfirmDepName = "内科", ConfirmName = "李护士", PatientName = "王五", Sex = 1,
                BirthDate = "1990-01-01", PatientType = 0, PatientId = "P0001", IdHspOut = "M0001", IdCard = "", CardType = 1, PatientIdCard = "",
                PatientPhone = "", BedNo = "", Address = "", Diagnosis = "", Remarks = "", InvoiceNo = "",
                OrderDetail = new List<OrderFee> { new OrderFee { FeeId = 1001, FeeName = "", InspPrice = -1, SampleId = 1, RelLisId = "L0001" } }
            };
        }
    }

    /// <summary>
    /// 开单（单医嘱）
    /// </summary>
    public class RequestSubmitOrder : RequestOrderPatient
    {
        /// <summary>关联 LIS 医嘱号</summary>
        public string RelLisId { get; set; }
        public long FeeId { get; set; }
        /// <summary>为空取医嘱名称</summary>
        public string FeeName { get; set; }
        /// <summary>-1 取医嘱价格</summary>
        public decimal InspPrice { get; set; }
        public int SampleId { get; set; }
    }
    /// <summary>
    /// 批量开单
    /// </summary>
    public class RequestBatchSubmitOrder : RequestOrderPatient
    {
        /// <summary>
        /// Lists the items of one batch; every entry shares the single patient and application
        /// block inherited from the base class.
        /// </summary>
        public IList<OrderFee> OrderDetail { get; set; }
    }
    /// <summary>
    /// 开单的病人与申请信息
    /// </summary>
    public class RequestOrderPatient
    {
        public int CenterHspId { get; set; }
        public int ApplyHspId { get; set; }
        /// <summary>关联申请单号</summary>
        public string RelApplyId { get; set; }
        /// <summary>执行科室，-1 取中心默认</summary>
        public int ExcuteDepId { get; set; }
        /// <summary>采集方式 1 中心条码</summary>
        public short CollectMethod { get; set; }
        /// <summary>加急 0 否 1 是</summary>
        public short Fast { get; set; }
        /// <summary>
        /// Times and dates are plain strings, as in the examples' year-month-day hour:minute form;
        /// this class does no parsing or format check.
        /// </summary>
        public string OpenTime { get; set; }
        public string OpenDepName { get; set; }
        public string OpenName { get; set; }
        public string ConfirmDepName { get; set; }
        public string ConfirmName { get; set; }
        public string InvoiceNo { get; set; }
        public string PatientName { get; set; }
        public short Sex { get; set; }
        public string BirthDate { get; set; }
        public short PatientType { get; set; }
        public string PatientId { get; set; }
        public string IdHspOut { get; set; }
        public string IdCard { get; set; }
        public short CardType { get; set; }
        public string PatientIdCard { get; set; }
        public string PatientPhone { get; set; }
        public string BedNo { get; set; }
        public string Address { get; set; }
        public string Diagnosis { get; set; }
        public string Remarks { get; set; }
    }
}
