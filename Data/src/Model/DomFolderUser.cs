/*
 * Links a folder id to a user id with a status; the constructor sets all four properties to -1.
 */
namespace Data.Model
{
    public class DomFolderUser
    {
        public DomFolderUser()
        {
            Id = -1L;
            Status = -1;
            FolderId = -1;
            UserId = -1L;
        }

        public long Id { get; set; }

        public short Status { get; set; }

        public int FolderId { get; set; }

        public long UserId { get; set; }
    }
}
