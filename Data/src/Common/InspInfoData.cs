/*
 * Data holders for an inspection request and the fee lines attached to it. InspInfoData carries
 * patient details plus a FeeInfo list of FeeInfoData items, and neither class validates or
 * computes anything. FeeInfo stays null until a caller assigns a list.
 */
using System.Collections.Generic;

namespace Data.Common
{
    public class FeeInfoData
    {
        public short ShareSingle { get; set; }
        public long ShareId { get; set; }
        public long FeeId { get; set; }
        public int DepId { get; set; }
        public long ApplyDocId { get; set; }
        public string ApplyDocName { get; set; }
        public int SampleId { get; set; }
        public int SampleFomartId { get; set; }
        
    }

    public class InspInfoData
    {
        /// <summary>
        /// Sex, PatientType and DiseasesId start at -1 rather than the default 0, so a field a
        /// caller never set reads as -1.
        /// </summary>
        public InspInfoData()
        {
            Sex = -1;
            PatientType = -1;
            DiseasesId = -1;
        }

        public string RelBarcode { get; set; }
        public IList<FeeInfoData> FeeInfo { get; set; }
        public string PatientPhone { get; set; }
        public string PatientName { get; set; }
        public short Sex { get; set; }
        public string Diagnosis { get; set; }
        public string History { get; set; }
        public string Remarks { get; set; }
        public string IdHspOut { get; set; }
        public short PatientType { get; set; }
        public string BedNo { get; set; }

        public string BirthDate { get; set; }
        public string PatientIdCard { get; set; }
        public int DiseasesId { get; set; }


        /// <summary>
        /// 检验时间
        /// </summary>
        public string CollectTime { get; set; }
        
    }
}
