/*
 * Web API authorization filter that reads a numeric id from the Soft request header. BasCommon
 * then decides, from that id and the request path, whether the action may run. Refused requests
 * get a 401 with a small JSON body.
 */
using Data.Common;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Drawing.Imaging;

namespace Interface.Utility
{
    public class AccessKeyAttribute : AuthorizeAttribute
    {
        protected override bool IsAuthorized(HttpActionContext actionContext)
        {
            var request = actionContext.Request;
            var actiononName = request.RequestUri.AbsolutePath;

            HttpRequestBase baseRequest = (request.Properties["MS_HttpContext"] as HttpContextWrapper).Request;
            // Convert.ToInt32 gives 0 for a missing header and throws FormatException for
            // non-numeric text.
            int hspId = Convert.ToInt32(baseRequest.Headers["Soft"]);

            if (!BasCommon.CheckAuthByHspId(hspId, -1, -1, actiononName))
            {
                return false;
            }

            return true;
        }

        protected override void HandleUnauthorizedRequest(HttpActionContext actionContext)
        {
            string s = JsonConvert.SerializeObject(new { Message = HttpStatusCode.Unauthorized });
            actionContext.Response = new HttpResponseMessage
            {
                Content = new StringContent(s, Encoding.UTF8, "application/json"),
                StatusCode = HttpStatusCode.Unauthorized
            };
        }
    }
}
