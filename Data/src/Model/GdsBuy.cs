/*
 * Purchase data for goods. GdsBuy is the full purchase record: goods, factory, size, price, unit
 * and quantity, then the confirm, audit and create steps, each with a date, a name or an id, plus
 * department, BuyersId and GdsBuyersId links, and batch and validity fields. Its constructor fills
 * every property, with -1 for numbers, empty for strings and one fixed placeholder timestamp for
 * all five dates. GetInfoByGdsBasisStatus, GetGdsBuySimpleInfo and NeedSynchGdsBuyInfo are
 * projections without constructors that add display names and carry extra values such as
 * CurrentNumber or DetailId.
 */
using System;

namespace Data.Model
{
    public class GdsBuy
    {
        public GdsBuy()
        {
            Id = -1L;
            GdsBasisId = -1;
            Factory = -1;
            Size = -1;
            Note = "";
            // Price is a decimal, so -1 becomes -1m through implicit conversion.
            Price = -1;
            Unit = -1;
            // Number and ConfirmNumber are decimals, so quantities may be fractional; both start
            // at -1.
            Number = -1;
            ConfirmName = "";
            ConfirmId = -1L;
            AuditName = "";
            AuditId = -1L;
            Status = -1;
            CreateId = -1L;
            ApplyDepId = -1;
            DepId = -1;
            // All five dates parse the same literal independently on each construction, using the
            // current culture and giving Unspecified kind.
            LatestDate = DateTime.Parse("2000-01-01 23:59:59.000");
            ConfirmDate = DateTime.Parse("2000-01-01 23:59:59.000");
            AuditDate = DateTime.Parse("2000-01-01 23:59:59.000");
            CreateTime = DateTime.Parse("2000-01-01 23:59:59.000");
            ValidityDay = DateTime.Parse("2000-01-01 23:59:59.000");
            ConfirmNumber = -1;
            BuyersId = -1L;
            ProfId = -1;
            GdsBuyersId = -1L;
            BatchNumber = "";
            FactoryBarcode = "";
        }

        public long Id { get; set; }

        public int GdsBasisId { get; set; }

        public int Factory { get; set; }

        public int Size { get; set; }

        public string Note { get; set; }

        public decimal Price { get; set; }

        public short Unit { get; set; }

        public decimal Number { get; set; }

        public DateTime ConfirmDate { get; set; }

        public string ConfirmName { get; set; }

        public long ConfirmId { get; set; }

        public DateTime AuditDate { get; set; }

        public string AuditName { get; set; }

        public long AuditId { get; set; }

        public short Status { get; set; }

        public DateTime CreateTime { get; set; }

        public long CreateId { get; set; }

        public DateTime LatestDate { get; set; }

        public int ApplyDepId { get; set; }

        public int DepId { get; set; }

        /// <summary>
        /// ConfirmNumber sits beside Number as a separate decimal, so the two quantities can differ
        /// on one record.
        /// </summary>
        public decimal ConfirmNumber { get; set; }

        public long BuyersId { get; set; }

        public int ProfId { get; set; }

        public long GdsBuyersId { get; set; }

        public string BatchNumber { get; set; }

        public string FactoryBarcode { get; set; }

        /// <summary>
        /// ValidityDay is a DateTime despite its name, and it starts at the same placeholder as the
        /// other dates.
        /// </summary>
        public DateTime ValidityDay { get; set; }
    }

    /// <summary>
    /// No constructor; fields left unassigned read as null strings, 0 numbers and
    /// DateTime.MinValue.
    /// </summary>
    public class GetInfoByGdsBasisStatus
    {
        public long Id { get; set; }

        public int GdsBasisId { get; set; }

        public string GdsBasisName { get; set; }

        public int Factory { get; set; }

        public string FactoryName { get; set; }

        /// <summary>
        /// SizeName is text here, where GdsBuy holds Size as an int.
        /// </summary>
        public string SizeName { get; set; }

        public string Note { get; set; }

        public decimal Price { get; set; }

        public short Unit { get; set; }

        public decimal Number { get; set; }

        public DateTime ConfirmDate { get; set; }

        public string ConfirmName { get; set; }

        public long ConfirmId { get; set; }

        public DateTime AuditDate { get; set; }

        public string AuditName { get; set; }

        public long AuditId { get; set; }

        public short Status { get; set; }

        public DateTime CreateTime { get; set; }

        public long CreateId { get; set; }

        public DateTime LatestDate { get; set; }

        public int ApplyDepId { get; set; }

        public int DepId { get; set; }

        public string ApplyDepName { get; set; }

        public decimal ConfirmNumber { get; set; }

        public long BuyersId { get; set; }

        public string ProfName { get; set; }

        public int ProfId { get; set; }

        public long GdsBuyersId { get; set; }

        /// <summary>
        /// CurrentNumber has no counterpart on GdsBuy.
        /// </summary>
        public decimal CurrentNumber { get; set; }
    }

    public class GetGdsBuySimpleInfo
    {
        public long Id { get; set; }

        public string GdsBasisName { get; set; }

        public int Factory { get; set; }

        public string FactoryName { get; set; }

        public string SizeName { get; set; }

        public decimal Price { get; set; }

        public short Unit { get; set; }

        public decimal Number { get; set; }

        public DateTime ConfirmDate { get; set; }

        public string ConfirmName { get; set; }

        public DateTime CreateTime { get; set; }

        public string ApplyDepName { get; set; }

        public DateTime AuditDate { get; set; }

        public string AuditName { get; set; }

        public short Status { get; set; }

        /// <summary>
        /// DetailId is a long, the same type as GdsBuyDetail.Id.
        /// </summary>
        public long DetailId { get; set; }

        public string BatchNumber { get; set; }

        public string FactoryBarcode { get; set; }
    }

    /// <summary>
    /// Unit, Size and Factory are strings here rather than the numeric codes GdsBuy uses, and the
    /// id field is named BuyId rather than Id.
    /// </summary>
    public class NeedSynchGdsBuyInfo
    {
        public long BuyId { get; set; }

        public long CreateId { get; set; }

        public DateTime CreateTime { get; set; }

        public int CreateDepId { get; set; }

        public DateTime AuditDate { get; set; }

        public long AuditId { get; set; }

        /// <summary>
        /// Level is a short that GdsBuy does not have.
        /// </summary>
        public short Level { get; set; }

        public DateTime LatestDate { get; set; }

        public decimal Number { get; set; }

        public string Note { get; set; }

        public long GdsBuyersId { get; set; }

        public string BuyersName { get; set; }

        public string GdsName { get; set; }

        public string Unit { get; set; }

        public string Size { get; set; }

        public string Factory { get; set; }

        public decimal Price { get; set; }
    }
}
