/*
 * A request that names a list of barcodes plus RelDepId and RelUserId strings, and the example
 * object leaves all three null.
 */
using System.Collections.Generic;
using System.Web;

namespace Interface.Example
{
    class RequestSureCollectionExample : IExamplesProvider
    {
        #region Implementation of IExamplesProvider

        public object GetExamples()
        {
            return new RequestSureCollection();
        }

        #endregion
    }

    public class RequestSureCollection
    {
        /// <summary>
        /// A list, so one request can cover several barcodes.
        /// </summary>
        public IList<string> Barcode { get; set; }
        public string RelDepId { get; set; }
        public string RelUserId { get; set; }
    }
}
