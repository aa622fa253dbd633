/*
 * Describes one failed sample: its long Barcode, the patient, the applying department, the sample,
 * format and fee names, the Reason, and when and by whom it was cancelled.
 */
using System;


namespace Data.Model
{
    public class SearchSampleFailedDetail
    {
        public SearchSampleFailedDetail()
        {
        }

        public long Barcode
        {
            get;
            set;
        }

        public int PatientType
        {
            get;
            set;
        }

        /// <summary>
        /// ApplyDep is the numeric department code and ApplyDepName is its text. Both are carried
        /// separately, and nothing here keeps them in step.
        /// </summary>
        public int ApplyDep
        {
            get;
            set;
        }

        public string ApplyDepName
        {
            get;
            set;
        }

        public string BedNo
        {
            get;
            set;
        }

        public string Reason
        {
            get;
            set;
        }

        public string SampleName
        {
            get;
            set;
        }

        public string SampleFomartName
        {
            get;
            set;
        }

        public string PatientName
        {
            get;
            set;
        }

        public int PatientSex
        {
            get;
            set;
        }

        /// <summary>
        /// ApplyTime and CancelTime are non-nullable DateTime values, so a missing time reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime ApplyTime
        {
            get;
            set;
        }

        public string FeeName
        {
            get;
            set;
        }

        public DateTime CancelTime
        {
            get;
            set;
        }

        public string CancelUser
        {
            get;
            set;
        }
    }
}
