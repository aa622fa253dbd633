/*
 * Registers the Swagger setup first, then the Web API configuration, when the application starts.
 */
using System.Web.Http;

namespace Interface
{
    public class WebApiApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            SwaggerConfig.Register();
            GlobalConfiguration.Configure(WebApiConfig.Register);
        }
    }
}
