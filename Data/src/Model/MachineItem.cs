/*
 * Holds one item's setup on a machine: alias, price, adjustment, accuracy, print and status flags,
 * codes, unit, expression, scope and default settings, formula, dilution and method. The
 * constructor gives every numeric field a start value of -1 and sets Formula to an empty string.
 */
using System;

namespace Data.Model
{
    public class MachineItem
    {
        /// <summary>
        /// Construction never sets a numeric field to 0, so any 0 was assigned later. ItemAlias,
        /// WbCode, PyCode, Unit, Expression, EngName, Description and Default are left null, unlike
        /// Formula.
        /// </summary>
        public MachineItem()
        {
            this.Id = -1;
            this.MachineId = -1;
            this.ItemId = -1;
            this.ItemPrice = -1;
            this.AdjustNumber = -1;
            this.Accuracy = -1;
            this.IsPrint = -1;
            this.Status = -1;
            this.DuplexFlag = -1;
            this.Type = -1;
            this.ScopeType = -1;
            this.DefaultType = -1;
            this.Formula = "";
            this.FormulaType = -1;
            this.Dilution = -1;
            this.MethodId = -1;
        }

        public Int64 Id { get; set; }
        public Int32 MachineId { get; set; }
        /// <summary>
        /// ItemId is Int32 here, while MachineItemList and SearchMachineItemList use Int64, so
        /// copying from them needs an explicit cast.
        /// </summary>
        public Int32 ItemId { get; set; }
        public String ItemAlias { get; set; }
        public Decimal ItemPrice { get; set; }
        public Decimal AdjustNumber { get; set; }
        public Int16 Accuracy { get; set; }
        public Int16 IsPrint { get; set; }
        public Int16 Status { get; set; }
        public Int16 DuplexFlag { get; set; }
        public String WbCode { get; set; }
        public String PyCode { get; set; }
        public String Unit { get; set; }
        public String Expression { get; set; }
        public Int32 ScopeType { get; set; }
        public Int32 Type { get; set; }
        public String EngName { get; set; }
        public String Description { get; set; }
        public String Default { get; set; }
        public Int16 DefaultType { get; set; }
        public String Formula { get; set; }
        public Int16 FormulaType { get; set; }
        public Int32 Dilution { get; set; }
        public Int32 MethodId { get; set; }
    }
}
