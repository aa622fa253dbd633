/*
 * Swagger operation filter that turns each FileInputAttribute on an action or its controller into
 * a required file field in form data, so the UI shows an upload control.
 */
using System.Collections.Generic;
using System.Net.Http.Headers;
using Swashbuckle.Swagger;
using System.Web.Http.Description;
using System.Web.Http;
using System.Net.Http;

namespace Interface.Utility
{
    public class UploadFilter : IOperationFilter
    {
        public void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription)
        {
            if (operation.parameters == null)
            {
                // Operations without parameters arrive with a null list.
                operation.parameters = new List<Parameter>();
            }
            var attributes = apiDescription.GetControllerAndActionAttributes<FileInputAttribute>();
            foreach (FileInputAttribute att in attributes)
            {
                operation.parameters.Add(new Parameter
                {
                    description = att.Description,
                    name = att.Name,
                    @in = "formData",
                    type = "file",
                    required = true
                });

                // Marks the request body as multipart, which a file field in formData needs.
                operation.consumes.Add("multipart/form-data");
            }
        }


    }
}
