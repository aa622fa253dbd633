/*
 * Drives the pathology consultation endpoints over HTTP against rows inserted straight into the
 * database, following one request from the pending list through confirmation to a stored answer.
 * Each test takes fresh ids and a new calling system from Site, inserts the rows the endpoint
 * joins, then checks the JSON reply and reads the tables back with Site.Scalar. In these tests
 * SynchStatus moves from 1 (listed by NeedClinic) to 2 after SureClinic and to 3 after
 * UpdateClinicInfo. Reports whose ReportBarcode status is 0 are accepted, while statuses 1 and 3
 * are refused. Signature images are fetched from a local server and stored as Base64.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class PathologyClinicTests
    {
        /// <summary>
        /// Two pathology rows carry the asked status and a third carries the next value, so the
        /// list must return exactly the first two report ids.
        /// </summary>
        [Fact]
        public void ClinicListAnswersRegisteredSystemsWithTheReportsOfTheStatus()
        {
            int soft = Site.NewSoft();
            // For a NewId of 45123 this gives 15223 (45123 % 30000 = 15123, plus 100), which fits
            // a short and lies above the small status codes 1, 2 and 3 used by the other tests.
            short status = (short)(Site.NewId() % 30000 + 100);
            long first = Site.NewId(), second = Site.NewId(), other = Site.NewId();
            foreach (var row in new[] { (first, status), (second, status), (other, (short)(status + 1)) })
                Site.Sql("INSERT INTO ReportPathology (Id, ReportBarcodeId, SynchStatus) VALUES (@p0, @p1, @p2)", (long)Site.NewId(), row.Item1, row.Item2);

            // The neighbouring system id soft + 1, which this test never registered, must be
            // refused with 401.
            Assert.Equal(HttpStatusCode.Unauthorized, Site.Send(HttpMethod.Get, "api/PathologyClinic/ClinicList?SynchStatus=" + status, soft + 1).StatusCode);

            var ids = Site.Get("api/PathologyClinic/ClinicList?SynchStatus=" + status, soft).Select(t => (long)t).ToList();
            // The list holds ReportBarcodeId values, not the pathology rows' own ids, and the
            // expected ids are sorted because the comparison is order-sensitive.
            Assert.Equal(new[] { first, second }.OrderBy(x => x), ids);
        }

        /// <summary>
        /// Asserts a 200 reply and parses the body, so each call site only checks the State and
        /// Message fields inside it.
        /// </summary>
        static JToken Post(string path, int soft, object body)
        {
            var response = Site.Send(HttpMethod.Post, path, soft, body);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JToken.Parse(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// firstVisit carries surrounding spaces so the stored Organization can be checked as
        /// trimmed, and any images passed become Image2, an empty array when none are given.
        /// </summary>
        static object Answer(long report, string signUrl, params object[] images) => new { ReportId = report, Diagnosis = "炎症", Analysis = "良性", DiagnosisTime = "2024-05-03 10:00",
            DiagnoseUser = "张医生", DiagnoseUserImg = signUrl, AuditUser = "李医生", firstVisit = " 复查 ", referenceData = "资料", Image2 = images };

        /// <summary>
        /// Builds one pathology request joined across barcode, sample, department, hospital, group,
        /// method, apply and format rows, plus stored image files of types 1 and 5, then walks it
        /// through NeedClinic, SureClinic and UpdateClinicInfo.
        /// </summary>
        [Fact]
        public void ConsultationRequestsAreSentWithTheirImagesConfirmedAndAnswered()
        {
            int soft = Site.NewSoft(), group = Site.NewId(), method = Site.NewId(), fomart = Site.NewId(), dep = Site.NewId(), hsp = Site.NewId();
            long barcode = Site.NewId(), sample = Site.NewId(), report = Site.NewId(), apply = Site.NewId(), pathology = Site.NewId();
            // The same value is the apply's PathologyType and the BasDict SubClassNo, which links
            // the two rows; the cast to int matches the dictionary column.
            short type = (short)(Site.NewId() % 30000 + 100);
            Site.Sql("INSERT INTO InspBarcode (Id, Barcode) VALUES (@p0, 'PB' || @p0)", barcode);
            Site.Sql("INSERT INTO InfoHsp (Id, Name, Status) VALUES (@p0, '申请医院', 1); INSERT INTO InfoDep (Id, Name, HspId) VALUES (@p1, '外科', @p0)", hsp, dep);
            Site.Sql("INSERT INTO ReportSample (Id, ReportBarcodeId, PatientName, Sex, Age, AgeUnit, CreateTime, CollectTime, SignTime, ApplyDep, ApplyDoc, Remarks) " +
                "VALUES (@p0, @p1, '病人甲', 1, 30, 3, '2024-05-02 09:00', '2024-05-01 08:00', '2024-05-01 18:00', @p2, '王医生', '备注')", sample, report, dep);
            // GroupIdAll is the group id followed by a comma; the group's MethodId leads to the
            // method name expected as GroupMethod.
            Site.Sql("INSERT INTO ReportBarcode (Id, BarcodeId, Status, SampleLogId, GroupIdAll) VALUES (@p0, @p1, 0, @p2, @p3 || ',')", report, barcode, sample, group.ToString());
            Site.Sql("INSERT INTO DictGroup (Id, Name, MethodId) VALUES (@p0, '病理组', @p1); INSERT INTO DictMethod (Id, Name) VALUES (@p1, '免疫组化')", (long)group, method);
            Site.Sql("INSERT INTO CenterRegister (Id, BarcodeId, ApplyId) VALUES (@p0, @p1, @p2)", (long)Site.NewId(), barcode, apply);
            // Fomart is a one-element JSON array holding the format id and FomartInfo a
            // one-element array of text; NeedClinic is expected to show the BasDict name for the
            // PathologyType followed by that text in parentheses.
            Site.Sql("INSERT INTO PathologyApply (Id, PathologyType, Fomart, FomartInfo) VALUES (@p0, @p1, '[' || @p2 || ']', '[\"左肺结节\"]')", apply, type, fomart.ToString());
            Site.Sql("INSERT INTO DictPathologyFomart (Id, SystermType, Status) VALUES (@p0, 2, 1); INSERT INTO BasDict (ClassNo, SubClassNo, SubClassName, Status) VALUES (1202, @p1, '细胞学', 1)", fomart, (int)type);
            // SynchStatus 1 is what this test relies on to put the report into NeedClinic, and
            // History and Sample come back as fields of that entry.
            Site.Sql("INSERT INTO ReportPathology (Id, ReportBarcodeId, History, Sample, SynchStatus) VALUES (@p0, @p1, '体检发现', '肺组织', 1)", pathology, report);
            foreach (short kind in new short[] { 1, 5 })
            {
                long file = Site.NewId(), code = Site.NewId();
                // Each image is a real file in the temp directory whose text is image1 or image5,
                // so the Base64 content of the reply can be decoded and compared.
                string location = Path.Combine(Path.GetTempPath(), "clinic" + file + ".jpg");
                File.WriteAllText(location, "image" + kind);
                // DomFile and DomFileLog share one id, and Name is img plus the type number; the
                // reply is expected to name the type 1 file img1.jpg.
                Site.Sql("INSERT INTO DomFile (Id, Name, Location, FileCode) VALUES (@p0, 'img' || @p3, @p1, @p2); INSERT INTO DomFileLog (Id, FileId, Status) VALUES (@p0, @p0, 1)", file, location, code, (int)kind);
                // The Type column, 1 or 5, decides whether the file appears under Image1 or Image5
                // in the reply.
                Site.Sql("INSERT INTO DomFilePathology (Id, FileCode, ReportBarcodeId, Status, Type) VALUES (@p0, @p1, @p2, 1, @p3)", (long)Site.NewId(), code, report, kind);
            }

            // Single filters to this report's entry, as the list can also hold entries left by
            // other tests.
            var need = Site.Get("api/PathologyClinic/NeedClinic", soft).Single(r => (long)r["ReportId"] == report);
            Assert.Equal("PB" + barcode + "|病人甲|细胞学(左肺结节)|免疫组化|体检发现|肺组织|" + pathology + "|申请医院|2024-05-01 08:00", string.Join("|",
                new[] { "Barcode", "PatientName", "FomartInfo", "GroupMethod", "History", "Sample", "PathologyId", "ApplyHsp", "CollectTime" }.Select(k => (string)need[k])));
            Assert.Equal("img1.jpg:image1", (string)need["Image1"][0]["FileName"] + ":" + Encoding.UTF8.GetString(Convert.FromBase64String((string)need["Image1"][0]["Content"])));
            Assert.Equal("image5", Encoding.UTF8.GetString(Convert.FromBase64String((string)need["Image5"].Single()["Content"])));

            // After confirmation the report must leave NeedClinic and show up under SynchStatus 2.
            Assert.Equal(1, (int)Post("api/PathologyClinic/SureClinic", soft, new[] { report })["State"]);
            Assert.DoesNotContain(Site.Get("api/PathologyClinic/NeedClinic", soft), r => (long)r["ReportId"] == report);
            Assert.Contains(report, Site.Get("api/PathologyClinic/ClinicList?SynchStatus=2", soft).Select(t => (long)t));

            // The local server answers every path with the bytes SIGN; its base URL plus sign.png
            // is posted as the signature address.
            string sign = Site.Serve((path, query) => Encoding.UTF8.GetBytes("SIGN"));
            var image = new { Name = "a.jpg", Content = Convert.ToBase64String(Encoding.UTF8.GetBytes("answer image")) };
            Assert.Equal(1, (int)Post("api/PathologyClinic/UpdateClinicInfo", soft, Answer(report, sign + "sign.png", image))["State"]);
            // The stored row must show the signature URL replaced by the Base64 of the downloaded
            // bytes, firstVisit trimmed into Organization, referenceData in Reference, History
            // kept and SynchStatus 3; ORDER BY Id DESC reads the newest row for the report.
            Assert.Equal("炎症|良性|2024-05-03 10:00|张医生|" + Convert.ToBase64String(Encoding.UTF8.GetBytes("SIGN")) + "|李医生|复查|资料|体检发现|3", Site.Scalar(
                "SELECT concat_ws('|', Diagnosis, Analysis, to_char(DiagnosisTime, 'YYYY-MM-DD HH24:MI'), DiagnoseUser, DiagnoseUserImg, AuditUser, Organization, Reference, History, SynchStatus) " +
                "FROM ReportPathology WHERE ReportBarcodeId = @p0 ORDER BY Id DESC LIMIT 1", report));
            // The posted image is kept as a file row of Type 2 whose Location is relative to
            // Site.Root.
            string saved = (string)Site.Scalar("SELECT f.Location FROM DomFilePathology p JOIN DomFile f ON f.FileCode = p.FileCode WHERE p.ReportBarcodeId = @p0 AND p.Type = 2 AND p.Status = 1 AND f.Name = 'a.jpg'", report);
            Assert.Equal("answer image", File.ReadAllText(Path.Combine(Site.Root, saved)));
            Assert.Contains(report, Site.Get("api/PathologyClinic/ClinicList?SynchStatus=3", soft).Select(t => (long)t));
        }

        /// <summary>
        /// Reports with ReportBarcode status 1 or 3, and an id without any barcode row, are refused
        /// with their own State codes, and none of the refusals leaves a pathology row behind.
        /// </summary>
        [Fact]
        public void OnlyReportsInInspectionTakeConfirmationsAndAnswers()
        {
            int soft = Site.NewSoft();
            long audited = Site.NewId(), other = Site.NewId(), missing = Site.NewId();
            Site.Sql("INSERT INTO ReportBarcode (Id, Status) VALUES (@p0, 1), (@p1, 3)", audited, other);
            string sign = Site.Serve((path, query) => Encoding.UTF8.GetBytes("SIGN"));

            var refused = Post("api/PathologyClinic/UpdateClinicInfo", soft, Answer(audited, sign));
            // The refusal message names the offending status, here 1, in brackets.
            Assert.Equal("-1|状态【1】不符，无法回传", (int)refused["State"] + "|" + (string)refused["Message"]);
            Assert.Equal(-5, (int)Post("api/PathologyClinic/UpdateClinicInfo", soft, Answer(other, sign))["State"]);
            Assert.Equal(-1, (int)Post("api/PathologyClinic/SureClinic", soft, new[] { missing })["State"]);
            // ANY(@p0) passes the three ids as one array parameter.
            Assert.Equal(0L, Site.Scalar("SELECT COUNT(*) FROM ReportPathology WHERE ReportBarcodeId = ANY(@p0)", new[] { audited, other, missing }));
        }

        /// <summary>
        /// The signature server replies chunked, without a Content-Length, and the answer must
        /// still store the full Base64 of its body.
        /// </summary>
        [Fact]
        public void ASignatureServedInChunksIsStoredWithTheAnswer()
        {
            int soft = Site.NewSoft();
            long report = Site.NewId();
            Site.Sql("INSERT INTO ReportBarcode (Id, Status) VALUES (@p0, 0)", report);
            // Binding to port 0 lets the system pick a free port, which is read and released so
            // HttpListener can take it.
            var free = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                // The handler runs on another task because the site fetches the signature while
                // the POST below is still waiting for its reply.
                var serve = System.Threading.Tasks.Task.Run(() =>
                {
                    var c = listener.GetContext();
                    c.Response.SendChunked = true; // no Content-Length: the site's HttpWebResponse.ContentLength is -1
                    var body = Encoding.UTF8.GetBytes("SIGN");
                    c.Response.OutputStream.Write(body, 0, body.Length);
                    c.Response.Close();
                });
                Assert.Equal(1, (int)Post("api/PathologyClinic/UpdateClinicInfo", soft, Answer(report, "http://127.0.0.1:" + port + "/sign.png"))["State"]);
                // Waiting on the task surfaces any exception from the handler and confirms the
                // request was served.
                serve.Wait();
            }
            Assert.Equal(Convert.ToBase64String(Encoding.UTF8.GetBytes("SIGN")),
                Site.Scalar("SELECT DiagnoseUserImg FROM ReportPathology WHERE ReportBarcodeId = @p0 ORDER BY Id DESC LIMIT 1", report));
        }
    }
}
