using Swashbuckle.Swagger;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Description;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using System;
using System.Reflection;

namespace Interface.Utility
{
    public class HttpHeaderFilter : IOperationFilter
    {
        public void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription)
        {
            if (operation.parameters == null)
                operation.parameters = new List<Parameter>();

            var filters = apiDescription.ActionDescriptor.GetFilterPipeline();
            var isAuthorized = filters.Select(f => f.Instance).Any(filter => filter is IAuthorizationFilter);

            var allowAnonymous = apiDescription.ActionDescriptor.GetCustomAttributes<AllowAnonymousAttribute>().Any();

            if (isAuthorized && !allowAnonymous)
            {
                operation.parameters.Add(new Parameter { name = "Sign", @in = "header", description = "签名", required = true, type = "string" });
                operation.parameters.Add(new Parameter { name = "TimeStamp", @in = "header", description = "时间戳", required = true, type = "long" });
                operation.parameters.Add(new Parameter { name = "Soft", @in = "header", description = "外部系统编号", required = true, type = "int" });
            }
        }
    }
    /// <summary>
    /// Thrown when an argument does not match a required type criterion expressed as a Type
    /// instance.
    /// </summary>
    public class InvalidTypeException : ArgumentException
    {
        /// <summary>
        /// The name of the parameter that failed criteria validation.
        /// </summary>
        public override string ParamName { get; }
        /// <summary>
        /// The Type that was rejected by validation.
        /// </summary>
        public Type InvalidType { get; }
        /// <summary>
        /// Type expected by validation.
        /// </summary>
        public Type ExpectedType { get; }
        /// <summary>
        /// A message explaining the failure.
        /// </summary>
        public override string Message => $"Expected {ParamName} to implement {ExpectedType}. {InvalidType} does not.";

        /// <summary>
        /// Construct an InvalidTypeException exception.
        /// </summary>
        /// <param name="paramName">The name of the parameter that failed criteria validation.</param>
        /// <param name="invalidType">The <see cref="Type"/> that failed validation.</param>
        /// <param name="expectedType">Expected criteria type.</param>
        public InvalidTypeException(string paramName, Type invalidType, Type expectedType)
        {
            ParamName = paramName;
            InvalidType = invalidType;
            ExpectedType = expectedType;
        }
    }
}
