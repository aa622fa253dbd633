/*
 * Pairs a file code with a user id, plus a type, a related id and a creation time; the constructor
 * sets every field of DomFileUser. GetFileInfoByUserId is a projection with no constructor, so its
 * strings start null.
 */
using System;

namespace Data.Model
{
    public class DomFileUser
    {
        public DomFileUser()
        {
            Id = -1L;
            Status = -1;
            FileCode = -1L;
            UserId = -1L;
            Type = -1;
            RelId = -1L;
            CreateTime = DateTime.Parse("2000-01-01 23:59:59.000");
        }

        public long Id { get; set; }

        public short Status { get; set; }

        /// <summary>
        /// FileCode is a long, the same type as FileCode on DomFile and DomRecord.
        /// </summary>
        public long FileCode { get; set; }

        public long UserId { get; set; }

        public short Type { get; set; }

        public long RelId { get; set; }

        public DateTime CreateTime { get; set; }
    }

    public class GetFileInfoByUserId
    {
        public long Id { get; set; }

        public long FileId { get; set; }

        public string Name { get; set; }

        public string Version { get; set; }

        public string PyName { get; set; }

        public string WbCode { get; set; }
    }
}
