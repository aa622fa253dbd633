/*
 * Plain data holder for one logged action on a file: file id, status, type, time and operator; the
 * constructor sets ids and codes to -1, OperaName to empty and OperaTime to a fixed placeholder
 * timestamp.
 */
using System;

namespace Data.Model
{
    public class DomFileLog
    {
        public DomFileLog()
        {
            Id = -1L;
            FileId = -1L;
            Status = -1;
            OperaTime = DateTime.Parse("2000-01-01 23:59:59.000");
            OperaName = "";
            OperaId = -1L;
            OperaDepId = -1;
            Type = -1;
        }

        public long Id { get; set; }

        public long FileId { get; set; }

        public short Status { get; set; }

        public DateTime OperaTime { get; set; }

        public string OperaName { get; set; }

        public long OperaId { get; set; }

        public int OperaDepId { get; set; }

        public short Type { get; set; }
    }
}
