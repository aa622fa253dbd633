/*
 * Fetches the generated API description as JSON and checks four things: a guarded action lists its
 * header parameters in a fixed order, summaries, response texts and parameter descriptions come
 * through, a body parameter carries a request example built from default values, and the
 * interactive page mentions an action's path.
 */
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class SwaggerTests
    {
        [Fact]
        public void DocumentHoldsHeaderParametersOfGuardedActionsAndTheRequestExamples()
        {
            var doc = JObject.Parse(Site.Send(HttpMethod.Get, "swagger/docs/v1", 0).Content.ReadAsStringAsync().Result);
            var clinicList = doc["paths"]["/api/PathologyClinic/ClinicList"]["get"];
            // The sequences are compared element by element, so ClinicList must have exactly these
            // four parameters, in this order, and no others.
            Assert.Equal(new[] { "SynchStatus", "Sign", "TimeStamp", "Soft" }, clinicList["parameters"].Select(p => (string)p["name"]));
            Assert.Equal("header", (string)clinicList["parameters"].Single(p => (string)p["name"] == "Soft")["in"]);
            Assert.False(string.IsNullOrEmpty((string)clinicList["summary"]));
            Assert.False(string.IsNullOrEmpty((string)clinicList["responses"]["200"]["description"]));
            var reportList = doc["paths"]["/api/Contagion/ReportList"]["get"]["parameters"];
            Assert.Equal("报告标识", (string)reportList.Single(p => (string)p["name"] == "ContagionId")["description"]);

            var example = doc["paths"]["/api/PathologyClinic/UpdateClinicInfo"]["post"]["parameters"].Single(p => (string)p["in"] == "body")["schema"]["example"];
            // RequestUpdateClinicInfoExample returns a new RequestUpdateClinicInfo
            Assert.Equal(0, (long)example["ReportId"]);
            // A null Diagnosis must appear in the example as an explicit JSON null rather than
            // being dropped, and DiagnoseUserImg must be present as a property name whatever its
            // value.
            Assert.Equal(JTokenType.Null, example["Diagnosis"].Type);
            Assert.Contains("DiagnoseUserImg", example.ToObject<JObject>().Properties().Select(p => p.Name));

            var page = Site.Send(HttpMethod.Get, "swagger/ui/index", 0).Content.ReadAsStringAsync().Result;
            Assert.Contains("/api/PathologyClinic/UpdateClinicInfo", page);
        }
    }
}
