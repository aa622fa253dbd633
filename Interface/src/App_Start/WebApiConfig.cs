/*
 * Configures cross-origin access and routing: every origin, header and method is allowed,
 * attribute routes are mapped, then a conventional route.
 */
using System.Web.Http;
using System.Web.Http.Cors;

namespace Interface
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            const string origins = "*";
            const string headers = "*";
            const string methods = "*";
            var cors = new EnableCorsAttribute(origins, headers, methods);
            config.EnableCors(cors);

            // Web API 路由  
            config.MapHttpAttributeRoutes();

            // For example, api/Users/Get/5 calls action Get on UsersController with id 5, and id
            // may be left out.
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{action}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
        }
    }
}
