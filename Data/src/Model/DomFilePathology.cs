/*
 * Link row attaching a file (FileCode) to a report barcode id with Status and Type codes, plus a
 * row returning a file's id, name and Location.
 */
using System;

namespace Data.Model
{
    /// <summary>
    ///     文件关联病理报告
    /// </summary>
    [Serializable]
    public class DomFilePathology
    {
        #region Default Constructor

        /// <summary>
        /// Sets the ids, Status and Type to -1 but not CreateTime, which stays DateTime.MinValue
        /// until assigned.
        /// </summary>
        public DomFilePathology()
        {
            Id = -1;
            FileCode = -1;
            ReportBarcodeId = -1;
            Status = -1;
            Type = -1;
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public long FileCode { get; set; }

        public long ReportBarcodeId { get; set; }

        public short Status { get; set; }
        // 生成时间
        public DateTime CreateTime { get; set; }

        public short Type { get; set; }

        #endregion
    }

    public class GetDomFilePathologyAllInfo
    {
        public long FileId { get; set; }

        public string FileName { get; set; }

        public string Location { get; set; }
    }
}
