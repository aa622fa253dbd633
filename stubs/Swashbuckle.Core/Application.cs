// Stand-in for Swashbuckle.Core, namespace Swashbuckle.Application: EnableSwagger serves swagger/docs/{apiVersion}, a Swagger 2.0
// document built from Web API's ApiExplorer (summaries and parameter texts from the XML comment files, a "200" response with
// the action's return type, the operation and document filters applied);
// EnableSwaggerUi serves swagger/ui/index, a plain page listing the operations with their parameters and examples.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using System.Xml.Linq;
using Newtonsoft.Json;
using Swashbuckle.Swagger;

namespace Swashbuckle.Application
{
    /// <summary>
    /// Builds a Swagger 2.0 document from Web API's ApiExplorer anew on each request to the routes
    /// that EnableSwagger and EnableSwaggerUi map, and sends it either as indented JSON without
    /// null fields or as a plain HTML list. Build loads the member elements of the XML comment
    /// files and matches each action to its method's comment. It puts one operation per route and
    /// HTTP method, each with a single 200 response, runs the operation filters on each operation
    /// and runs the document filters once at the end. A parameter is body when bound from the body,
    /// path when the route holds {name}, and query otherwise.
    /// </summary>
    public class SwaggerDocsConfig
    {
        public string ApiVersion { get; private set; }
        public string Title { get; private set; }
        public IList<string> XmlCommentsPaths { get; } = new List<string>();
        public IList<IOperationFilter> OperationFilters { get; } = new List<IOperationFilter>();
        public IList<IDocumentFilter> DocumentFilters { get; } = new List<IDocumentFilter>();

        public void SingleApiVersion(string version, string title) { ApiVersion = version; Title = title; }
        public void IncludeXmlComments(string filePath) { XmlCommentsPaths.Add(filePath); }
        public void OperationFilter<T>() where T : IOperationFilter, new() { OperationFilters.Add(new T()); }
        public void DocumentFilter<T>() where T : IDocumentFilter, new() { DocumentFilters.Add(new T()); }

        /// <summary>The document of the API that the configuration's ApiExplorer describes.</summary>
        internal SwaggerDocument Build(HttpConfiguration httpConfig)
        {
            var comments = new Dictionary<string, XElement>();
            foreach (var path in XmlCommentsPaths.Select(Locate).Where(File.Exists))
                foreach (var member in XDocument.Load(path).Descendants("member"))
                    comments[(string)member.Attribute("name")] = member;
            var explorer = httpConfig.Services.GetApiExplorer();
            var registry = new SchemaRegistry();
            var doc = new SwaggerDocument { info = new Info { version = ApiVersion, title = Title } };
            foreach (var api in explorer.ApiDescriptions)
            {
                var route = "/" + api.RelativePath.Split('?')[0].TrimEnd('/');
                var action = api.ActionDescriptor as System.Web.Http.Controllers.ReflectedHttpActionDescriptor;
                var key = action == null ? "" : "M:" + action.MethodInfo.DeclaringType.FullName + "." + action.MethodInfo.Name;
                var comment = comments.Where(s => s.Key == key || s.Key.StartsWith(key + "(")).Select(s => s.Value).FirstOrDefault();
                var returned = api.ResponseDescription.ResponseType ?? api.ResponseDescription.DeclaredType;
                var operation = new Operation
                {
                    tags = new List<string> { api.ActionDescriptor.ControllerDescriptor.ControllerName },
                    operationId = api.ActionDescriptor.ControllerDescriptor.ControllerName + "_" + api.ActionDescriptor.ActionName,
                    summary = comment == null ? null : ((string)comment.Element("summary") ?? "").Trim(),
                    parameters = api.ParameterDescriptions.Where(p => p.ParameterDescriptor != null).Select(p => Describe(p, route, comment)).ToList(),
                    responses = new Dictionary<string, Response> { ["200"] = new Response { description = "OK",
                        schema = returned == null || typeof(HttpResponseMessage).IsAssignableFrom(returned) || typeof(IHttpActionResult).IsAssignableFrom(returned) ? null : SchemaOf(returned) } }
                };
                if (operation.parameters.Any(p => p.@in == "body")) operation.consumes.Add("application/json");
                foreach (var filter in OperationFilters) filter.Apply(operation, registry, api);
                PathItem item;
                if (!doc.paths.TryGetValue(route, out item)) doc.paths[route] = item = new PathItem();
                switch (api.HttpMethod.Method)
                {
                    case "GET": item.get = operation; break;
                    case "PUT": item.put = operation; break;
                    case "DELETE": item.delete = operation; break;
                    // PATCH, HEAD, OPTIONS and any other method land in post here, unlike
                    // Swashbuckle, whose path items have their own patch, head and options slots.
                    default: item.post = operation; break;
                }
            }
            foreach (var filter in DocumentFilters) filter.Apply(doc, registry, explorer);
            return doc;
        }

        static Parameter Describe(ApiParameterDescription p, string route, XElement comment)
        {
            var type = p.ParameterDescriptor.ParameterType;
            var body = p.Source == ApiParameterSource.FromBody;
            var text = comment?.Elements("param").Where(e => (string)e.Attribute("name") == p.Name).Select(e => e.Value.Trim()).FirstOrDefault(t => t != "");
            return new Parameter
            {
                name = p.Name,
                @in = body ? "body" : route.Contains("{" + p.Name + "}") ? "path" : "query",
                description = text ?? p.Documentation,
                required = !p.ParameterDescriptor.IsOptional,
                type = body ? null : TypeName(type),
                items = body ? null : SchemaOf(type).items,
                schema = body ? SchemaOf(type) : null
            };
        }

        /// <summary>The type's schema: a list type is an array with items of its element's type.</summary>
        static Schema SchemaOf(Type type)
        {
            // Schemas here hold only a type name, plus an item schema for lists, with no
            // properties, formats or definitions, unlike Swashbuckle, which describes object types
            // in full and refers to them from definitions.
            if (TypeName(type) != "array") return new Schema { type = TypeName(type) };
            var element = type.IsArray ? type.GetElementType() : new[] { type }.Concat(type.GetInterfaces())
                .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)).Select(i => i.GetGenericArguments()[0]).FirstOrDefault();
            return new Schema { type = "array", items = SchemaOf(element == null || element == type ? typeof(object) : element) };
        }

        static string TypeName(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string) || type == typeof(DateTime)) return "string";
            if (type == typeof(bool)) return "boolean";
            if (type == typeof(int) || type == typeof(long) || type == typeof(short)) return "integer";
            if (type.IsPrimitive || type == typeof(decimal)) return "number";
            return typeof(System.Collections.IEnumerable).IsAssignableFrom(type) ? "array" : "object";
        }

        /// <summary>The comment file: paths written with Windows separators (…\bin\Name.XML) are found here too.</summary>
        static string Locate(string path)
        {
            path = path.Replace('\\', '/').Replace("//", "/");
            var dir = Path.GetDirectoryName(path);
            if (File.Exists(path) || !Directory.Exists(dir)) return path;
            return Directory.GetFiles(dir).FirstOrDefault(f => string.Equals(Path.GetFileName(f), Path.GetFileName(path), StringComparison.OrdinalIgnoreCase)) ?? path;
        }
    }

    public class SwaggerUiConfig
    {
        public bool ValidatorDisabled { get; private set; }
        /// <summary>
        /// Only a flag is stored and the page never reads it, unlike Swashbuckle, where this hides
        /// the validator badge.
        /// </summary>
        public void DisableValidator() { ValidatorDisabled = true; }
    }

    public class SwaggerEnabledConfiguration
    {
        readonly HttpConfiguration httpConfig;
        public SwaggerDocsConfig DocsConfig { get; }
        public SwaggerUiConfig UiConfig { get; private set; }

        internal SwaggerEnabledConfiguration(HttpConfiguration httpConfig, SwaggerDocsConfig docsConfig)
        {
            this.httpConfig = httpConfig;
            DocsConfig = docsConfig;
        }

        public void EnableSwaggerUi(Action<SwaggerUiConfig> configure = null)
        {
            UiConfig = new SwaggerUiConfig();
            configure?.Invoke(UiConfig);
            // Every path under swagger/ui gets the same plain page, not Swashbuckle's swagger-ui
            // page and assets.
            httpConfig.Routes.MapHttpRoute("swagger_ui", "swagger/ui/{*assetPath}", null, null, new SwaggerHandler(httpConfig, DocsConfig, true));
        }
    }

    public static class HttpConfigurationExtensions
    {
        public static SwaggerEnabledConfiguration EnableSwagger(this HttpConfiguration httpConfig, Action<SwaggerDocsConfig> configure = null)
        {
            var config = new SwaggerDocsConfig();
            configure?.Invoke(config);
            httpConfig.Routes.MapHttpRoute("swagger_docs", "swagger/docs/{apiVersion}", null, null, new SwaggerHandler(httpConfig, config, false));
            return new SwaggerEnabledConfiguration(httpConfig, config);
        }
    }

    internal sealed class SwaggerHandler : HttpMessageHandler
    {
        readonly HttpConfiguration httpConfig;
        readonly SwaggerDocsConfig config;
        readonly bool ui;

        internal SwaggerHandler(HttpConfiguration httpConfig, SwaggerDocsConfig config, bool ui)
        {
            this.httpConfig = httpConfig; this.config = config; this.ui = ui;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var doc = config.Build(httpConfig);
            var settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, Formatting = Formatting.Indented };
            var content = ui ? new StringContent(Page(doc, settings), Encoding.UTF8, "text/html")
                             : new StringContent(JsonConvert.SerializeObject(doc, settings), Encoding.UTF8, "application/json");
            return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) { RequestMessage = request, Content = content });
        }

        static string Page(SwaggerDocument doc, JsonSerializerSettings settings)
        {
            var html = new StringBuilder("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(doc.info.title) + "</title></head><body>");
            html.Append("<h1>" + WebUtility.HtmlEncode(doc.info.title + " " + doc.info.version) + "</h1><p><a href=\"../docs/" + doc.info.version + "\">swagger/docs/" + doc.info.version + "</a></p>");
            foreach (var path in doc.paths.OrderBy(p => p.Key))
                foreach (var op in new[] { Tuple.Create("GET", path.Value.get), Tuple.Create("POST", path.Value.post), Tuple.Create("PUT", path.Value.put), Tuple.Create("DELETE", path.Value.delete) }.Where(o => o.Item2 != null))
                {
                    html.Append("<h3>" + op.Item1 + " " + WebUtility.HtmlEncode(path.Key) + "</h3><p>" + WebUtility.HtmlEncode(op.Item2.summary) + "</p><ul>");
                    foreach (var p in op.Item2.parameters ?? new List<Parameter>())
                    {
                        html.Append("<li>" + WebUtility.HtmlEncode(p.name + " (" + p.@in + ", " + (p.type ?? p.schema?.type) + ") " + p.description));
                        if (p.schema?.example != null) html.Append("<pre>" + WebUtility.HtmlEncode(JsonConvert.SerializeObject(p.schema.example, settings)) + "</pre>");
                        html.Append("</li>");
                    }
                    html.Append("</ul>");
                }
            return html.Append("</body></html>").ToString();
        }
    }
}
