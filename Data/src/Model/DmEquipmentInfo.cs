/*
 * Plain data holder for one equipment record: identity, purchase and contact details, price and
 * depreciation settings, and the operator who created it. The constructor fills every property, so
 * none starts null or at its type default: numbers get -1, strings get empty, and both dates get
 * the same fixed placeholder timestamp.
 */
using System;

namespace Data.Model
{
    public class DmEquipmentInfo
    {
        public DmEquipmentInfo()
        {
            Id = -1L;
            Number = "";
            Name = "";
            ProfId = -1;
            Status = -1;
            // DateTime.Parse reads the literal with the current culture's rules and returns a
            // value of Unspecified kind; the literal is parsed again on every construction.
            PurchasingDate = DateTime.Parse("2000-01-01 23:59:59.000");
            Manufacturer = "";
            Agent = "";
            Contacts = "";
            Address = "";
            Telephone = "";
            Email = "";
            AdminUserId = -1L;
            ServiceLife = -1;
            DepArtment = -1;
            Instructions = "";
            // The int -1 converts implicitly to decimal, giving -1m.
            Price = -1;
            DepreciationType = -1;
            Rate = -1;
            Note = "";
            CreateTime = DateTime.Parse("2000-01-01 23:59:59.000");
            OperaId = -1L;
            OperaName = "";
            OperaDepId = -1;
            HspId = -1;
            FileDescription = "";
            Type = "";
            Fax = "";
        }

        public long Id { get; set; }

        public string Number { get; set; }

        public string Name { get; set; }

        public int ProfId { get; set; }

        public short Status { get; set; }

        public DateTime PurchasingDate { get; set; }

        public string Manufacturer { get; set; }

        public string Agent { get; set; }

        public string Contacts { get; set; }

        public string Address { get; set; }

        public string Telephone { get; set; }

        public string Email { get; set; }

        public long AdminUserId { get; set; }

        public int ServiceLife { get; set; }

        public int DepArtment { get; set; }

        public string Instructions { get; set; }

        /// <summary>
        /// Price is a decimal, so amounts keep exact decimal fractions without binary rounding.
        /// </summary>
        public decimal Price { get; set; }

        public short DepreciationType { get; set; }

        public int Rate { get; set; }

        public string Note { get; set; }

        public DateTime CreateTime { get; set; }

        public long OperaId { get; set; }

        public string OperaName { get; set; }

        public int OperaDepId { get; set; }

        public int HspId { get; set; }

        public string FileDescription { get; set; }

        public string Type { get; set; }

        public string Fax { get; set; }
    }
}
