/*
 * Three shapes of file data. DomFile is the full record with folder, department, version and
 * location, and its constructor gives numbers -1 and strings empty. GetDomAllFileInfo and
 * GetRecycleFileInfo are projections with no constructor, so their strings start null and their
 * dates start at DateTime.MinValue until a caller fills them.
 */
using System;

namespace Data.Model
{
    public class DomFile
    {
        public DomFile()
        {
            Id = -1L;
            Note = "";
            DepId = -1;
            FolderId = -1;
            Version = "";
            Location = "";
            Name = "";
            FileCode = -1L;
            PyName = "";
            WbCode = "";
        }

        public long Id { get; set; }

        public string Note { get; set; }

        public int DepId { get; set; }

        /// <summary>
        /// FolderId is an int, matching the int Id of DomFolder.
        /// </summary>
        public int FolderId { get; set; }

        public string Version { get; set; }

        public string Location { get; set; }

        public string Name { get; set; }

        public long FileCode { get; set; }

        public string PyName { get; set; }

        public string WbCode { get; set; }
    }

    public class GetDomAllFileInfo
    {
        public long Id { get; set; }

        public string Note { get; set; }

        public string Name { get; set; }

        public string PyName { get; set; }

        public string WbCode { get; set; }

        public string Version { get; set; }

        public DateTime OperaTime { get; set; }

        public long FileCode { get; set; }

        /// <summary>
        /// Mark is a short with no default set, so it reads 0 until assigned.
        /// </summary>
        public short Mark { get; set; }
    }

    public class GetRecycleFileInfo
    {
        public long Id { get; set; }

        public string FolderName { get; set; }

        public string Name { get; set; }

        public string PyName { get; set; }

        public string WbCode { get; set; }

        public string Version { get; set; }

        public DateTime OperaTime { get; set; }
    }
}
