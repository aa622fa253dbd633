/*
 * A flat DictFeeId and FeeName pair with no behaviour.
 */
using System.Web;

namespace Interface.Example
{
    public class GetDictFeeInfo
    {
        public long DictFeeId { get; set; }
        public string FeeName { get; set; }
    }
}
