/*
 * A flat record that pairs a Rule string with an ApplyHspId, its name and two lookup codes, with
 * no logic.
 */
using System.Web;

namespace Interface.Example
{
    public class GetApplyRuleInfo
    {
        public string Rule { get; set; }
        public int ApplyHspId { get; set; }
        public string ApplyHspName { get; set; }
        public string PyCode { get; set; }
        public string WbCode { get; set; }
    }
}
