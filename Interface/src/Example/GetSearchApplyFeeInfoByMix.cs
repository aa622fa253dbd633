/*
 * Pairs a request shape with a flat result shape. The request holds a list of InspType ids, a
 * barcode and a CenterHspId, and the result holds a fee id, a name, two prices and a sample name.
 * The example provider returns a bare request.
 */
using System.Collections.Generic;
using System.Web;

namespace Interface.Example
{
    class RequestGetApplyFeeInfoByMixExample : IExamplesProvider
    {
        #region Implementation of IExamplesProvider

        public object GetExamples()
        {
            return new RequestGetApplyFeeInfoByMix();
        }

        #endregion
    }

    public class RequestGetApplyFeeInfoByMix
    {
        /// <summary>
        /// Null in the example object, because GetExamples sets nothing after construction.
        /// </summary>
        public List<int> InspType { get; set; }
        public string Barcode { get; set; }
        public int CenterHspId { get; set; }
    }
    public class GetSearchApplyFeeInfoByMix
    {
        public long FeeId { get; set; }
        public string FeeName { get; set; }
        public decimal Price { get; set; }
        public string DefaultSampleName { get; set; }
        public decimal DisPrice { get; set; }
    }
}
