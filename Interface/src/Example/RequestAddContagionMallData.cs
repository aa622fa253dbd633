/*
 * Defines the flat request for adding one contagion record, which holds patient identity, contact
 * and infection answers, transport details and the fee to charge. It also defines a small
 * ApplyGroupInfoData status record. The example provider returns a request built by the
 * parameterless constructor, so every string is null and every numeric field is 0. Yes/no style
 * fields such as IsHot and IsTouch are typed short rather than bool. Times and dates are plain
 * strings, so this type does no parsing or range checking.
 */
using System;
using System.Web;

namespace Interface.Example
{
    class RequestAddContagionMallExample : IExamplesProvider
    {
        #region Implementation of IExamplesProvider

        /// <summary>
        /// Returns an instance with nothing filled in, so a consumer sees null strings and zero
        /// numbers.
        /// </summary>
        public object GetExamples()
        {
            return new RequestAddContagionMallData();
        }

        #endregion
    }

    public class RequestAddContagionMallData
    {
        public RequestAddContagionMallData()
        {
            IsTransport = IsTransport;
        }

        public string RelRegisterId { get; set; }
        public string ApplyHsp { get; set; }
        public int ApplyHspId { get; set; }
        public int ContagionId { get; set; }
        public short Type { get; set; }
        public short IsStudent { get; set; }
        public string Job { get; set; }
        public string JobAddress { get; set; }
        public short IsHot { get; set; }
        public string Symptoms { get; set; }
        public short IsLive { get; set; }
        /// <summary>
        /// Area is a long id, while ApplyHspId and ContagionId are int.
        /// </summary>
        public long Area { get; set; }
        /// <summary>
        /// Kept as a string, so its format is whatever the caller sends, and the same holds for the
        /// other time and date fields below.
        /// </summary>
        public string LeaveTime { get; set; }
        public short IsTouch { get; set; }
        public string TouchSource { get; set; }
        public string TouchTime { get; set; }
        public string TouchSymptoms { get; set; }
        public short IsInfection { get; set; }
        public string InfectionSource { get; set; }
        public string InfectionTime { get; set; }
        public short IsInfectionCollect { get; set; }
        public string Result { get; set; }
        public string HometownAddress { get; set; }
        public string PatientName { get; set; }
        public short Sex { get; set; }
        public string PatientIdCard { get; set; }
        public string Address { get; set; }
        public string PatientPhone { get; set; }
        public string BirthDate { get; set; }
        public string ReserTime { get; set; }
        public short PatientType { get; set; }
        public string EscortBedNo { get; set; }
        public int SampleType { get; set; }
        public int Nation { get; set; }
        public short IsTransport { get; set; }
        public string TransportTime { get; set; }
        public string TransportType { get; set; }
        public string TransportAddress { get; set; }
        public string FeeSName { get; set; }
        public long FeeId { get; set; }
        public short IdCardType { get; set; }
    }

    /// <summary>
    /// Separate result shape, in which ReportBarcodeId is a string while ApplyGroupId is numeric.
    /// </summary>
    public class ApplyGroupInfoData
    {
        public long ApplyGroupId { get; set; }
        public short Status { get; set; }
        public string ReportBarcodeId { get; set; }
    }
}
