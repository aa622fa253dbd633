/*
 * A Swashbuckle operation filter: for each SwaggerRequestExample attribute on an action, it
 * instantiates the named provider, serializes its example with the attribute's resolver and
 * optional converter, and stores the result on the body parameter's schema. Each attribute
 * overwrites the previous example, so the last one returned wins.
 */
using System;
using System.Linq;
using System.Web.Http.Description;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Swashbuckle.Swagger;

namespace Interface.Example
{
    /// <summary>
    /// 把[SwaggerRequestExample]提供的示例写入接口的请求体参数
    /// </summary>
    public class ExamplesOperationFilter : IOperationFilter
    {
        public void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription)
        {
            foreach (var attr in apiDescription.ActionDescriptor.GetCustomAttributes<SwaggerRequestExampleAttribute>())
            {
                // Operations with no body parameter get no example.
                var body = operation.parameters?.FirstOrDefault(p => p.@in == "body");
                if (body == null) continue;
                var provider = (IExamplesProvider)Activator.CreateInstance(attr.ExamplesProviderType);
                var settings = new JsonSerializerSettings { ContractResolver = attr.ContractResolver ?? new DefaultContractResolver() };
                if (attr.JsonConverter != null) settings.Converters.Add(attr.JsonConverter);
                body.schema = body.schema ?? new Schema();
                body.schema.example = JToken.Parse(JsonConvert.SerializeObject(provider.GetExamples(), settings));
            }
        }
    }
}
