/*
 * DomRecord holds a document's audit and creation details, department, folder, file code, naming
 * codes, version, type and location, and DomRecordInfo carries the same fields plus FolderName.
 * Only DomRecord has a constructor, and it sets every property: ids and codes to -1, strings to
 * empty, and both dates to one fixed placeholder timestamp. A DomRecordInfo instead starts with
 * null strings, zero numbers and DateTime.MinValue dates.
 */
using System;

namespace Data.Model
{
    public class DomRecord
    {
        public DomRecord()
        {
            Id = -1L;
            // Parsed with the current culture's rules on each construction, giving a DateTime of
            // Unspecified kind.
            AuditDate = DateTime.Parse("2000-01-01 23:59:59.000");
            AuditName = "";
            AuditId = -1L;
            Status = -1;
            CreateTime = DateTime.Parse("2000-01-01 23:59:59.000");
            CreateName = "";
            CreateId = -1L;
            DepId = -1;
            FileCode = -1L;
            FolderId = -1;
            Name = "";
            PyName = "";
            WbCode = "";
            Note = "";
            Version = "";
            Type = -1;
            Location = "";
        }

        public long Id { get; set; }

        public DateTime AuditDate { get; set; }

        public string AuditName { get; set; }

        public long AuditId { get; set; }

        public short Status { get; set; }

        public DateTime CreateTime { get; set; }

        public string CreateName { get; set; }

        public long CreateId { get; set; }

        public int DepId { get; set; }

        /// <summary>
        /// FileCode, as on DomFile and DomFileUser, is a long id kept apart from Id.
        /// </summary>
        public long FileCode { get; set; }

        public int FolderId { get; set; }

        public string Name { get; set; }

        public string PyName { get; set; }

        public string WbCode { get; set; }

        public string Note { get; set; }

        public string Version { get; set; }

        public short Type { get; set; }

        public string Location { get; set; }
    }

    public class DomRecordInfo
    {
        public long Id { get; set; }

        public DateTime AuditDate { get; set; }

        public string AuditName { get; set; }

        public long AuditId { get; set; }

        public short Status { get; set; }

        public DateTime CreateTime { get; set; }

        public string CreateName { get; set; }

        public long CreateId { get; set; }

        public int DepId { get; set; }

        public long FileCode { get; set; }

        public int FolderId { get; set; }

        public string Name { get; set; }

        public string PyName { get; set; }

        public string WbCode { get; set; }

        public string Note { get; set; }

        public string Version { get; set; }

        public short Type { get; set; }

        public string Location { get; set; }

        public string FolderName { get; set; }
    }
}
