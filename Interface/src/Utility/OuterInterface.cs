/*
 * Static helpers that call GET endpoints under a caller-supplied base URL with RestSharp. Each
 * passes the barcode as a parameter and returns the response body deserialized into a ReturnDTO of
 * the matching type.
 */
using Interface.Example;
using RestSharp;
using System;
using System.Web;

namespace Interface.Utility
{
    public class OuterInterface
    {
        public static ReturnDTO<InspInfo> GetInspFee(String CenterUrl, string Barcode)
        {
            // A new client is built per call, and the resource path is resolved against CenterUrl.
            var client = new RestClient(CenterUrl);
            String resource = "api/Insp/GetInspFee";
            RestRequest request = new RestRequest(resource, Method.GET);
            // For a GET request, RestSharp sends this parameter in the query string.
            request.AddParameter("Barcode", Barcode);

            // Execute records transport failures on the response instead of throwing. Data is
            // returned unchecked, so a failed call or a body that can't be parsed may reach the
            // caller as null.
            var response = client.Execute<ReturnDTO<InspInfo>>(request);
            return response.Data;
        }
        public static ReturnDTO<DealersInspInfo> GetInspFeeByDealers(String CenterUrl, string Barcode)
        {
            var client = new RestClient(CenterUrl);
            String resource = "api/Insp/GetInspFeeByDealers";
            RestRequest request = new RestRequest(resource, Method.GET);
            request.AddParameter("Barcode", Barcode);

            var response = client.Execute<ReturnDTO<DealersInspInfo>>(request);
            return response.Data;
        }
    }
}
