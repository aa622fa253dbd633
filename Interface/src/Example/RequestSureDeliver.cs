/*
 * The same shape as the collection request with two more fields, ColdId and HspId, and the example
 * object has every field null or 0.
 */
using System.Collections.Generic;
using System.Web;

namespace Interface.Example
{
    class RequestSureDeliverExample : IExamplesProvider
    {
        #region Implementation of IExamplesProvider

        public object GetExamples()
        {
            return new RequestSureDeliver();
        }

        #endregion
    }

    public class RequestSureDeliver
    {
        /// <summary>
        /// Holds many barcodes per request and is null until assigned.
        /// </summary>
        public IList<string> Barcode { get; set; }
        public string RelDepId { get; set; }
        public string RelUserId { get; set; }
        public string ColdId { get; set; }
        public int HspId { get; set; }
    }
}
