using System.Linq;
using System.Net;
using System.Net.Http;
using Xunit;

namespace Tests
{
    public class PathologyClinicTests
    {
        [Fact]
        public void ClinicListAnswersRegisteredSystemsWithTheReportsOfTheStatus()
        {
            int soft = Site.NewSoft();
            short status = (short)(Site.NewId() % 30000 + 100);
            long first = Site.NewId(), second = Site.NewId(), other = Site.NewId();
            foreach (var row in new[] { (first, status), (second, status), (other, (short)(status + 1)) })
                Site.Sql("INSERT INTO ReportPathology (Id, ReportBarcodeId, SynchStatus) VALUES (@p0, @p1, @p2)", (long)Site.NewId(), row.Item1, row.Item2);

            Assert.Equal(HttpStatusCode.Unauthorized, Site.Send(HttpMethod.Get, "api/PathologyClinic/ClinicList?SynchStatus=" + status, soft + 1).StatusCode);

            var ids = Site.Get("api/PathologyClinic/ClinicList?SynchStatus=" + status, soft).Select(t => (long)t).ToList();
            Assert.Equal(new[] { first, second }.OrderBy(x => x), ids);
        }
    }
}
