/*
 * Declares a marker attribute for classes and methods, and a Swashbuckle document filter that
 * removes from the generated Swagger document each API path containing "/api/Swagger".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Description;

namespace Interface.Utility
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class HiddenApiAttribute : Attribute
    {
    }
    public class HiddenApiFilter : Swashbuckle.Swagger.IDocumentFilter
    {
        public void Apply(Swashbuckle.Swagger.SwaggerDocument swaggerDoc, Swashbuckle.Swagger.SchemaRegistry schemaRegistry, IApiExplorer apiExplorer)
        {
            foreach (var apiDescription in apiExplorer.ApiDescriptions)
            {
                // Shapes the relative path like the document's path keys, with a leading slash and
                // no trailing slash: "api/Swagger/Get/" becomes "/api/Swagger/Get".
                var path = "/" + apiDescription.RelativePath.TrimEnd('/');
                // The match is case-sensitive, so a path written as "/api/swagger" stays in the
                // document.
                if (path.Contains("/api/Swagger") && swaggerDoc.paths.ContainsKey(path))
                    swaggerDoc.paths.Remove(path);
            }
        }
    }
}
