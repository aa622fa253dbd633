/*
 * Describes one batch update: a BatchBarcode and an ApplyFeeId together with a list of patient
 * records, one per sample. Unlike the other request shapes here, its constructor fills DeliverTime
 * and DeliverName, so even the example object carries them.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace Interface.Example
{
    class RequestUpdateSampleByMixExample : IExamplesProvider
    {
        #region Implementation of IExamplesProvider

        public object GetExamples()
        {
            return new RequestUpdateSampleByMix();
        }

        #endregion
    }

    public class RequestUpdateSampleByMix
    {
        public RequestUpdateSampleByMix()
        {
            // Uses the local clock at minute precision with a 24-hour hour, so 2:05 pm renders as
            // 14:05 after the date and seconds are dropped. A caller that sets DeliverTime after
            // construction replaces this value.
            DeliverTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            DeliverName = "auto";
        }

        public string BatchBarcode { get; set; }
        public long ApplyFeeId { get; set; }
        public string OpenDepName { get; set; }
        public long RecordId { get; set; }
        public IList<UpdateSampleMixInfoData> SampleInfo { get; set; }
        public string DeliverTime { get; set; }
        public string DeliverName { get; set; }
    }

    public class UpdateSampleMixInfoData
    {
        public string RelBarcode { get; set; }
        public string PatientIdCard { get; set; }
        public string PatientName { get; set; }
        public string PatientPhone { get; set; }
        public string CollectTime { get; set; }
        public short Sex { get; set; }
        public short Age { get; set; }
        public short AgeUnit { get; set; }
        public string IdHspOut { get; set; }
        /// <summary>
        /// Typed short here, while CenterBarcodeGroupInfo carries ChargeMethod as a string.
        /// </summary>
        public short ChargeMethod { get; set; }
    }
}
