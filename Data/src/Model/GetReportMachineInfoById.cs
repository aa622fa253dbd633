/*
 * Pairs a machine name and a timestamp with a template number, a template id and a fee name. The
 * DateTime stays DateTime.MinValue when unset.
 */
using System;

namespace Data.Model
{
    public class GetReportMachineInfoById
    {

        public string MachineName { get; set; }

        public DateTime DateTime { get; set; }

        public int TemplateNo { get; set; }

        public long TemplateId { get; set; }

        public string FeeName { get; set; }
    }
}
