/*
 * Defines the update body for the sample found by Barcode, and an example that changes only
 * patient, doctor and collection fields.
 */
namespace Interface.Example
{
    class RequestUpdateSampleExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestUpdateSample { Barcode = "2001010001", PatientName = "王五", Sex = 1, BirthDate = "1990-01-01", OpenDepName = "内科", OpenName = "张医生", CollectTime = "2020-01-01 08:00" };
        }
    }

    /// <summary>
    /// 更改标本信息（字符串为 null、数字为 -1 的不改）
    /// </summary>
    public class RequestUpdateSample
    {
        /// <summary>
        /// The constructor sets all six numeric fields to -1, so a body that omits them leaves
        /// those fields unchanged rather than writing zeros; the strings keep their null default.
        /// The example's object initializer runs after this constructor. Its Sex = 1 therefore
        /// replaces the -1, while Age stays -1, so the age is worked out from the BirthDate it also
        /// sends.
        /// </summary>
        public RequestUpdateSample()
        {
            Sex = -1; Age = -1; AgeUnit = -1; SampleId = -1; ChargeMethod = -1; NeedApproval = -1;
        }
        public string Barcode { get; set; }
        public string PatientName { get; set; }
        public short Sex { get; set; }
        /// <summary>出生日期，年龄为 -1 时按它算年龄</summary>
        public string BirthDate { get; set; }
        public short Age { get; set; }
        public short AgeUnit { get; set; }
        public string PatientPhone { get; set; }
        public string PatientIdCard { get; set; }
        public string IdHspOut { get; set; }
        public string BedNo { get; set; }
        public string Diagnosis { get; set; }
        public string Remarks { get; set; }
        /// <summary>外部条码</summary>
        public string RelBarcode { get; set; }
        /// <summary>开单科室名称（送检机构的科室）</summary>
        public string OpenDepName { get; set; }
        /// <summary>开单医生</summary>
        public string OpenName { get; set; }
        public int SampleId { get; set; }
        public string CollectTime { get; set; }
        /// <summary>收费方式</summary>
        public short ChargeMethod { get; set; }
        public short NeedApproval { get; set; }
    }
}
