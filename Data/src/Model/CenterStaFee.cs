/*
 * Link row tying a fee (DictFeeId) to a project (CenterStaId) with a Status code. All four fields
 * start at -1, so an unassigned link is distinct from id 0.
 */
using System;

namespace Data.Model
{
    /// <summary>
    ///     科研项目项目
    ///     Xml对应实体
    /// </summary>
    [Serializable]
    public class CenterStaFee
    {
        #region Default Constructor

        public CenterStaFee()
        {
            Id = -1;
            CenterStaId = -1;
            DictFeeId = -1;
            Status = -1;
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public long CenterStaId { get; set; }

        public long DictFeeId { get; set; }

        public short Status { get; set; }

        #endregion
    }
}
