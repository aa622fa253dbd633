/*
 * Holds a machine-keyed set of flags and text values. These are a type, a server flag, a property
 * named String, two reserved strings, many Dc-prefixed strings, an Assign flag, twelve QcLevel
 * strings and four Adjust integers. The class is a plain property bag with no logic beyond its
 * constructor.
 */
using System;

namespace Data.Model
{
    public class MachineNewsletter
    {
        /// <summary>
        /// The constructor sets every Int16 and Int32 field to -1 and every string to empty, except
        /// QcLevel1 through QcLevel12. Those twelve stay null, so right after construction they
        /// need a null check while the other strings do not.
        /// </summary>
        public MachineNewsletter()
        {
            this.MachineId = -1;
            this.Type = -1;
            this.FlagServer = -1;
            this.String = "";
            this.Reserved1 = "";
            this.Reserved2 = "";
            this.DcType = -1;
            this.DcSample = "";
            this.DcBarcode = "";
            this.DcSigns = "";
            this.DcResult = "";
            this.DcPictures = "";
            this.DcNote = "";
            this.OutDcPictures = "";
            this.DcLocation = "";
            this.DcShelf = "";
            this.Assign = -1;
            this.DcInspTime = "";
            this.DcSignTime = "";
            this.DcApplyTime = "";
            this.DcCollectTime = "";
            this.AdjustApply = -1;
            this.AdjustCollect = -1;
            this.AdjustSign = -1;
            this.AdjustInsp = -1;
           
        }

        public Int32 MachineId { get; set; }
        public Int16 Type { get; set; }
        public Int16 FlagServer { get; set; }
        public String String { get; set; }
        public String Reserved1 { get; set; }
        public String Reserved2 { get; set; }
        public Int16 DcType { get; set; }
        public String DcSample { get; set; }
        public String DcBarcode { get; set; }
        public String DcSigns { get; set; }
        public String DcResult { get; set; }
        public String DcPictures { get; set; }
        public String DcNote { get; set; }
        public String OutDcPictures { get; set; }
        public String DcLocation { get; set; }
        public String DcShelf { get; set; }
        public Int16 Assign { get; set; }
        /// <summary>
        /// DcInspTime, DcSignTime, DcApplyTime and DcCollectTime are plain strings, so this class
        /// enforces no time format on them.
        /// </summary>
        public String DcInspTime { get; set; }
        public String QcLevel1 { get; set; }
        public String QcLevel2 { get; set; }
        public String QcLevel3 { get; set; }
        public String QcLevel4 { get; set; }
        public String QcLevel5 { get; set; }
        public String QcLevel6 { get; set; }
        public String QcLevel7 { get; set; }
        public String QcLevel8 { get; set; }
        public String QcLevel9 { get; set; }
        public String QcLevel10 { get; set; }
        public String QcLevel11 { get; set; }
        public String QcLevel12 { get; set; }
        public String DcSignTime { get; set; }
        public String DcApplyTime { get; set; }
        public String DcCollectTime { get; set; }
        /// <summary>
        /// The four Adjust values are Int32, while the other flags in this class are Int16.
        /// </summary>
        public Int32 AdjustApply { get; set; }
        public Int32 AdjustCollect { get; set; }
        public Int32 AdjustSign { get; set; }
        public Int32 AdjustInsp { get; set; }
    }
}
