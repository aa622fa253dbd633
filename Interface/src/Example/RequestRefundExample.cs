/*
 * Refund request keyed by barcode and fee id, with a result that echoes both plus a message. The
 * examples provider hands Swashbuckle a blank request.
 */
using System.Web;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
using Swashbuckle.Swagger.Annotations;

namespace Interface.Example
{
    class RequestRefundExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestRefund();
        }
    }
    public class RequestRefund
    {
        public string Barcode { get; set; }
        public long FeeId { get; set; }
    }
    public class RefundResult
    {
        public string Barcode { get; set; }
        public long FeeId { get; set; }
        public string Message { get; set; }
    }
}
