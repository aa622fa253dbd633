/*
 * Plain holder with no constructor; PhoneGermFlag and GroupId are ints starting at 0, and
 * OperaTime starts at DateTime.MinValue.
 */
using System;

namespace Data.Model
{
    public partial class MicroDetailResult
    {
        public string MachineGroupName { get; set; }

        public string GermResult { get; set; }

        public string Type { get; set; }

        public string Property { get; set; }

        public string MicrobePurpose { get; set; }

        public int PhoneGermFlag { get; set; }

        public int GroupId { get; set; }

        public string OperaName { get; set; }

        public DateTime OperaTime { get; set; }
    }
}
