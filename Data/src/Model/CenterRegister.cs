/*
 * Plain data classes for one submission register entry and for the rows that queries about such
 * entries return. CenterRegister holds the stored fields and sets each one to a placeholder in its
 * constructor. The other classes have no constructor, so their numbers start at 0 and their
 * strings at null until something assigns them. None of the classes holds logic or shared state.
 * They relate only through common field names such as Id, BarcodeId, RelBarcode, HspId and
 * DealersId.
 */
using System;

namespace Data.Model
{
    /// <summary>
    ///     心电送检登记表
    ///     Xml对应实体
    /// </summary>
    [Serializable]
    public class CenterRegister
    {
        #region Default Constructor

        /// <summary>
        /// Sets every numeric field to -1 and every string to empty. A new entry therefore has no
        /// null strings, and an id or flag that was never assigned reads -1 rather than the 0 the
        /// language would give it.
        /// </summary>
        public CenterRegister()
        {
            Id = -1;
            BarcodeId = -1;
            RelBarcode = "";
            HspId = -1;
            CenterHspId = -1;
            // A DateTime cannot take the -1 placeholder, so CreateTime gets a fixed parsed
            // timestamp instead. Code that tests for an unset time must compare against that
            // value, not DateTime.MinValue.
            CreateTime = DateTime.Parse("2000-01-01 23:59:59.000");
            CreateId = -1;
            CreateName = "";
            ApplyId = -1;
            Status = -1;
            DiseasesId = -1;
            ApplyDep = -1;
            ApplyDoc = "";
            ApplyDocId = -1;
            DepId = -1;
            ChargeMethod = -1;
            RecordId = -1;
            NeedApproval = -1;
            BarcodeGroupId = -1;
            // -1 lies outside the two values the PreGenerate comment lists (0 and 1), so a new
            // entry is neither until the flag is set.
            PreGenerate = -1;
            DealersId = -1;
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public long BarcodeId { get; set; }

        public string RelBarcode { get; set; }

        public int HspId { get; set; }

        public int CenterHspId { get; set; }

        public DateTime CreateTime { get; set; }

        public long CreateId { get; set; }

        public string CreateName { get; set; }

        public long ApplyId { get; set; }

        public short Status { get; set; }

        public int DiseasesId { get; set; }

        public int ApplyDep { get; set; }

        public string ApplyDoc { get; set; }

        public long ApplyDocId { get; set; }

        public int DepId { get; set; }

        public short ChargeMethod { get; set; }

        public long RecordId { get; set; }

        public short NeedApproval { get; set; }

        public long BarcodeGroupId { get; set; }

        // 是否提前生成项目 0.没有提前生成项目  1：提前生成
        public short PreGenerate { get; set; }

        public long DealersId { get; set; }

        #endregion
    }

    /// <summary>
    /// Result row for the fees tied to one register entry. InspPrice and DisPrice are kept as
    /// separate decimals, and Count is a short, so one row can hold at most 32767.
    /// </summary>
    public class GetInspFeeByRegisterId
    {
        public long Id { get; set; }

        public long FeeId { get; set; }

        public string FeeName { get; set; }

        public decimal InspPrice { get; set; }

        public decimal DisPrice { get; set; }

        public long OpenerLogId { get; set; }

        public short Count { get; set; }

        public long ApplyPriceId { get; set; }
    }

    /// <summary>
    /// Flat list row that places register fields beside patient, fee, hospital and dealer text.
    /// AgeDisplay is a string kept alongside the numeric Age and AgeUnit.
    /// </summary>
    public class GetCenterRegisterList
    {
        public long Id { get; set; }

        public string Barcode { get; set; }

        public string RelBarcode { get; set; }

        public string ApplyDepName { get; set; }

        public int ApplyDep { get; set; }

        public long ApplyDocId { get; set; }

        public string ApplyDocName { get; set; }

        public DateTime CreateTime { get; set; }

        public string CreateName { get; set; }

        public short Status { get; set; }

        public short Sex { get; set; }

        public short Age { get; set; }

        public short AgeUnit { get; set; }

        public string PatientName { get; set; }

        public string Diagnosis { get; set; }

        public string History { get; set; }

        public string Remarks { get; set; }

        public string IdHspOut { get; set; }

        public short PatientType { get; set; }

        public string PatientPhone { get; set; }

        public string FeeName { get; set; }

        public short FeeStatus { get; set; }

        public short Type { get; set; }

        public short PrintFlag { get; set; }

        public short PaymentStatus { get; set; }

        public string ApplyHspName { get; set; }

        public string DealersName { get; set; }

        public string LogisticsNumber { get; set; }

        public string AgeDisplay { get; set; }
    }

    /// <summary>
    /// Narrow row with a barcode, its RelBarcode, remarks and the two hospital ids, plus the dealer
    /// id.
    /// </summary>
    public class GetCenterRegisterBarcode
    {
        public string Barcode { get; set; }

        public string RelBarcode { get; set; }

        public string Remarks { get; set; }

        public int HspId { get; set; }

        public int CenterHspId { get; set; }
        // 送检医生id
        public int DealersId { get; set; }
    }

    /// <summary>
    /// Row for a lookup by identity card, carrying the register Id, its BarcodeId, ReserTime,
    /// FeeStatus and the linked ReportBarcodeId.
    /// </summary>
    public class GetCenterRegisterInfoByIdCard
    {
        public long Id { get; set; }

        public DateTime ReserTime { get; set; }

        public short FeeStatus { get; set; }

        public long BarcodeId { get; set; }

        public string PatientName { get; set; }
         // 关联项目id
        public long ReportBarcodeId { get; set; }

    }

    /// <summary>
    /// Row that carries fee, sample, patient and ordering-staff text for one barcode. CollectTime
    /// stays DateTime.MinValue until assigned.
    /// </summary>
    public class GetTempRegister
    {
        public string FeeName { get; set; }

        public string SampleName { get; set; }

        public string PatientName { get; set; }

        public short Sex { get; set; }

        public string IdHspOut { get; set; }

        public string BedNo { get; set; }

        public string PatientPhone { get; set; }

        public string PatientIdCard { get; set; }

        public DateTime CollectTime { get; set; }

        public string OpenName { get; set; }

        public string OpenDepName { get; set; }

        public string ChargeMethodName { get; set; }

        public short Age { get; set; }

        public short AgeUnit { get; set; }

        public string Barcode { get; set; }
    }

    /// <summary>
    /// The two keys returned for a barcode: the register id and the barcode id.
    /// </summary>
    public class GetKeyByBarcode
    {
        public long RegisterId { get; set; }

        public long BarcodeId { get; set; }
    }

    /// <summary>
    /// Display fields for one report barcode, including the hospital and dealer names.
    /// </summary>
    public class GetKeyByReportBarcodeId
    {
        public string Barcode { get; set; }

        public short Age { get; set; }

        public short AgeUnit { get; set; }

        public string PatientName { get; set; }

        public string RelBarcode { get; set; }
        public string HspName { get; set; }
        public string DealersName { get; set; }
    }
}
