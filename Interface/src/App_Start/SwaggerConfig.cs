/*
 * Registers Swagger document generation and its UI on the global Web API configuration. It reads
 * XML doc comments for this assembly and for the model assembly from the bin folder. It also
 * attaches operation filters for examples, headers and file uploads, plus a document filter
 * applied to the finished document.
 */
using System;
using System.Reflection;
using System.Web;
using System.Web.Http;
using Swashbuckle.Application;
using Interface.Example;
using Interface.Utility;
using System.Web.UI;

namespace Interface
{
    public class SwaggerConfig
    {
        public static void Register()
        {
            var thisAssembly = typeof(SwaggerConfig).Assembly;

            GlobalConfiguration.Configuration
                .EnableSwagger(c =>
                    {
                        c.SingleApiVersion("v1", "Interface");
                        c.IncludeXmlComments(GetXmlCommentsPath(thisAssembly.GetName().Name));
                        c.IncludeXmlComments(GetXmlModelCommentsPath());
                        c.OperationFilter<ExamplesOperationFilter>();
                        c.OperationFilter<HttpHeaderFilter>();
                        c.OperationFilter<UploadFilter>();
                        c.DocumentFilter<HiddenApiFilter>();
                    })
                .EnableSwaggerUi(c =>
                    {
                        // Stops the UI from sending the generated document to an external
                        // validator.
                        c.DisableValidator();
                    });
        }

        private static string GetXmlCommentsPath(string name)
        {
            // Built by plain concatenation: for an assembly named Interface this gives
            // BaseDirectory followed by \bin\Interface.XML.
            return AppDomain.CurrentDomain.BaseDirectory + @"\bin\" + name + ".XML";
        }

        private static string GetXmlModelCommentsPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory + @"\bin\Data.XML";
        }
    }
}
