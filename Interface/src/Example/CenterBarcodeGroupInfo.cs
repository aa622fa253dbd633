/*
 * Plain data shapes that nest three levels: a barcode group holds a list of barcodes, and each
 * barcode holds a list of fee lines with two prices. None of the classes has logic or a
 * constructor, so both lists stay null until a caller assigns them.
 */
using System.Collections.Generic;
using System.Web;

namespace Interface.Example
{
    public class CenterBarcodeGroupInfo
    {
        public IList<CenterBarcodeInfo> BarcodeInfo { get; set; }
        public long CenterBarcodeGroupId { get; set; }
        public string ChargeMethod { get; set; }
        public short NeedApproval { get; set; }
        public short EditStatus { get; set; }
        /// <summary>
        /// FlagPatient	short	病例类型 1：住院 2：门诊 3：体检
        /// </summary>
        public short FlagPatient { get; set; }
    }

    public class CenterBarcodeInfo
    {
        public string SampleName { get; set; }
        public int SampleId { get; set; }
        public string Barcode { get; set; }
        public long CenterBarcodeId { get; set; }
        /// <summary>
        /// Null until assigned, so code that reads a barcode should check it before iterating.
        /// </summary>
        public IList<CenterBarcodeFeeInfo> BarcodeFeeInfo { get; set; }
    }

    public class CenterBarcodeFeeInfo
    {
        public string FeeName { get; set; }
        public decimal InspPrice { get; set; }
        public decimal DisPrice { get; set; }
    }
}
