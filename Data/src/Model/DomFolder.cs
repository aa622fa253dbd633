/*
 * DomFolder is a folder record with a parent id and a level, and its constructor gives numbers -1
 * and strings empty. GetDomFolderInfo repeats those fields, adds FolderAll and has no constructor,
 * so its strings start null.
 */
namespace Data.Model
{
    public class DomFolder
    {
        public DomFolder()
        {
            Id = -1;
            Note = "";
            Status = -1;
            DepId = -1;
            ParentId = -1L;
            Name = "";
            PyName = "";
            WbCode = "";
            Level = -1;
        }

        public int Id { get; set; }

        public string Note { get; set; }

        public short Status { get; set; }

        public int DepId { get; set; }

        /// <summary>
        /// ParentId is a long while Id is an int, so every int Id fits in it.
        /// </summary>
        public long ParentId { get; set; }

        public string Name { get; set; }

        public string PyName { get; set; }

        public string WbCode { get; set; }

        public short Level { get; set; }
    }

    public class GetDomFolderInfo
    {
        public int Id { get; set; }

        public string Note { get; set; }

        public short Status { get; set; }

        public int DepId { get; set; }

        public long ParentId { get; set; }

        public string Name { get; set; }

        public string PyName { get; set; }

        public string WbCode { get; set; }

        public short Level { get; set; }

        public string FolderAll { get; set; }
    }
}
