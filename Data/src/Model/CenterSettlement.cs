/*
 * Settlement data. CenterSettlement is one stored settlement batch with its amount, PayType,
 * creator, relation fields, area and hospital. The other three classes are query rows: one lists
 * batches, one lists the register lines in them, and one gives per-hospital totals. Only
 * CenterSettlement has a constructor; the rows start at 0 and null.
 */
using System;

namespace Data.Model
{
    /// <summary>
    ///     CenterSettlement
    ///     Xml对应实体
    /// </summary>
    [Serializable]
    public class CenterSettlement
    {
        #region Default Constructor

        public CenterSettlement()
        {
            Id = -1;
            BatchNo = "";
            // Amount starts at -1m, like the ids, so an amount never filled in is not mistaken for
            // a zero settlement.
            Amount = decimal.MinusOne;
            PayType = -1;
            CreateId = -1;
            CreateName = "";
            CreateDepId = -1;
            RelationNo = "";
            RelationId = -1;
            AreaId = -1;
            // CreateTime is not set here, so it stays DateTime.MinValue until assigned.
            HspId = -1;
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public string BatchNo { get; set; }

        public decimal Amount { get; set; }

        public short PayType { get; set; }

        public DateTime CreateTime { get; set; }

        public long CreateId { get; set; }

        public string CreateName { get; set; }

        public int CreateDepId { get; set; }

        // 关联的育种中心送检单号
        public string RelationNo { get; set; }

        // 关联的育种中心送检医生id
        public long RelationId { get; set; }

        // 区域
        public long AreaId { get; set; }
        // 医院
        public int HspId { get; set; }

        #endregion
    }

    public class SearchSettlementInfo
    {
        public string BatchNo { get; set; }

        public decimal Amount { get; set; }

        public DateTime CreateTime { get; set; }

        public string CreateName { get; set; }

        public string HspName { get; set; }

        public string AreaName { get; set; }

        public short PayType { get; set; }

        public long Id { get; set; }

    }

    /// <summary>
    /// Per-register row with hospital, patient, fee and time fields. Price and DisPrice are
    /// separate decimals, and nothing in this class derives one from the other.
    /// </summary>
    public class SearchSettlementRegisterInfo
    {
        public int ApplyHspId { get; set; }

        public string ApplyHspName { get; set; }

        public string Barcode { get; set; }

        public long RegisterId { get; set; }

        public string PatientName { get; set; }

        public short Sex { get; set; }

        public short AgeUnit { get; set; }

        public short Age { get; set; }

        public string ApplyDepName { get; set; }

        public string ApplyDoc { get; set; }

        public string BedNo { get; set; }

        public decimal Price { get; set; }

        public decimal DisPrice { get; set; }

        public DateTime RegisterTime { get; set; }

        public string AreaName { get; set; }

        public long AreaId { get; set; }

        public string IdHspOut { get; set; }

        public short ChargeMethod { get; set; }

        public string FeeName { get; set; }

        public DateTime CollectTime { get; set; }

        public DateTime SignTime { get; set; }

        public string DealersName { get; set; }

        public short FlagSettle { get; set; }
    }

    /// <summary>
    /// Totals per applying hospital. AllSum, SettleSum and NoSettleSum are each filled as given,
    /// and nothing here checks that the last two add up to the first.
    /// </summary>
    public class GetSumSettlementRegisterInfo
    {
        public int ApplyHsp { get; set; }

        public string DealersName { get; set; }

        public string HspName { get; set; }

        public decimal AllSum { get; set; }

        public decimal SettleSum { get; set; }

        public decimal NoSettleSum { get; set; }

    }
}
