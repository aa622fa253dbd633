/*
 * Defines the update request for one sample's patient details and the reply for each barcode,
 * which pairs a RelBarcode with a message. The example provider returns an empty list of requests
 * rather than a single object.
 */
using System.Collections.Generic;
using System.Web;

namespace Interface.Example
{
    class RequestUpdateSampleInfoExample : IExamplesProvider
    {
        #region Implementation of IExamplesProvider

        public object GetExamples()
        {
            return new List<RequestUpdateSampleInfo>();
        }

        #endregion
    }

    public class RequestUpdateSampleInfo
    {
        public RequestUpdateSampleInfo()
        {
            // Zero is also the default of a short, so a new instance reads the same either way.
            Age = 0;
        }

        public string RelBarcode { get; set; }
        public string PatientName { get; set; }
        public short Sex { get; set; }
        public string IdCard { get; set; }
        public string IdHspOut { get; set; }
        public short PatientType { get; set; }
        public string BedNo { get; set; }
        public string PatientPhone { get; set; }
        public short CardType { get; set; }
        public string BirthDate { get; set; }
        public string PatientId { get; set; }
        /// <summary>
        /// Both IdCard and PatientIdCard exist, and this type does not link them, so each one keeps
        /// whatever value it is given.
        /// </summary>
        public string PatientIdCard { get; set; }
        public string Diagnosis { get; set; }
        public string Remarks { get; set; }
        public short Age { get; set; }
        public short AgeUnit { get; set; }
    }
    public class ReturnUpdateSampleInfo
    {
        /// <summary>
        /// The parameters have the same names as the properties, so the this. prefix is needed to
        /// assign the properties rather than the parameters.
        /// </summary>
        public ReturnUpdateSampleInfo(string RelBarcode, string Message)
        {
            this.RelBarcode = RelBarcode;
            this.Message = Message;
        }

        public string RelBarcode { get; set; }
        public string Message { get; set; }
    }
}
