/*
 * Link row joining one register entry (RegisterId) to one settlement (CenterSettlementId) with a
 * Status code. The constructor starts all four fields at -1, so an unfilled link is distinct from
 * id 0.
 */
using System;

namespace Data.Model
{
    /// <summary>
    ///     心电送检登记表关联
    ///     Xml对应实体
    /// </summary>
    [Serializable]
    public class CenterSettlementRegister
    {
        #region Default Constructor

        public CenterSettlementRegister()
        {
            Id = -1;
            RegisterId = -1;
            CenterSettlementId = -1;
            Status = -1;
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public long RegisterId { get; set; }

        public long CenterSettlementId { get; set; }

        public short Status { get; set; }

        #endregion
    }
}
