/*
 * Property holder whose constructor presets Id to -1 and both strings to empty, leaving only
 * CreateTime at DateTime.MinValue.
 */
using System;

namespace Data.Model
{
    public partial class LogError
    {
        public LogError()
        {
            Id = -1;
            RelationId = "";
            ErrorInfo = "";
        }

        public long Id { get; set; }

        public string RelationId { get; set; }

        public DateTime CreateTime { get; set; }

        public string ErrorInfo { get; set; }
    }
}
