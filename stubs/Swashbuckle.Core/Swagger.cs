// Stand-in for Swashbuckle.Core, namespace Swashbuckle.Swagger: the Swagger 2.0 document model and filter interfaces
// that the Interface's filters use (Utility/HttpHeaderFilter.cs, Utility/UploadFilter.cs, Utility/HiddenApiFilter.cs).
using System.Collections.Generic;
using System.Linq;
using System.Web.Http.Description;
using Newtonsoft.Json;

namespace Swashbuckle.Swagger
{
    public class SwaggerDocument
    {
        public string swagger = "2.0";
        public Info info;
        public string basePath = "/";
        public IDictionary<string, PathItem> paths = new Dictionary<string, PathItem>();
    }

    public class Info
    {
        public string version, title;
    }

    public class PathItem
    {
        public Operation get, put, post, delete;
    }

    public class Operation
    {
        public IList<string> tags;
        public string summary, operationId;
        public IList<string> consumes = new List<string>();
        public IList<string> produces = new List<string> { "application/json" };
        public IList<Parameter> parameters;
        public IDictionary<string, Response> responses;
    }

    public class Parameter
    {
        public string name;
        [JsonProperty("in")] public string @in;
        public string description;
        public bool? required;
        public string type;
        public Schema items;
        public Schema schema;
    }

    public class Schema
    {
        public string type;
        public Schema items;
        public object example;
    }

    public class Response
    {
        public string description;
        public Schema schema;
    }

    /// <summary>The schemas of the document, handed to the filters.</summary>
    public class SchemaRegistry { }

    public interface IOperationFilter
    {
        void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription);
    }

    public interface IDocumentFilter
    {
        void Apply(SwaggerDocument swaggerDoc, SchemaRegistry schemaRegistry, IApiExplorer apiExplorer);
    }

    public static class ApiDescriptionExtensions
    {
        /// <summary>Attributes of type T on the action's controller, then on the action.</summary>
        public static IEnumerable<T> GetControllerAndActionAttributes<T>(this ApiDescription apiDescription) where T : class
        {
            var action = apiDescription.ActionDescriptor;
            return action.ControllerDescriptor.GetCustomAttributes<T>().Concat(action.GetCustomAttributes<T>());
        }
    }
}

namespace Swashbuckle.Swagger.Annotations
{
    // The Interface only imports this namespace; the type keeps it present in the assembly.
    internal static class NamespaceMarker { }
}

namespace Swashbuckle.Examples
{
    // The Interface only imports this namespace (its example types live in Interface.Example); the type keeps it present.
    internal static class NamespaceMarker { }
}
