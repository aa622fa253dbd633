/*
 * Link row attaching a file (FileCode) to a barcode (BarcodeId) with a Status code, plus a row
 * returning a file's id, name, Location and BarcodeId.
 */
using System;

namespace Data.Model
{
    /// <summary>
    ///     文件关联条码
    /// </summary>
    [Serializable]
    public class DomFileBarcode
    {
        #region Default Constructor

        /// <summary>
        /// Sets the ids and Status to -1 but not CreateTime, which stays DateTime.MinValue until
        /// assigned.
        /// </summary>
        public DomFileBarcode()
        {
            Id = -1;
            FileCode = -1;
            BarcodeId = -1;
            Status = -1;
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public long FileCode { get; set; }

        public long BarcodeId { get; set; }

        public short Status { get; set; }
        // 生成时间
        public DateTime CreateTime { get; set; }

        #endregion
    }

    public class GetFileBarcodeInfoByBarcodeId
    {
        public long FileId { get; set; }

        public string FileName { get; set; }

        public long BarcodeId { get; set; }

        public string Location { get; set; }
    }
}
