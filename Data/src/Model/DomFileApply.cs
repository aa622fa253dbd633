/*
 * Link row attaching a file (FileCode) to an application (ApplyId) with a Status code, plus a row
 * returning a file's id, name and Location.
 */
using System;

namespace Data.Model
{
    /// <summary>
    ///     文件关联申请单
    /// </summary>
    [Serializable]
    public class DomFileApply
    {
        #region Default Constructor

        /// <summary>
        /// Sets the ids and Status to -1 but not CreateTime, which stays DateTime.MinValue until
        /// assigned.
        /// </summary>
        public DomFileApply()
        {
            Id = -1;
            FileCode = -1;
            ApplyId = -1;
            Status = -1;
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public long FileCode { get; set; }

        public long ApplyId { get; set; }

        public short Status { get; set; }
        // 生成时间
        public DateTime CreateTime { get; set; }

        #endregion
    }

    public class GetDomFileApplyAllInfo
    {
        public long FileId { get; set; }

        public string FileName { get; set; }

        public string Location { get; set; }
    }
}
