/*
 * Carries a barcode id and a sign id, both long, which the example provider leaves at 0.
 */
using System.Web;

namespace Interface.Example
{
    class RequestSignExample : IExamplesProvider
    {
        #region Implementation of IExamplesProvider

        public object GetExamples()
        {
            return new RequestSign();
        }

        #endregion
    }

    public class RequestSign
    {
        public long BarcodeId { get; set; }
        public long SignId { get; set; }
    }
}
