/*
 * Declares the same eight members as SearchInspCollectLog with matching types and no constructor,
 * so every member starts at its default.
 */
using System;

namespace Data.Model
{
    public partial class SearchReportBarcode
    {
        public long Id { get; set; }

        public string OperName { get; set; }

        public long OperId { get; set; }

        public DateTime CreateTime { get; set; }

        public string Content { get; set; }

        public string Type { get; set; }

        public string DepName { get; set; }

        public long BarcodeId { get; set; }

    }
}
