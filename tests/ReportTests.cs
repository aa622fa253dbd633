/*
 * Drives the report endpoints over HTTP against a small laboratory built from database rows.
 * NewLab makes a hospital, department, instrument, sample type and group; NewBarcode and NewReport
 * add a barcode and a report on that instrument, AddItem a result and AddFee a signed fee that
 * ties the barcode to the group. The tests then search, print, register outsourced samples, handle
 * critical values, copy reports between calling systems and recompute reference ranges, checking
 * the JSON, the returned PDF bytes and the rows left behind. Report statuses 0, 1 and 2 are used,
 * and search windows run from today to tomorrow.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Computed once when the class is first used; they bound the time windows of the searches
        /// below.
        /// </summary>
        static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd"), Tomorrow = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
        /// <summary>
        /// One reference range as JSON, stored in each result AddItem writes; its Description ref
        /// is what the search reply returns as BoundDescription.
        /// </summary>
        const string Bound = "[{\"Bound\":\"3.9-6.1\",\"BoundType\":0,\"BoundDescription\":\"\",\"DangerFlag\":0,\"Description\":\"ref\"}]";

        /// <summary>
        /// Posts an empty string when there is no body, and on any status other than 200 throws
        /// with the status and reply text, so a server error shows its message in the test output.
        /// </summary>
        static JToken Post(string path, int soft, object body = null)
        {
            var response = Site.Send(HttpMethod.Post, path, soft, body ?? "");
            var text = response.Content.ReadAsStringAsync().Result;
            if (response.StatusCode != HttpStatusCode.OK) throw new Exception(response.StatusCode + ": " + text);
            return JToken.Parse(text);
        }

        /// <summary>
        /// Convert.ToInt64 accepts whichever integer type the column has, so the same helper reads
        /// COUNT(*) results and small status or flag columns.
        /// </summary>
        static long Count(string sql, params object[] values) => Convert.ToInt64(Site.Scalar(sql, values));

        /// <summary>Report and barcode ids start with yyMMdd, as the code reads them.</summary>
        static long DatedId() => long.Parse(DateTime.Now.ToString("yyMMdd") + Site.NewId().ToString("D10"));

        static byte[] Pdf(HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return response.Content.ReadAsByteArrayAsync().Result;
        }

        /// <summary>
        /// Reads the page count from the first /Type /Pages dictionary in the PDF text; Singleline
        /// lets the lazy match cross line breaks up to the nearest /Count, and a PDF without a
        /// match makes int.Parse throw on the empty group.
        /// </summary>
        static int Pages(byte[] pdf) => int.Parse(Regex.Match(System.Text.Encoding.ASCII.GetString(pdf), @"/Type\s*/Pages.*?/Count (\d+)", RegexOptions.Singleline).Groups[1].Value);

        /// <summary>
        /// Ids of one test laboratory, filled by NewLab.
        /// </summary>
        class Lab { public int Hsp, Dep, Machine, Sample, Group; public short MachineType; }

        /// <summary>A hospital with a department, an instrument (machine type, group) and a sample type of its own.</summary>
        static Lab NewLab()
        {
            // MachineType is NewId % 30000 + 1000, so two ids 30000 apart give the same type; the
            // type insert therefore skips a row that already exists.
            var l = new Lab { Hsp = Site.NewId(), Dep = Site.NewId(), Machine = Site.NewId(), Sample = Site.NewId(), Group = Site.NewId(), MachineType = (short)(Site.NewId() % 30000 + 1000) };
            Site.Sql("INSERT INTO InfoHsp (Id, Name, Status) VALUES (@p0, 'hsp', 1)", l.Hsp);
            Site.Sql("INSERT INTO InfoDep (Id, Name, Status, HspId) VALUES (@p0, 'dep', 1, @p1)", l.Dep, l.Hsp);
            Site.Sql("INSERT INTO DictMachineType (Id, Status, Name, Type) VALUES (@p0, 1, 'type', 0) ON CONFLICT DO NOTHING", (int)l.MachineType);
            // The instrument belongs to the lab's department, hospital and group, and MachineGroup
            // links it to the same group with Type 0.
            Site.Sql("INSERT INTO InfoMachine (Id, Name, MachineType, Status, DepId, HspId, GroupId, GroupReportId) VALUES (@p0, 'machine', @p1, 1, @p2, @p3, @p4, 1)", l.Machine, l.MachineType, l.Dep, l.Hsp, (long)l.Group);
            Site.Sql("INSERT INTO DictSample (Id, Name, Status) VALUES (@p0, 'blood', 1)", l.Sample);
            Site.Sql("INSERT INTO DictGroup (Id, Name, Status) VALUES (@p0, 'group', 1)", (long)l.Group);
            Site.Sql("INSERT INTO MachineGroup (Id, MachineId, GroupId, Status, Type) VALUES (@p0, @p1, @p2, 1, 0)", (long)Site.NewId(), l.Machine, l.Group);
            return l;
        }

        static long NewBarcode(Lab l, string barcode)
        {
            // For a NewId of 12345 the digits 0000012345 follow today's six date digits, giving a
            // 16-digit id that fits a long.
            long id = DatedId();
            // Barcodes start signed with status 3, unprinted, and of patient type 1.
            Site.Sql("INSERT INTO InspBarcode (Id, Barcode, Status, SampleId, SampleFomartId, PrintFlag, SignTime, PatientType) VALUES (@p0, @p1, 3, @p2, 0, 0, now(), 1)", id, barcode, l.Sample);
            return id;
        }

        /// <summary>A report (sample on the instrument, made an hour ago) of a patient; status 0 未审核 1 编辑 2 确认.</summary>
        static long NewReport(Lab l, short status, string patient, long barcodeId)
        {
            // The patient name doubles as PatientId, which ResultLastItem later looks up.
            long id = DatedId(), sample = Site.NewId();
            Site.Sql(@"INSERT INTO ReportSample (Id, ReportBarcodeId, CreateTime, IdCard, Sex, PatientName, AgeUnit, Age, ApplyDep, ApplyDoc, ApplyDocId, ApplyTime, PatientType, SampleId, SampleFomartId, PatientId, CardType)
                VALUES (@p0, @p1, now(), '', 1, @p2, 3, 40, @p3, 'doc', 1, now(), 1, @p4, 0, @p2, 1)", sample, id, patient, l.Dep, l.Sample);
            // CreateTime is an hour back; ConfirmLogId and SendLogId start at -1 and are set by
            // the tests that need them, and GroupIdAll is the lab's group id as text.
            Site.Sql(@"INSERT INTO ReportBarcode (Id, MachineId, BarcodeId, Status, PrintFlag, OperName, OperId, CreateTime, DepId, SampleLogId, ConfirmLogId, SendLogId, GroupNameAll, GroupIdAll, DangerSure, HelpPrintFlag)
                VALUES (@p0, @p1, @p2, @p3, 0, 'op', 1, now() - interval '1 hour', @p4, @p5, -1, -1, 'group', @p6, 0, 0)", id, l.Machine, barcodeId, status, l.Dep, sample, l.Group.ToString());
            // The template log shares the report's id, which the send list later returns as
            // TemplateId.
            Site.Sql("INSERT INTO ReportTemplateLog (Id, BarcodeId, MachineId, TemplateNumber, TemplateTime, TemplateUpdateTime, Status) VALUES (@p0, @p1, @p2, 1, now(), now(), 1)", id, barcodeId, l.Machine);
            return id;
        }

        /// <summary>
        /// Writes a result log row and an active ReportItemResult with Status 1 pointing at it; the
        /// range is the fixed Bound JSON and dangerFlag marks a critical value.
        /// </summary>
        static void AddItem(long report, int machine, int item, string result, short dangerFlag = 0)
        {
            long log = Site.NewId();
            Site.Sql(@"INSERT INTO ReportItemResultLog (Id, ReportBarcodeId, Result, ResultStatus, GroupId, ItemId, MachineItemName, MachineItemEname, MachineItemUnit, Bound, DangerFlag, Description, MachineId, MachineGroupName, ScopeType)
                VALUES (@p0, @p1, @p2, 1, 1, @p3, 'GLU', 'GLU', 'mmol/L', @p4, @p5, '', @p6, 'group', 0)", log, report, result, item, Bound, dangerFlag, machine);
            Site.Sql("INSERT INTO ReportItemResult (Id, ReportBarcodeId, Status, ResultLogId, OperaTime) VALUES (@p0, @p1, 1, @p2, now())", (long)Site.NewId(), report, log);
        }

        /// <summary>A fee on the barcode (apply of the patient, opened by a doctor) that the lab's instrument group does; apply group status 6 = signed.</summary>
        static void AddFee(Lab l, long barcodeId, string patient)
        {
            // The fee reaches the barcode through apply, apply group and barcode group rows, and
            // the lab's group through the department-group row that the fee-group row names.
            int fee = Site.NewId(), depGroup = Site.NewId();
            long apply = Site.NewId(), group = Site.NewId(), open = Site.NewId();
            Site.Sql("INSERT INTO InspFee (Id, FeeName, InspPrice, Status, HspId) VALUES (@p0, 'fee', 10, 1, @p1)", (long)fee, l.Hsp);
            Site.Sql("INSERT INTO InfoDepGroup (Id, DepId, GroupId, Status) VALUES (@p0, @p1, @p2, 1)", (long)depGroup, l.Dep, (long)l.Group);
            Site.Sql("INSERT INTO InspFeeGroup (Id, FeeId, DepGroup, Status) VALUES (@p0, @p1, @p2, 1)", (long)Site.NewId(), (long)fee, (long)depGroup);
            // This patient name becomes the outsourced sample's PatientName, and the opener's name
            // doctor becomes its ApplyDoc.
            Site.Sql("INSERT INTO InspApply (Id, PatientName, Sex, Age, AgeUnit, PatientDep, PatientType, IdHspOut) VALUES (@p0, @p1, 0, 30, 3, @p2, 1, 'H1')", apply, patient, l.Dep);
            Site.Sql("INSERT INTO InspOpenLog (Id, ApplyGroupId, OpenType, OpenTime, OpenName, OpenId, DepId) VALUES (@p0, @p1, 0, now(), 'doctor', 2, @p2)", open, group, l.Dep);
            // Status 6 marks the apply group signed; a barcode without this chain is refused
            // registration in the outsourced test.
            Site.Sql("INSERT INTO InspApplyGroup (Id, ApplyId, FeeId, InspPrice, Status, FeeName, OpenerLogId) VALUES (@p0, @p1, @p2, 10, 6, 'fee', @p3)", group, apply, (long)fee, open);
            Site.Sql("INSERT INTO InspBarcodeGroup (Id, BarcodeId, ApplyGroupId, Status) VALUES (@p0, @p1, @p2, 1)", (long)Site.NewId(), barcodeId, group);
        }

        /// <summary>
        /// Two reports of one patient, one confirmed with a result and one pending without, are
        /// searched with the relation codes H and D; only the confirmed one matches Status 2.
        /// </summary>
        [Fact]
        public void ReportSearchesFindThePatientsConfirmedReportsWithResultsUnderTheCallersIds()
        {
            int soft = Site.NewSoft();
            var l = NewLab();
            string patient = "p" + Site.NewId(), barcode = "B" + Site.NewId();
            // The barcode text is kept to check GetReportList and to look report ids up by it.
            long report = NewReport(l, 2, patient, NewBarcode(l, barcode));
            AddItem(report, l.Machine, 21, "7.5");
            NewReport(l, 0, patient, NewBarcode(l, "B" + Site.NewId()));
            // InfBasRel rows make H the caller's code for the lab's hospital and D for its
            // department, and the replies use these codes rather than local ids.
            Site.Sql("INSERT INTO InfBasRel (Id, RelId, Type, SoftId, Description) VALUES (@p0, 'H', 0, @p1, ''), (@p2, 'D', 1, @p1, '')", (long)l.Hsp, soft, (long)l.Dep);
            var query = new { PatientName = patient, BeginTime = Today, EndTime = Tomorrow, RelHspId = "H", RelApplyDepId = "D", CardType = 1, PatientType = -1, PrintFlag = 0, DangerSure = -1, Status = new[] { 2 } };
            // A neighbouring system id never registered by this test must get 401.
            Assert.Equal(HttpStatusCode.Unauthorized, Site.Send(HttpMethod.Post, "api/Report/GetReportResult", soft + 1, query).StatusCode);

            var result = Post("api/Report/GetReportResult", soft, query)["Obj"].Single();
            Assert.Equal("H", (string)result["HspRelId"]);
            Assert.Equal("7.5", (string)result["GroupInfo"].Single()["ItemInfo"].Single()["Result"]);
            Assert.Equal("ref", (string)result["GroupInfo"][0]["ItemInfo"][0]["BoundDescription"]);
            // DangerSure 1 excludes the report, whose DangerSure is 0, while the base query's -1
            // still finds it.
            var sure = JObject.FromObject(query); sure["DangerSure"] = 1;
            Assert.Empty(Post("api/Report/GetReportResult", soft, sure)["Obj"]);
            var listed = Post("api/Report/GetReportList", soft, query)["Obj"].Single();
            Assert.Equal(report, (long)listed["ReportId"]);
            Assert.Equal("D", (string)listed["RelApplyDep"]);
            Assert.Equal(barcode, (string)listed["Barcode"]);

            // Report ids are looked up by barcode text, and a barcode that matches nothing gives
            // State -1.
            var ids = Site.Get("api/Report/GetReportIdList?Barcode=" + barcode, soft);
            Assert.Equal(report.ToString(), (string)ids["Obj"].Single()["ReportId"]);
            Assert.Equal(-1, (int)Site.Get("api/Report/GetReportIdList?Barcode=none" + barcode, soft)["State"]);
            // GetEasyReportList takes a bare array of report ids.
            Assert.Equal(patient, (string)Post("api/Report/GetEasyReportList", soft, new[] { report })["Obj"].Single()["PatientName"]);
        }

        /// <summary>
        /// One confirmed report with a result and a signed fee is read whole, and the patient's
        /// latest results are looked up by item.
        /// </summary>
        [Fact]
        public void OneReportAnswersItsResultsFeesAndThePatientsLatestResults()
        {
            int soft = Site.NewSoft();
            var l = NewLab();
            string patient = "p" + Site.NewId();
            long barcodeId = NewBarcode(l, "B" + Site.NewId()), report = NewReport(l, 2, patient, barcodeId);
            AddItem(report, l.Machine, 21, "7.5");
            AddFee(l, barcodeId, patient);

            var info = Site.Get("api/Report/GetResultList?ReportId=" + report, soft)["Obj"];
            Assert.Equal(patient, (string)info["ReportList"]["PatientName"]);
            Assert.Equal("7.5", (string)info["ItemInfo"].Single()["Result"]);
            Assert.Equal("fee", (string)info["FeeInfo"].Single()["FeeName"]);
            // GroupId in a fee entry is a list, here holding only the lab's group reached through
            // the department-group row.
            Assert.Equal(l.Group, (int)info["FeeInfo"][0]["GroupId"].Single());
            // An unknown dated id still gives an Obj, with ReportList null.
            Assert.Equal(JTokenType.Null, Site.Get("api/Report/GetResultList?ReportId=" + DatedId(), soft)["Obj"]["ReportList"].Type);

            // Item 22 has no result, so only item 21's latest value comes back; without a
            // PatientId nothing is returned.
            var last = Post("api/Report/ResultLastItem", soft, new { PatientId = patient, ItemId = new[] { 21, 22 } });
            Assert.Equal("7.5", (string)last.Single()["Result"]);
            Assert.Empty(Post("api/Report/ResultLastItem", soft, new { ItemId = new[] { 21 } }));
        }

        /// <summary>
        /// Printing a confirmed and a pending report together must print, mark and log only the
        /// confirmed one.
        /// </summary>
        [Fact]
        public void ReportPrintMakesThePdfOfConfirmedReportsOnlyAndLogsThePrint()
        {
            int soft = Site.NewSoft();
            var l = NewLab();
            long report = NewReport(l, 2, "p" + Site.NewId(), NewBarcode(l, "B" + Site.NewId()));
            long pending = NewReport(l, 0, "p" + Site.NewId(), NewBarcode(l, "B" + Site.NewId()));
            AddItem(report, l.Machine, 21, "7.5");

            // Both ids travel in one comma-separated ReportId; the reply must still be a PDF,
            // starting with %PDF.
            var pdf = Pdf(Site.Send(HttpMethod.Get, "api/Report/ReportPrint?ReportId=" + report + "," + pending, soft));
            Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));
            Assert.Equal(1, Count("SELECT PrintFlag FROM ReportBarcode WHERE Id = @p0", report));
            Assert.Equal(0, Count("SELECT PrintFlag FROM ReportBarcode WHERE Id = @p0", pending));
            // The print log keys the report by its id as text in ExternalId.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM InspPrintLog WHERE ExternalId = @p0 AND PrintTime > now() - interval '1 hour'", report.ToString()));

            // Help-printing a pending report answers an empty body and leaves HelpPrintFlag at 0.
            Assert.Empty(Pdf(Site.Send(HttpMethod.Get, "api/Report/ReportHelpPrint?ReportId=" + pending, soft)));
            Assert.Equal(0, Count("SELECT HelpPrintFlag FROM ReportBarcode WHERE Id = @p0", pending));
        }

        [Fact]
        public void ReportNoPrintResetsThePrintFlagsWithoutAPdf()
        {
            int soft = Site.NewSoft();
            var l = NewLab();
            long report = NewReport(l, 2, "p" + Site.NewId(), NewBarcode(l, "B" + Site.NewId()));
            // Both flags start at 1 so each reset can be seen on its own.
            Site.Sql("UPDATE ReportBarcode SET PrintFlag = 1, HelpPrintFlag = 1 WHERE Id = @p0", report);

            // ReportNoPrint clears only PrintFlag and ReportNoHelpPrint only HelpPrintFlag, hence
            // 0|1 and then 0|0.
            Assert.Equal(1, (int)Site.Get("api/Report/ReportNoPrint?ReportId=" + report, soft)["State"]);
            Assert.Equal("0|1", Site.Scalar("SELECT PrintFlag || '|' || HelpPrintFlag FROM ReportBarcode WHERE Id = @p0", report));
            Assert.Equal(1, (int)Site.Get("api/Report/ReportNoHelpPrint?ReportId=" + report, soft)["State"]);
            Assert.Equal("0|0", Site.Scalar("SELECT PrintFlag || '|' || HelpPrintFlag FROM ReportBarcode WHERE Id = @p0", report));

            long unknown = DatedId();
            // An id without a report gives a message made of the id and the failure text.
            Assert.Equal(unknown + "-更新失败", (string)Site.Get("api/Report/ReportNoPrint?ReportId=" + unknown, soft)["Message"]);
        }

        /// <summary>An outsourced barcode of the lab's hospital, registered for the calling system on the lab's instrument; returns the new report.</summary>
        static long RegisterOutsourced(Lab l, int soft, string barcode)
        {
            // The SEND_SAMPLE_CONFIG value is a JSON list naming the calling system and the
            // instrument that takes its outsourced samples.
            Site.Sql("INSERT INTO InfoConfig (Id, HspId, Value, Description, Status, Key) VALUES (@p0, @p1, 1, @p2, 1, 'SEND_SAMPLE_CONFIG')",
                (long)Site.NewId(), l.Hsp, "[{\"SoftId\":" + soft + ",\"MachineId\":" + l.Machine + ",\"Send\":1}]");
            // The cache entry is dropped only after the config row exists; dropping it earlier
            // could let a reload cache the settings without the row.
            Site.DropCache(3, "HspConfig");
            long barcodeId = NewBarcode(l, barcode);
            AddFee(l, barcodeId, "p" + barcode);
            // A barcode with a signed fee appears in the hospital's to-register list, registers
            // with the success message, then leaves the list.
            Assert.Contains(barcode, Site.Get("api/Report/GetNeedRegisterSampleInfo?HspId=" + l.Hsp, soft)["Obj"].Select(b => (string)b));
            Assert.Equal("登记成功", (string)Post("api/Report/RegisterOutReportInfo?Barcode=" + barcode + "&HspId=" + l.Hsp, soft)["Message"]);
            Assert.DoesNotContain(barcode, Site.Get("api/Report/GetNeedRegisterSampleInfo?HspId=" + l.Hsp, soft)["Obj"].Select(b => (string)b));
            // Registration makes a status 0 report for the barcode on the configured instrument,
            // and that report's id is returned.
            return (long)Site.Scalar("SELECT Id FROM ReportBarcode WHERE BarcodeId = @p0 AND MachineId = @p1 AND Status = 0", barcodeId, l.Machine);
        }

        /// <summary>
        /// An outsourced sample is registered, answered with results, refused a second answer and
        /// cancelled; a barcode without a signed fee cannot be registered.
        /// </summary>
        [Fact]
        public void OutsourcedSamplesAreRegisteredGivenTheirResultsAndCancelled()
        {
            int soft = Site.NewSoft();
            var l = NewLab();
            string barcode = "O" + Site.NewId();
            long report = RegisterOutsourced(l, soft, barcode);
            // The empty result is the placeholder the outsourced answer fills in.
            AddItem(report, l.Machine, 21, "");

            var sample = Site.Get("api/Report/GetOutReportSampleInfo?Barcode=" + barcode, soft)["Obj"];
            Assert.Equal("p" + barcode, (string)sample["PatientName"]);
            Assert.Equal("doctor", (string)sample["ApplyDoc"]);

            var results = new { HspId = l.Hsp, Barcode = barcode, Comment = "c", InspDoc = "insp", ConfirmDoc = "conf", SendDoc = "send", Image = new string[0],
                Result = new[] { new { ItemId = 21, Result = "6.2", ResultStatus = 0, Bound = "3.9-6.1", RemindFlag = 0, Unit = "mmol/L" } } };
            // The answer writes 6.2 into the active result and sets the report to status 2;
            // posting the same answer again is refused with the no-report message.
            Assert.Equal("更新成功", (string)Post("api/Report/UpdateOutReportInfo", soft, results)["Message"]);
            Assert.Equal("6.2", Site.Scalar("SELECT l.Result FROM ReportItemResult r JOIN ReportItemResultLog l ON l.Id = r.ResultLogId WHERE r.ReportBarcodeId = @p0 AND r.Status = 1", report));
            Assert.Equal(2, Count("SELECT Status FROM ReportBarcode WHERE Id = @p0", report));
            Assert.Equal("不存在报告", (string)Post("api/Report/UpdateOutReportInfo", soft, results)["Message"]);

            // Cancelling returns the report to status 1 and points it at a confirm log of
            // ConfirmType 1.
            Assert.Equal(1, (int)Site.Get("api/Report/CancelReportPdfInfo?HspId=" + l.Hsp + "&Barcode=" + barcode, soft)["State"]);
            Assert.Equal(1, Count("SELECT Status FROM ReportBarcode WHERE Id = @p0", report));
            Assert.Equal(1, Count("SELECT c.ConfirmType FROM ReportBarcode r JOIN ReportConfirmLog c ON c.Id = r.ConfirmLogId WHERE r.Id = @p0", report));
            Assert.Equal("不存在报告", (string)Site.Get("api/Report/CancelReportPdfInfo?HspId=" + l.Hsp + "&Barcode=none" + barcode, soft)["Message"]);

            string unsigned = "U" + Site.NewId();
            NewBarcode(l, unsigned);
            // This barcode has no signed fee chain, so there is nothing to register.
            Assert.Equal("当前条码不存可以登记的信息", (string)Post("api/Report/RegisterOutReportInfo?Barcode=" + unsigned + "&HspId=" + l.Hsp, soft)["Message"]);
        }

        /// <summary>
        /// An outsourced report's PDF is downloaded from a URL, recorded with that URL, and later
        /// served by help-printing.
        /// </summary>
        [Fact]
        public void OutsourcedPdfIsDownloadedKeptAndPrintedFromTheStore()
        {
            int soft = Site.NewSoft();
            var l = NewLab();
            // A confirmed report is printed first to get a real PDF to serve as the outsourced
            // download.
            long confirmed = NewReport(l, 2, "p" + Site.NewId(), NewBarcode(l, "B" + Site.NewId()));
            var pdf = Pdf(Site.Send(HttpMethod.Get, "api/Report/ReportPrint?ReportId=" + confirmed, soft));
            string barcode = "O" + Site.NewId();
            long report = RegisterOutsourced(l, soft, barcode);

            // The port is free but nobody listens on it yet, so the first update must fail its
            // download with the error message.
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();
            var body = new { HspId = l.Hsp, Barcode = barcode, Comment = "c", InspDoc = "insp", ConfirmDoc = "conf", ConfirmTime = Today + " 10:00", SendDoc = "send", SendTime = Today + " 11:00", PdfUrl = "http://127.0.0.1:" + port + "/report.pdf" };
            Assert.Equal("报告下载出错", (string)Post("api/Report/UpdateReportPdfInfo", soft, body)["Message"]);

            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                // The handler answers one request with the PDF bytes; it runs on another task
                // because the site downloads while the POST below waits.
                var serve = Task.Run(() => { var c = listener.GetContext(); c.Response.ContentType = "application/pdf"; c.Response.OutputStream.Write(pdf, 0, pdf.Length); c.Response.Close(); });
                Assert.Equal("更新成功", (string)Post("api/Report/UpdateReportPdfInfo", soft, body)["Message"]);
                serve.Wait();
            }
            // The log keeps the download URL, and the report becomes confirmed, status 2.
            Assert.Equal(body.PdfUrl, Site.Scalar("SELECT ExternalFile FROM ReportPdfLog WHERE ReportBarcodeId = @p0", report));
            Assert.Equal(2, Count("SELECT Status FROM ReportBarcode WHERE Id = @p0", report));

            var stored = Pdf(Site.Send(HttpMethod.Get, "api/Report/ReportHelpPrint?ReportId=" + report, soft));
            // Equal page counts show the stored file is the downloaded PDF; only HelpPrintFlag is
            // set by this print.
            Assert.Equal(Pages(pdf), Pages(stored));
            Assert.Equal("0|1", Site.Scalar("SELECT PrintFlag || '|' || HelpPrintFlag FROM ReportBarcode WHERE Id = @p0", report));
        }

        /// <summary>
        /// A critical result of a pending report is listed once handled, answers not-found for an
        /// unknown id, and is shown per instrument.
        /// </summary>
        [Fact]
        public void CriticalValuesAreListedHandledAndShownPerInstrument()
        {
            int soft = Site.NewSoft();
            var l = NewLab();
            long report = NewReport(l, 0, "p" + Site.NewId(), NewBarcode(l, "B" + Site.NewId())), danger = Site.NewId();
            AddItem(report, l.Machine, 21, "30", 1);
            Site.Sql("INSERT INTO ReportDanger (Id, ReportBarcodeId, OperaTime, OperaName, OperaId, OperaDepId, Status, Type, Note) VALUES (@p0, @p1, now(), 'op', 1, @p2, 0, 0, 'high')", danger, report, l.Dep);
            var query = new { Type = -1, Status = -1, BeginTime = Today, EndTime = Tomorrow, RelDepId = l.Dep.ToString(), RelDocId = "-1" };
            // Before handling, the listing with Type and Status -1 returns nothing for this
            // department.
            Assert.Empty(Post("api/Report/DangerInfo", soft, query));

            // Handling stores the content, after which the entry is listed with that content and
            // the handled status name.
            Assert.Equal(1, (int)Post("api/Report/DangerResult", soft, new { Id = danger, Content = "called", RelDepId = l.Dep.ToString(), RelDocId = "5" })["State"]);
            var handled = Post("api/Report/DangerInfo", soft, query).Single();
            Assert.Equal(danger, (long)handled["Id"]);
            Assert.Equal("called", (string)handled["Content"]);
            Assert.Equal("已处理", (string)handled["StatusName"]);
            // A negated id matches no critical value.
            Assert.Equal("未找到该信息", (string)Post("api/Report/DangerResult", soft, new { Id = -danger, Content = "x", RelDepId = "1", RelDocId = "1" })["Message"]);

            // InspDangerInfo lists critical results by instrument id, and its Content starts with
            // the item name and result in brackets.
            var alert = Post("api/Report/InspDangerInfo", soft, new { MachineId = new[] { l.Machine } }).Single();
            Assert.Equal("machine", (string)alert["MachineName"]);
            Assert.StartsWith("{[GLU],[30],", (string)alert["Content"]);
        }

        /// <summary>
        /// A report posted by one system is stored once, listed for synchronisation with its
        /// results, and copied once into a second system together with a germ result.
        /// </summary>
        [Fact]
        public void ReportsAreTakenFromOtherSystemsOnceAndHandedOnForSynchronisation()
        {
            int soft = Site.NewSoft(), other = Site.NewSoft();
            var l = NewLab();
            // Links the lab's department id, given as ProfId, to the instrument named by
            // MachineCode.
            Site.Sql("INSERT INTO BasProfMachine (Id, ProfId, MachineId, Status) VALUES (@p0, @p1, @p2, 1)", (long)Site.NewId(), l.Dep, l.Machine);
            // relId is the caller's own report id, which InfInspRel maps to the local report id.
            string now = DateTime.Now.AddMinutes(-5).ToString("yyyy-MM-dd HH:mm"), relId = "R" + Site.NewId();
            var report = new { ReportId = relId, TemplateNumber = 9, MachineCode = l.Machine.ToString(), SampleCode = l.Sample.ToString(), PatientType = 1, Remarks = "", Price = 12, PatientName = "p", CardType = 1, IdCard = "", IdHspOut = "H", PatientId = "P",
                PatientIdCard = "", Sex = 1, Age = 50, AgeUnit = 3, ApplyTime = now, ApplyDepCode = l.Dep.ToString(), ApplyDocCode = "3", ApplyDocName = "doc", BedNo = "", FastFlag = 0, History = "", CollectTime = now, SignTime = now,
                Note = "", InspTime = now, InspCode = "1", InspName = "op", ConfirmTime = now, ConfirmCode = "2", ConfirmName = "conf", SendTime = now, SendCode = "3", SendName = "send", GroupNameAll = "", GroupIdAll = "", Purpose = "",
                Property = 0, GermNote = "", GroupId = 0, GroupName = "", ListItemResult = new[] { new { ItemCode = "21", ItemName = "GLU", ItemEngName = "GLU", Result = "7.0", ItemUnit = "mmol/L", Bound = "3.9-6.1", ResultStatus = 1, Description = "", GroupName = "", GroupId = 0 } } };
            Assert.Equal(1, (int)Post("api/Report/AddReport", soft, report)["State"]);
            // Posting the same report again is answered with the same success message.
            Assert.Equal("提交成功", (string)Post("api/Report/AddReport", soft, report)["Message"]);
            // The Type 2 relation row gives the local report id; the report is confirmed and takes
            // its group name from the instrument's group, not from the empty GroupNameAll sent.
            long id = (long)Site.Scalar("SELECT Id FROM InfInspRel WHERE SoftId = @p0 AND RelId = @p1 AND Type = 2", soft, relId);
            Assert.Equal("2|group", Site.Scalar("SELECT Status || '|' || GroupNameAll FROM ReportBarcode WHERE Id = @p0 AND MachineId = @p1", id, l.Machine));
            // A blank ReportId is refused with its own message.
            Assert.Equal("报告Id不能为空", (string)Post("api/Report/AddReport", soft, new { ReportId = " " })["Message"]);
            // A germ result is added directly so the synchronised copy can be checked for it;
            // ReportGermLog and ReportGerm share one id.
            Site.Sql("INSERT INTO ReportGermLog (Id, ReportBarcodeId, GermId, DangerFlag, MediResult, MediResult1) VALUES (@p0, @p1, 44, 0, 1, 2); INSERT INTO ReportGerm (Id, Status, MachineGermLogId, ReportBarcodeId) VALUES (@p0, 1, @p0, @p1)", (long)Site.NewId(), id);

            // Reports of the lab's hospital in today's window are listed with their results under
            // listItemResultData.
            var synch = Post("api/Report/SynchReportInfo", soft, new { InspHspId = l.Hsp, ApplyHspId = -1, BeginTime = Today, EndTime = Tomorrow, NotId = new string[0] })["Obj"].Single();
            Assert.Equal(id, (long)synch["ReportId"]);
            Assert.Equal("7.0", (string)synch["listItemResultData"].Single()["Result"]);

            // A second calling system posts the listed report back unchanged, twice, and both
            // posts succeed.
            Assert.Equal(1, (int)Post("api/Report/AddReportInner", other, synch)["State"]);
            Assert.Equal("提交成功", (string)Post("api/Report/AddReportInner", other, synch)["Message"]);
            // The instrument then holds exactly two reports, the original and one copy.
            Assert.Equal(2, Count("SELECT COUNT(*) FROM ReportBarcode WHERE MachineId = @p0", l.Machine));
            // The copy is found through the other system's relation row, whose RelId is the
            // original report id as text, and it carries the result and the germ's MediResult1 of
            // 2.
            Assert.Equal("7.0", Site.Scalar(@"SELECT l.Result FROM InfInspRel i JOIN ReportItemResultLog l ON l.ReportBarcodeId = i.Id WHERE i.SoftId = @p0 AND i.RelId = @p1", other, id.ToString()));
            Assert.Equal(2, Count("SELECT g.MediResult1 FROM InfInspRel i JOIN ReportGermLog g ON g.ReportBarcodeId = i.Id WHERE i.SoftId = @p0 AND i.RelId = @p1", other, id.ToString()));
        }

        /// <summary>
        /// A report in status 1 gets the range of a MachineScope row for its instrument, sample and
        /// item, with an age row covering 0 to 120 in unit 3, which holds the report's 40-year-old
        /// patient.
        /// </summary>
        [Fact]
        public void UpdateReportScopeGivesTheResultsTheInstrumentsCurrentRange()
        {
            int soft = Site.NewSoft(), age = Site.NewId();
            var l = NewLab();
            long report = NewReport(l, 1, "p" + Site.NewId(), NewBarcode(l, "B" + Site.NewId()));
            AddItem(report, l.Machine, 21, "5.0");
            Site.Sql("INSERT INTO DictAge (Id, Sex, AgeUnit, AgeUpbound, AgeLowbound, Status, PetType) VALUES (@p0, 2, 3, 120, 0, 1, 0)", age);
            Site.Sql("INSERT INTO MachineScope (Id, MachineId, SampleId, ItemId, AgeId, Bound, BoundType, Status, SampleFomartId, DangerFlag, Description) VALUES (@p0, @p1, @p2, 21, @p3, '4.0-6.0', 0, 1, 0, 0, 'adult')",
                (long)Site.NewId(), (long)l.Machine, (long)l.Sample, (long)age);

            // Afterwards the active result's Bound text holds the range description adult, and one
            // active result row remains for the report.
            Assert.Equal(1, (int)Post("api/Report/UpdateReportScope?ReportId=" + report, soft)["State"]);
            Assert.Contains("adult", (string)Site.Scalar("SELECT l.Bound FROM ReportItemResult r JOIN ReportItemResultLog l ON l.Id = r.ResultLogId WHERE r.ReportBarcodeId = @p0 AND r.Status <> 0", report));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM ReportItemResult WHERE ReportBarcodeId = @p0 AND Status <> 0", report));
        }

        /// <summary>
        /// Sent reports and instrument registrations are listed by patient type, and with
        /// SoftDealers=1 only when the caller is linked to a dealer of the lab's hospital.
        /// </summary>
        [Fact]
        public void QcTransmissionListsSentReportsAndInstrumentRegistrations()
        {
            int soft = Site.NewSoft();
            // Computed like the status codes elsewhere, so the lists filtered by this patient type
            // are expected to hold this report alone.
            short patientType = (short)(Site.NewId() % 30000 + 100);
            var l = NewLab();
            string barcode = "B" + Site.NewId();
            long report = NewReport(l, 2, "p" + Site.NewId(), NewBarcode(l, barcode)), send = Site.NewId();
            // Patient type and send log id are set after NewReport, which writes fixed values for
            // both.
            Site.Sql("UPDATE ReportSample SET PatientType = @p0 WHERE ReportBarcodeId = @p1", patientType, report);
            Site.Sql("UPDATE ReportBarcode SET SendLogId = @p0 WHERE Id = @p1", send, report);
            // A barcode log entry of Type 0 records the sample going onto the instrument, which
            // SynchMachineInfo lists by barcode.
            Site.Sql("INSERT INTO ReportBarcodeLog (Id, ReportBarcodeId, OperaTime, OperaName, OperaId, OperaDepId, Type, Content) VALUES (@p0, @p1, now(), 'auto', -1, @p2, 0, '条码上机(仪器)')", (long)Site.NewId(), report, l.Dep);

            // TemplateId is the report id, shared with its template log, and SendLogId is the
            // value set above.
            var sent = Post("api/Report/SynchSendInfo?PatientType=" + patientType + "&Count=100", soft).Single();
            Assert.Equal(report, (long)sent["TemplateId"]);
            Assert.Equal(send, (long)sent["SendLogId"]);
            // With SoftDealers=1 the list is empty until the calling system is linked to a dealer
            // of the lab's hospital.
            Assert.Empty(Post("api/Report/SynchSendInfo?PatientType=" + patientType + "&SoftDealers=1", soft));
            // One fresh id serves as the link row id, the dealer id and the dealer-hospital row
            // id.
            Site.Sql("INSERT INTO InfSoftDealers (Id, SoftId, Status, DealersId) VALUES (@p0, @p1, 1, @p0); INSERT INTO BasDealersHsp (Id, DealersId, HspId, Status) VALUES (@p0, @p0, @p2, 1)", (long)Site.NewId(), soft, l.Hsp);
            Assert.Equal(report, (long)Post("api/Report/SynchSendInfo?PatientType=" + patientType + "&SoftDealers=1", soft).Single()["TemplateId"]);
            Assert.Equal(barcode, (string)Post("api/Report/SynchMachineInfo?PatientType=" + patientType, soft).Single()["Barcode"]);
        }

        /// <summary>
        /// MachineScope.DepId is written as text: for department 4567 it is 14567, which contains
        /// 4567, and that range must still not be applied to the report.
        /// </summary>
        [Fact]
        public void UpdateReportScopeIgnoresTheRangeOfADepartmentWhoseIdOnlyContainsTheReportsDepartment()
        {
            int soft = Site.NewSoft(), age = Site.NewId();
            var l = NewLab();
            long report = NewReport(l, 1, "p" + Site.NewId(), NewBarcode(l, "B" + Site.NewId()));
            AddItem(report, l.Machine, 21, "5.0");
            Site.Sql("INSERT INTO DictAge (Id, Sex, AgeUnit, AgeUpbound, AgeLowbound, Status, PetType) VALUES (@p0, 2, 3, 120, 0, 1, 0)", age);
            Site.Sql("INSERT INTO MachineScope (Id, MachineId, SampleId, ItemId, AgeId, Bound, BoundType, Status, SampleFomartId, DangerFlag, Description) VALUES (@p0, @p1, @p2, 21, @p3, '4.0-6.0', 0, 1, 0, 0, 'adult')",
                (long)Site.NewId(), (long)l.Machine, (long)l.Sample, (long)age);
            // a range of another department, whose id is "1" followed by the report's department id
            Site.Sql("INSERT INTO MachineScope (Id, MachineId, SampleId, ItemId, AgeId, Bound, BoundType, Status, SampleFomartId, DangerFlag, Description, DepId) VALUES (@p0, @p1, @p2, 21, @p3, '7.0-9.0', 0, 1, 0, 0, 'otherdep', @p4)",
                (long)Site.NewId(), (long)l.Machine, (long)l.Sample, (long)age, "1" + l.Dep);

            Assert.Equal(1, (int)Post("api/Report/UpdateReportScope?ReportId=" + report, soft)["State"]);
            // The recomputed Bound may hold only the department-free adult range.
            string bound = (string)Site.Scalar("SELECT l.Bound FROM ReportItemResult r JOIN ReportItemResultLog l ON l.Id = r.ResultLogId WHERE r.ReportBarcodeId = @p0 AND r.Status <> 0", report);
            Assert.Contains("adult", bound);
            Assert.DoesNotContain("otherdep", bound);
        }
    }
}
