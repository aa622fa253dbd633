/*
 * Gives Swashbuckle a default-constructed RequestSubmitPathologyOrder as its Swagger sample.
 */
using System.Web;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
using Swashbuckle.Swagger.Annotations;

namespace Interface.Example
{
    class RequestSubmitPathologyOrderExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestSubmitPathologyOrder();
        }
    }
}
