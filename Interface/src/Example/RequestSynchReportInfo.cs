/*
 * Gives Swagger a sample RequestSynchReportInfo built with its parameterless constructor, so every
 * property shows its initial value.
 */
using Newtonsoft.Json;
using System.Data.Entity.Infrastructure;
using Data;
using Data.Model;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
namespace Interface.Example
{
    internal class RequestSynchReportInfoExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestSynchReportInfo();
        }
    }
}
