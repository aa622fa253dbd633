/*
 * GdsBasis is a basic goods entry with names, a type, a unit, a status and naming codes, and its
 * constructor gives numbers -1 and strings empty. The three Get classes are projections without
 * constructors. Each repeats those fields and adds Approval; GetGdsBasisInfo also carries ProfName
 * and ProfId, and GetGdsBasisTypeInfo carries TypeName.
 */
using System;

namespace Data.Model
{
    public class GdsBasis
    {
        public GdsBasis()
        {
            Id = -1;
            Name = "";
            EngName = "";
            ShortName = "";
            Type = -1;
            Note = "";
            Status = -1;
            PyName = "";
            WbCode = "";
            Unit = -1;
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public string EngName { get; set; }

        public string ShortName { get; set; }

        public short Type { get; set; }

        public string Note { get; set; }

        public short Status { get; set; }

        public string PyName { get; set; }

        public string WbCode { get; set; }

        public short Unit { get; set; }
    }

    /// <summary>
    /// No constructor, so its strings start null and its numbers start at 0 until assigned.
    /// </summary>
    public class GetGdsBasisInfo
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string EngName { get; set; }

        public string ShortName { get; set; }

        public short Type { get; set; }

        /// <summary>
        /// Approval is not a field of GdsBasis; GdsBuyers carries it as a string too.
        /// </summary>
        public string Approval { get; set; }

        public string Note { get; set; }

        public short Status { get; set; }

        public string PyName { get; set; }

        public string WbCode { get; set; }

        public short Unit { get; set; }

        public string ProfName { get; set; }

        public int ProfId { get; set; }
    }

    /// <summary>
    /// Same fields as GetGdsBasisInfo, without ProfName and ProfId.
    /// </summary>
    public class GetGdsBasisSimpleInfo
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string EngName { get; set; }

        public string ShortName { get; set; }

        public short Type { get; set; }

        public string Approval { get; set; }

        public string Note { get; set; }

        public short Status { get; set; }

        public string PyName { get; set; }

        public string WbCode { get; set; }

        public short Unit { get; set; }
    }

    public class GetGdsBasisTypeInfo
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string EngName { get; set; }

        public string ShortName { get; set; }

        public short Type { get; set; }

        public string Approval { get; set; }

        public string Note { get; set; }

        public short Status { get; set; }

        public string PyName { get; set; }

        public string WbCode { get; set; }

        public short Unit { get; set; }

        /// <summary>
        /// TypeName is a string beside the numeric Type, so both the short code and a text form can
        /// travel together.
        /// </summary>
        public string TypeName { get; set; }
    }
}
