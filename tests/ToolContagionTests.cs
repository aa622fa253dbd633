/*
 * Integration tests that drive the Tool and Contagion HTTP endpoints against a live database. Each
 * test inserts its own rows through Site.Sql, with ids from Site.NewId or DayId, then calls
 * endpoints through Site.Send or Site.Get. It checks status codes, JSON fields, PDF page counts,
 * zip entry names and the rows the endpoints write back. NewReport and NewLabel build the shared
 * fixture chains: a report with its barcode and machine, and an apply with one barcode group.
 * Settings added as InfoConfig rows take effect only after api/Tool/UpdateCache, so tests that
 * depend on them call it after inserting. Fixed dictionary rows are inserted only when missing, so
 * reruns against the same database do not collide.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>api/Tool (anonymous client tools, printing, cache rebuild) and api/Contagion (public booking and report lookup).</summary>
    public class ToolContagionTests
    {
        /// <summary>
        /// Hospital id read from the CenterHsp setting; the booking tests give it its own fee and
        /// barcode rule and expect it to see different fees than an ordinary hospital.
        /// </summary>
        static readonly int Center = int.Parse(Site.Setting("CenterHsp"));

        /// <summary>An id that starts with today's yyMMdd, as the code reads the date of reports, images and registers from it.</summary>
        static long DayId() => long.Parse(DateTime.Now.ToString("yyMMdd") + Site.NewId().ToString("D10"));

        /// <summary>
        /// Inserts an active hospital (Status 1) with the given name and fixed PyCode/WbCode
        /// values, returning the new id so each test works on a hospital no other test touches.
        /// </summary>
        static int NewHsp(string name)
        {
            int id = Site.NewId();
            Site.Sql("INSERT INTO InfoHsp (Id, Name, Status, PyCode, WbCode) VALUES (@p0, @p1, 1, 'py', 'wb')", id, name);
            return id;
        }

        /// <summary>
        /// Sends a GET as the calling system given by soft, 0 by default, and fails the test unless
        /// the answer is 200. It returns the media type, which may be null when no content type is
        /// sent, and the raw body read synchronously.
        /// </summary>
        static (string Type, byte[] Body) Fetch(string path, int soft = 0)
        {
            var response = Site.Send(HttpMethod.Get, path, soft);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return (response.Content.Headers.ContentType?.MediaType, response.Content.ReadAsByteArrayAsync().Result);
        }

        static string Text(byte[] bytes) => Encoding.UTF8.GetString(bytes);

        /// <summary>
        /// Counts PDF pages by reading the /Count of the /Pages dictionary from the raw bytes as
        /// text, so it relies on that dictionary being stored uncompressed. With no match,
        /// Groups[1].Value is empty and int.Parse throws, which fails the test.
        /// </summary>
        static int Pages(string path, int soft = 0)
        {
            var pdf = Fetch(path, soft);
            Assert.Equal("application/pdf", pdf.Type);
            return int.Parse(Regex.Match(Text(pdf.Body), @"/Type\s*/Pages\s*/Count (\d+)").Groups[1].Value);
        }

        /// <summary>The report link's cipher: AES-128-ECB, PKCS7, key as in ToolController, base64.</summary>
        static string Encrypt(string text)
        {
            // A 16-byte UTF-8 key selects AES-128. ECB encrypts each 16-byte block independently,
            // and PKCS7 always pads. A 16-digit report id therefore encrypts to 32 bytes, because
            // a full padding block is added.
            using (var aes = new RijndaelManaged { Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7, Key = Encoding.UTF8.GetBytes("PLACEHOLDER_KEY!") })
            {
                var plain = Encoding.UTF8.GetBytes(text);
                // Base64 output can contain '+', '/' and '=', which is why the caller passes it
                // through Uri.EscapeDataString before putting it in a query string.
                return Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        /// <summary>
        /// Builds a barcode, a report sample and a ReportBarcode that share the report id, plus a
        /// machine under a fresh hospital. status goes into ReportBarcode.Status; the tests pass 2
        /// for a report they treat as confirmed and 0 for one they treat as unconfirmed.
        /// </summary>
        static long NewReport(short status, out string barcode)
        {
            long report = DayId(), barcodeId = DayId();
            // The barcode text is unique per call, so the zip and image entry names checked later
            // can only come from this report.
            barcode = "R" + Site.NewId();
            Site.Sql("INSERT INTO InspBarcode (Id, Barcode) VALUES (@p0, @p1)", barcodeId, barcode);
            Site.Sql("INSERT INTO ReportSample (Id, ReportBarcodeId, PatientName, Sex, Age, AgeUnit) VALUES (@p0, @p0, 'Ann', 0, 30, 3)", report);
            int machine = Site.NewId();
            Site.Sql("INSERT INTO InfoMachine (Id, Name, Status, HspId) VALUES (@p0, 'M', 1, @p1)", machine, NewHsp("Lab"));
            // SampleLogId reuses the report id, matching the ReportSample row inserted above;
            // GroupIdAll and GroupNameAll are left empty.
            Site.Sql("INSERT INTO ReportBarcode (Id, BarcodeId, Status, SampleLogId, GroupIdAll, GroupNameAll, MachineId) VALUES (@p0, @p1, @p2, @p0, '', '', @p3)", report, barcodeId, status, machine);
            return report;
        }

        [Fact]
        public void ReportLinksGiveAConfirmedReportAsPdfZipAndImages()
        {
            long report = NewReport(2, out string barcode);

            // A caller registered through Site.NewSoft gets a PDF with at least one page for a
            // confirmed report.
            Assert.True(Pages("api/Tool/ReportPrint?ReportId=" + report, Site.NewSoft()) > 0);
            // api/Tool/ReportPrint gives the report only to a registered calling system
            Assert.Equal(HttpStatusCode.Unauthorized, Site.Send(HttpMethod.Get, "api/Tool/ReportPrint?ReportId=" + report, 0).StatusCode);
            // The encrypted link is fetched with calling system 0, and the body must still start
            // with the PDF signature.
            Assert.StartsWith("%PDF", Text(Fetch("api/Tool/ReportPrintEncryption?ReportId=" + Uri.EscapeDataString(Encrypt(report.ToString()))).Body));
            // Zip entry names are stored as plain bytes, so searching the decoded body finds the
            // expected PatientName_barcode_report.pdf name without opening the archive.
            var zip = Fetch("api/Tool/ReportDowload?ReportId=" + report);
            Assert.Equal("application/zip", zip.Type);
            Assert.Contains("Ann_" + barcode + "_" + report + ".pdf", Text(zip.Body));
            var images = Fetch("api/Tool/ReportImage?ReportId=" + report);
            // Page images are named barcode_N.jpeg; only page 1 is checked.
            Assert.Contains(barcode + "_1.jpeg", Text(images.Body));
            var picture = new MemoryStream();
            // Copies the page-1 entry into a MemoryStream so Bitmap can read it after the archive
            // is disposed.
            using (var archive = new ZipArchive(new MemoryStream(images.Body))) archive.GetEntry(barcode + "_1.jpeg").Open().CopyTo(picture);
            using (var page = new Bitmap(picture))
            {
                // the page number alone makes about 1,100 dark pixels; the report's text on page 1 over 14,000
                int dark = Enumerable.Range(0, page.Width * page.Height).Count(i => page.GetPixel(i % page.Width, i / page.Width).GetBrightness() < 0.5f);
                // 5000 lies between the roughly 1,100 dark pixels of a bare page number and the
                // 14,000-plus of a page with report text.
                Assert.True(dark > 5000, dark + " dark pixels: the page picture shows no more than its number, not the report's text");
            }
            // After the fetches above, the report's PrintFlag has been set to 1.
            Assert.Equal(1, Convert.ToInt32(Site.Scalar("SELECT PrintFlag FROM ReportBarcode WHERE Id = @p0", report)));
        }

        [Fact]
        public void ReportLinksGiveNothingForUnconfirmedReportsAndRefuseBadCiphers()
        {
            long report = NewReport(0, out _);
            // For an unconfirmed report, even a registered caller gets 200 with an empty body
            // rather than an error status.
            Assert.Empty(Fetch("api/Tool/ReportPrint?ReportId=" + report, Site.NewSoft()).Body);
            // A value that is not valid base64 cipher text is refused with 403, not with 200 and
            // an empty body.
            Assert.Equal(HttpStatusCode.Forbidden, Site.Send(HttpMethod.Get, "api/Tool/ReportPrintEncryption?ReportId=bad", 0).StatusCode);
        }

        /// <summary>
        /// Builds one label's data under hospital hsp: a ward department, an apply, a barcode, an
        /// open log and an apply group for fee 'PCR' at price 80, linked by a barcode group with
        /// Status 1. The group id is reused as FeeId, OpenerLogId and ApplyGroupId, so the other
        /// tests can key fee-group rows by that same id. It returns the barcode's id.
        /// </summary>
        static long NewLabel(int hsp, out string barcode, out long apply, out long group)
        {
            long barcodeId = DayId();
            apply = DayId(); group = DayId(); barcode = "L" + Site.NewId();
            int dep = Site.NewId();
            Site.Sql("INSERT INTO InfoDep (Id, Name, Status, HspId) VALUES (@p0, 'Ward', 1, @p1)", dep, hsp);
            Site.Sql("INSERT INTO InspApply (Id, PatientName, Sex, Age, AgeUnit) VALUES (@p0, 'Bo', 1, 40, 3)", apply);
            Site.Sql("INSERT INTO InspBarcode (Id, Barcode, SampleShareId) VALUES (@p0, @p1, -1)", barcodeId, barcode);
            // The open log's own id and its ApplyGroupId are both the group id; the apply group
            // below points back to it through OpenerLogId.
            Site.Sql("INSERT INTO InspOpenLog (Id, ApplyGroupId, OpenTime, OpenName, DepId) VALUES (@p0, @p0, now(), 'Dr', @p1)", group, dep);
            Site.Sql("INSERT INTO InspApplyGroup (Id, ApplyId, FeeId, FeeName, InspPrice, OpenerLogId) VALUES (@p0, @p1, @p0, 'PCR', 80, @p0)", group, apply);
            Site.Sql("INSERT INTO InspBarcodeGroup (Id, BarcodeId, ApplyGroupId, Status) VALUES (@p0, @p1, @p0, 1)", group, barcodeId);
            return barcodeId;
        }

        [Fact]
        public void LabelsPreprintedBarcodesAndInvoicesPrintAsPdf()
        {
            int hsp = NewHsp("Apply");
            long barcodeId = NewLabel(hsp, out string barcode, out long apply, out long group);
            // Without an instrument setting for this hospital, one barcode gives a one-page label.
            Assert.Equal(1, Pages("api/Tool/BarcodePrint?HspId=" + hsp + "&BarcodeId=" + barcodeId));
            // BarcodePrintV2 takes the barcode text instead of its id and gives the same single
            // page.
            Assert.Equal(1, Pages("api/Tool/BarcodePrintV2?HspId=" + hsp + "&Barcode=" + barcode));
            // Two preprinted barcodes still produce a single page.
            Assert.Equal(1, Pages("api/Tool/PrintPreBarcode?ApplyHspId=" + hsp + "&Barcodes=P1,P2"));

            // Invoice fixture: a register tying barcode, hospital and apply together, a center
            // price of 70 for the group, an active invoice book, and one detail row with UseStatus
            // 2 and RegisterId -1.
            long book = Site.NewId(), detail = Site.NewId(), register = DayId();
            Site.Sql("INSERT INTO CenterRegister (Id, BarcodeId, HspId, ApplyId, CreateTime) VALUES (@p0, @p1, @p2, @p3, now())", register, barcodeId, hsp, apply);
            Site.Sql("INSERT INTO CenterApplyPrice (Id, ApplyGroupId, Price, Status) VALUES (@p0, @p0, 70, 1)", group);
            Site.Sql("INSERT INTO ApprovalBook (Id, UseStatus, Status, Type) VALUES (@p0, 1, 1, 1)", book);
            Site.Sql("INSERT INTO ApprovalDetail (Id, UseStatus, CurrentNum, RegisterId, BookId) VALUES (@p0, 2, '0001', -1, @p1)", detail, book);
            // Inserted only when absent, because ClassNo 1171 / SubClassNo 1 is a fixed key shared
            // across runs.
            Site.Sql("INSERT INTO BasDict (ClassNo, SubClassNo, SubClassName, Status) SELECT 1171, 1, 'Invoice', 1 WHERE NOT EXISTS (SELECT 1 FROM BasDict WHERE ClassNo = 1171 AND SubClassNo = 1)");
            Assert.Equal(1, Pages("api/Tool/ApprovalPrint?ApprovalId=" + book + "&Barcode=" + barcode + "&PrintName=Clerk"));
            // Printing uses the detail: it becomes UseStatus 1, takes this register's id, and
            // records Amount 70, the center price, not the apply group's InspPrice of 80.
            Assert.Equal(register, Convert.ToInt64(Site.Scalar("SELECT RegisterId FROM ApprovalDetail WHERE Id = @p0 AND UseStatus = 1 AND Amount = 70", detail)));
        }

        [Fact]
        public void LabelsFollowTheInstrumentSettingAndPrintingAnswersMistakes()
        {
            // printed and skipped are group ids for two instrument groups on the same machine.
            int hsp = NewHsp("ByMachine"), machine = Site.NewId(), printed = Site.NewId(), skipped = Site.NewId();
            long barcodeId = NewLabel(hsp, out string barcode, out _, out long group);
            // the fee's two groups run on an instrument of the hospital: one prints 2 labels, the other none
            Site.Sql("INSERT INTO InspFeeGroup (Id, FeeId, DepGroup, Status) VALUES (@p0, @p0, @p0, 1)", group);
            // Fee group `group` belongs to the apply group's fee (FeeId = group) and resolves to
            // group `printed` through InfoDepGroup `group`.
            Site.Sql("INSERT INTO InfoDepGroup (Id, GroupId, Status) VALUES (@p0, @p1, 1)", group, (long)printed);
            // A second fee group, id group + 1, for the same fee resolves to group `skipped`.
            Site.Sql("INSERT INTO InspFeeGroup (Id, FeeId, DepGroup, Status) VALUES (@p0, @p1, @p0, 1)", group + 1, group);
            Site.Sql("INSERT INTO InfoDepGroup (Id, GroupId, Status) VALUES (@p0, @p1, 1)", group + 1, (long)skipped);
            Site.Sql("INSERT INTO InfoMachine (Id, Name, Status, HspId) VALUES (@p0, 'PCR', 1, @p1)", machine, hsp);
            // MachineGroup for `printed` has NoMachinePrint 0 and MachinePrintCount 2; the one for
            // `skipped` has NoMachinePrint 1. The expected result is 2 label pages from the first
            // group and none from the second.
            Site.Sql("INSERT INTO MachineGroup (Id, MachineId, GroupId, GroupAlias, Status, NoMachinePrint, MachinePrintCount) VALUES (@p0, @p1, @p2, 'N', 1, 0, 2), (@p3, @p1, @p4, 'X', 1, 1, 1)",
                (long)printed, machine, printed, (long)skipped, skipped);
            // This config row is what makes label printing follow the machine groups for this
            // hospital.
            Site.Sql("INSERT INTO InfoConfig (Id, HspId, Value, Status, Key) VALUES (@p0, @p1, 1, 1, 'BARCODE_PRINT_MACHINE')", (long)Site.NewId(), hsp);
            // Rebuilds the cache so the config row just inserted is seen by BarcodePrint.
            Assert.Equal(1, (int)Site.Get("api/Tool/UpdateCache?Id=1", 0)["State"]);
            Assert.Equal(2, Pages("api/Tool/BarcodePrint?HspId=" + hsp + "&BarcodeId=" + barcodeId));

            // An unknown barcode text gives 200 with an empty body.
            Assert.Empty(Fetch("api/Tool/BarcodePrintV2?HspId=" + hsp + "&Barcode=none" + Site.NewId()).Body);
            // Local helper that runs ApprovalPrint for the given book and returns the Message
            // field of its JSON answer.
            string Approval(long book) => (string)JObject.Parse(Text(Fetch("api/Tool/ApprovalPrint?ApprovalId=" + book + "&Barcode=" + barcode + "&PrintName=x").Body))["Message"];
            // Book -1 does not exist, so ApprovalPrint answers with the no-usable-book message.
            Assert.Equal("请设置一个可用发票本", Approval(-1));
            long unused = Site.NewId();
            Site.Sql("INSERT INTO ApprovalBook (Id, UseStatus, Status, Type) VALUES (@p0, 1, 1, 1)", unused);
            // An existing book is not enough: this test inserts no CenterRegister for the barcode,
            // so the answer is the register-not-found message.
            Assert.Equal("未找到登记信息", Approval(unused));
        }

        [Fact]
        public void ClientProgramsMapIdsAndLookUpUsersMachinesDictionariesAgesAndImages()
        {
            // soft is also reused as the user id at the InfoUser insert below.
            int soft = Site.NewId(), hsp = Site.NewId(), dep = Site.NewId(), machine = Site.NewId(), classNo = Site.NewId();
            // Maps calling system soft to hospital hsp.
            Site.Sql("INSERT INTO InfSoftHsp (Id, SoftId, Status, HspId) VALUES (@p0, @p0, 1, @p1)", soft, hsp);
            Site.Sql("INSERT INTO InfoDep (Id, Name, Status, HspId) VALUES (@p0, 'Lab', 1, @p1)", dep, hsp);
            // InfBasRel Type 0 maps the hospital to 'H-ext' and Type 1 maps the department to
            // 'D-ext', both for this calling system; the four lookups below read these mappings in
            // both directions.
            Site.Sql("INSERT INTO InfBasRel (Id, RelId, Type, SoftId) VALUES (@p0, 'H-ext', 0, @p1), (@p2, 'D-ext', 1, @p1)", (long)hsp, soft, (long)dep);
            Assert.Equal("H-ext", (string)Site.Get("api/Tool/GetHspId?SoftId=" + soft, 0).Single()["RelId"]);
            Assert.Equal(dep, (int)Site.Get("api/Tool/GetDepId?SoftId=" + soft + "&HspId=" + hsp, 0).Single()["Id"]);
            Assert.Equal(dep, (long)Site.Get("api/Tool/GetBasId?SoftId=" + soft + "&Type=1&RelId=D-ext", 0));
            Assert.Equal("D-ext", (string)Site.Get("api/Tool/GetBasRelId?SoftId=" + soft + "&Type=1&Id=" + dep, 0));

            // Keeps the machine type in 2000..31999 so it fits a short; a machine id of 123456
            // gives 123456 % 30000 = 3456, plus 2000, so 5456.
            short type = (short)(machine % 30000 + 2000);
            // ON CONFLICT DO NOTHING lets two tests whose ids map to the same type share the row.
            Site.Sql("INSERT INTO DictMachineType (Id, Status, Name) VALUES (@p0, 1, 'Analyser') ON CONFLICT DO NOTHING", (int)type);
            Site.Sql("INSERT INTO InfoMachine (Id, Name, MachineType, Status, MachineCode) VALUES (@p0, 'M1', @p1, 1, 'C1')", machine, type);
            // MachineList carries the type's name alongside each machine.
            Assert.Equal("Analyser", (string)Site.Get("api/Tool/MachineList", 0).Single(m => (int)m["Id"] == machine)["TypeName"]);
            // Two subclasses under a fresh class number: only the Status 1 one is expected from
            // GetDict.
            Site.Sql("INSERT INTO BasDict (ClassNo, SubClassNo, SubClassName, Status) VALUES (@p0, 1, 'on', 1), (@p0, 2, 'off', 0)", classNo);
            Assert.Equal("on", (string)Site.Get("api/Tool/GetDict?ClassNo=" + classNo, 0).Single()["SubClassName"]);
            string login = "u" + Site.NewId();
            Site.Sql("INSERT INTO InfoUser (Id, Name, Password, Status) VALUES (@p0, @p1, 'pw', 1)", (long)soft, login);
            Site.Sql("INSERT INTO InfoUserExtend (UserId, Name, JobLevel) VALUES (@p0, 'Real Name', 2)", (long)soft);
            // With UserId -1 the lookup goes by login name, and the name returned is the
            // InfoUserExtend name, not the login.
            Assert.Equal("Real Name", (string)Site.Get("api/Tool/GetUserInfo?UserId=-1&UserName=" + login, 0)["Obj"]["Name"]);

            // Seconds since 1970 are computed from local DateTime.Now, the same way the expected
            // answer is formed, with 60 seconds of slack either side.
            long now = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds;
            Assert.InRange((long)Site.Get("api/Tool/GetTimeStamp", 0), now - 60, now + 60);
            // A birth date three years and two days back gives Age 3 with AgeUnit 3.
            var age = Site.Get("api/Tool/GetAge?BirthDate=" + DateTime.Now.AddYears(-3).AddDays(-2).ToString("yyyy-MM-dd"), 0);
            Assert.Equal(3, (int)age["Age"]);
            Assert.Equal(3, (int)age["AgeUnit"]);
            byte[] png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4z8AAAAMBAQDJ/pLvAAAAAElFTkSuQmCC");
            long image = DayId();
            // The image is stored as a data URI string, and GetImage is expected to return exactly
            // the bytes that were base64-encoded after the comma.
            Site.Sql("INSERT INTO CenterRegisterImge (Id, ImgeContent, RegisterId, BarcodeGroupId) VALUES (@p0, @p1, -1, -1)", image, "data:image/jpeg;base64," + Convert.ToBase64String(png));
            Assert.Equal(png, Fetch("api/Tool/GetImage?Id=" + image).Body);
        }

        [Fact]
        public void LookupsAnswerMissingConditionsAndUnknownUsers()
        {
            // UserId -1 with an empty name leaves no condition to search by.
            Assert.Equal("查询条件不能为空", (string)Site.Get("api/Tool/GetUserInfo?UserId=-1&UserName=", 0)["Message"]);
            Assert.Equal("未找到用户信息", (string)Site.Get("api/Tool/GetUserInfo?UserId=-1&UserName=nobody" + Site.NewId(), 0)["Message"]);
            // An unmapped RelId gives 0, not an error message.
            Assert.Equal(0, (long)Site.Get("api/Tool/GetBasId?SoftId=" + Site.NewId() + "&Type=1&RelId=none", 0));
            // An unmapped calling system gives an empty array.
            Assert.Empty(Site.Get("api/Tool/GetHspId?SoftId=" + Site.NewId(), 0));
        }

        /// <summary>
        /// Lowercases the whole text before hashing, then writes the MD5 digest as 32 lowercase hex
        /// digits; the login, timestamp and password are therefore all compared case-insensitively
        /// in this signature.
        /// </summary>
        static string Sign(string text) => string.Concat(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text.ToLower())).Select(b => b.ToString("x2")));

        [Fact]
        public void CheckLoginAcceptsTheSignedPasswordAndJobLevel()
        {
            long user = Site.NewId();
            string login = "c" + user;
            Site.Sql("INSERT INTO InfoUser (Id, Name, Password, Status) VALUES (@p0, @p1, 'Secret', 1)", user, login);
            Site.Sql("INSERT INTO InfoUserExtend (UserId, Name, JobLevel) VALUES (@p0, 'C', 2)", user);
            // The timestamp sent is fixed; the signature must cover login, this same timestamp and
            // the stored password, concatenated in that order.
            string path = "api/Tool/CheckLogin?UserName=" + login + "&TimeStamp=1700000000&PasswordSign=";
            // With a correct signature and the user's JobLevel 2, State is 1 and Message carries
            // the user id.
            var ok = Site.Get(path + Sign(login + "1700000000Secret") + "&JobLevel=2", 0);
            Assert.Equal(1, (int)ok["State"]);
            Assert.Equal(user.ToString(), (string)ok["Message"]);

            // The correct signature with a different JobLevel gives the type-error message, so
            // JobLevel is checked after the password.
            Assert.Equal("类型错误", (string)Site.Get(path + Sign(login + "1700000000Secret") + "&JobLevel=3", 0)["Message"]);
            // A signature over timestamp 1700000001 while 1700000000 is sent fails as a wrong
            // password; JobLevel -1 is passed here.
            Assert.Equal("密码错误", (string)Site.Get(path + Sign(login + "1700000001Secret") + "&JobLevel=-1", 0)["Message"]);
            Assert.Equal("用户名不存在", (string)Site.Get("api/Tool/CheckLogin?UserName=none" + user + "&TimeStamp=1&PasswordSign=x&JobLevel=-1", 0)["Message"]);
        }

        [Fact]
        public void UpdateCacheRebuildsTheHospitalSettingsFromTheDatabase()
        {
            // GetVerify is called with calling system 9999 throughout this test.
            int hsp = NewHsp("Verify");
            string path = "api/Contagion/GetVerify?ApplyHspId=" + hsp;
            Assert.False((bool)Site.Get(path, 9999));
            Site.Sql("INSERT INTO InfoConfig (Id, HspId, Value, Status, Key) VALUES (@p0, @p1, 1, 1, 'COVID19_VERIFY')", (long)Site.NewId(), hsp);
            // Still false after the insert, because GetVerify reads a cache that does not see the
            // new row yet.
            Assert.False((bool)Site.Get(path, 9999));
            Assert.Equal(1, (int)Site.Get("api/Tool/UpdateCache?Id=1", 0)["State"]);
            Assert.True((bool)Site.Get(path, 9999));
        }

        [Fact]
        public void ABookingIsSavedListedWithTheRegistrationsAndDeleted()
        {
            int soft = Site.NewSoft(), contagion = Site.NewId(), hsp = NewHsp("Clinic");
            string card = "1101" + Site.NewId(), q = "?ContagionId=" + contagion + "&PatientIdCard=" + card;
            // A registration made earlier than the booking, whose apply group (Status 4) has a
            // report group pointing at report id register + 1.
            long register = DayId(), apply = DayId(), group = DayId();
            Site.Sql("INSERT INTO InspApply (Id, PatientName) VALUES (@p0, 'Wu')", apply);
            Site.Sql("INSERT INTO CenterRegister (Id, BarcodeId, HspId, ApplyId) VALUES (@p0, -1, @p1, @p2)", register, hsp, apply);
            Site.Sql("INSERT INTO ContagionRegister (CenterRegister, ContagionId, ReserTime, PatientName, PatientIdCard) VALUES (@p0, @p1, now(), 'Wu', @p2)", register, contagion, card);
            Site.Sql("INSERT INTO InspApplyGroup (Id, ApplyId, Status) VALUES (@p0, @p1, 4)", group, apply);
            Site.Sql("INSERT INTO InspReportGroup (Id, ApplyGroupId, ReportBarcodeId) VALUES (@p0, @p0, @p1)", group, register + 1);

            // Posts a booking of Type 3 for the same contagion and ID card; EscortBedNo is empty,
            // so no inpatient lookup is expected.
            var added = Site.Send(HttpMethod.Post, "api/Contagion/AddContagion", soft, new { ApplyHspId = hsp, ContagionId = contagion, Type = 3, PatientName = "Wu", PatientIdCard = card, BirthDate = "1990-01-01", ReserTime = "2030-01-02 09:00", EscortBedNo = "" });
            Assert.Equal(1, (int)JObject.Parse(added.Content.ReadAsStringAsync().Result)["State"]);
            var saved = Site.Get("api/Contagion/GetContagion" + q, soft);
            Assert.Equal("Clinic", (string)saved["ApplyHsp"]);
            Assert.Equal("Wu", (string)saved["PatientName"]);
            var list = Site.Get("api/Contagion/ReportList" + q, soft)["Obj"];
            // The ID card comes back cut to its last four characters.
            Assert.Equal(card.Substring(card.Length - 4), (string)list["IdCard"]);
            // The reported registration is listed first, then the new booking.
            Assert.Equal(new[] { "已报告", "预约中" }, list["ListReport"].Select(r => (string)r["StatusName"]));
            // The listed ReportId comes from InspReportGroup.ReportBarcodeId, which here is
            // register + 1.
            Assert.Equal(register + 1, (long)list["ListReport"][0]["ReportId"]);

            Assert.Equal(1, (int)Site.Get("api/Contagion/DelContagion" + q, soft)["State"]);
            // After deletion GetContagion returns JSON null, and the list keeps only the earlier
            // registration.
            Assert.Equal(JTokenType.Null, Site.Get("api/Contagion/GetContagion" + q, soft).Type);
            Assert.Single(Site.Get("api/Contagion/ReportList" + q, soft)["Obj"]["ListReport"]);
        }

        [Fact]
        public void BookingPagesLookUpHospitalsFeesContactsAndReports()
        {
            int soft = Site.NewSoft(), contagion = Site.NewId(), hsp = NewHsp("Booking");
            // Sample type kept in 2000..31999 so it fits a short, as with the machine type above.
            short sample = (short)(Site.NewId() % 30000 + 2000);
            long fee = Site.NewId(), centerFee = Site.NewId(), dictFee = Site.NewId();
            // A barcode rule from this hospital to the center, returned by ApplyHsp as RuleName.
            Site.Sql("INSERT INTO CenterBarcodeRules (Id, HspId, Rule, CenterHspId, Status) VALUES (@p0, @p1, 'R1', @p2, 1)", Site.NewId(), hsp, Center);
            Assert.Equal("R1", (string)Site.Get("api/Contagion/ApplyHsp?ApplyHspId=" + hsp, soft).Single()["RuleName"]);

            // the contagion's fee (a dictionary fee per sample type) as the hospital and the center hold it
            Site.Sql("INSERT INTO DictSample (Id, Name, Status) VALUES (@p0, 'Swab', 1)", (int)sample);
            // Dictionary class 1206 holds the sample's name under the sample id.
            Site.Sql("INSERT INTO BasDict (ClassNo, SubClassNo, SubClassName, Status) VALUES (1206, @p0, 'Swab', 1)", (int)sample);
            // Two fees for the same sample: the hospital's at 80 with short name 'PCR', and the
            // center's at 60 with an empty short name.
            Site.Sql("INSERT INTO InspFee (Id, FeeName, FeeSname, InspPrice, Status, HspId, SampleId) VALUES (@p0, 'PCR test', 'PCR', 80, 1, @p1, @p2), (@p3, 'PCR center', '', 60, 1, @p4, @p2)",
                fee, hsp, (int)sample, centerFee, Center);
            // Both hospital fees point to the same dictionary fee, so which one FeeList returns
            // depends on the hospital asked.
            Site.Sql("INSERT INTO CenterHspFee (Id, FeeId, Status, HspId, DictFeeId) VALUES (@p0, @p0, 1, @p1, @p2), (@p3, @p3, 1, @p4, @p2)", fee, hsp, dictFee, centerFee, Center);
            // The contagion's fee for sub-type `sample` is that dictionary fee; ContagionType
            // gives the same sub-type Type 3.
            Site.Sql("INSERT INTO ContagionTypeFee (Id, Status, ContagionId, SubType, DictFeeId) VALUES (@p0, 1, @p1, @p2, @p3)", (long)contagion, contagion, sample, dictFee);
            Site.Sql("INSERT INTO ContagionType (Id, Status, Type, ContagionId, SubType) VALUES (@p0, 1, 3, @p1, @p2)", (long)contagion, contagion, sample);
            var fees = Site.Get("api/Contagion/FeeList?ContagionId=" + contagion + "&ApplyHspId=" + hsp, soft).Single();
            // The hospital gets its own fee at 80, with the sample's name and a Type list holding
            // just 3.
            Assert.Equal(new object[] { fee, 80m, "Swab", 3 }, new object[] { (long)fees["FeeId"], (decimal)fees["InspPrice"], (string)fees["SampleName"], (int)fees["Type"].Single() });
            Assert.Equal(centerFee, (long)Site.Get("api/Contagion/FeeList?ContagionId=" + contagion + "&ApplyHspId=" + Center, soft).Single()["FeeId"]);
            Site.Sql("INSERT INTO InfBasRel (Id, RelId, Type, SoftId) VALUES (@p0, 'F-ext', 5, @p1)", fee, soft);
            Assert.Equal("F-ext", (string)Site.Get("api/Contagion/FeeInfo?SampleId=0&FeeId=" + fee, soft)["Obj"]["RelFeeId"]);
            // The expected names are the hospital fee's short name 'PCR' and the center fee's full
            // name, the fee whose short name is empty.
            Assert.Equal(new[] { "PCR", "PCR center" }, Site.Get("api/Contagion/FeeListById?FeeId=" + fee + "," + centerFee, soft).Select(f => (string)f["FeeName"]).OrderBy(n => n));

            // an outside apply group with its report, and the registration search
            long register = DayId(), apply = DayId(), group = DayId(), report = DayId(), barcodeId = DayId();
            string card = "2201" + Site.NewId(), barcode = "C" + Site.NewId();
            Site.Sql("INSERT INTO InspApply (Id, PatientName, PatientType, PatientPhone) VALUES (@p0, 'Xu', 3, '139')", apply);
            Site.Sql("INSERT INTO InspBarcode (Id, Barcode, SampleId) VALUES (@p0, @p1, @p2)", barcodeId, barcode, (int)sample);
            Site.Sql("INSERT INTO CenterRegister (Id, BarcodeId, HspId, ApplyId) VALUES (@p0, @p1, @p2, @p3)", register, barcodeId, hsp, apply);
            Site.Sql("INSERT INTO ContagionRegister (CenterRegister, ContagionId, Type, ReserTime, PatientName, PatientIdCard) VALUES (@p0, @p1, 3, now(), 'Xu', @p2)", register, contagion, card);
            Site.Sql("INSERT INTO InspApplyGroup (Id, ApplyId, FeeId, FeeName, Status) VALUES (@p0, @p1, @p2, 'PCR test', 4)", group, apply, fee);
            Site.Sql("INSERT INTO InspReportGroup (Id, ApplyGroupId, ReportBarcodeId) VALUES (@p0, @p0, @p1)", group, report);
            Site.Sql("INSERT INTO ReportBarcode (Id, BarcodeId, Status) VALUES (@p0, @p1, 1)", report, barcodeId);
            // InfInspRel Type 0 maps the apply group to outside id 'G-ext' for this calling
            // system.
            Site.Sql("INSERT INTO InfInspRel (Id, RelId, Type, SoftId, CreateTime) VALUES (@p0, 'G-ext', 0, @p1, now())", group, soft);
            var applyGroup = Site.Get("api/Contagion/ApplyGroupInfo?RelApplyGroupId=G-ext", soft)["Obj"];
            // ApplyGroupInfo returns the report id as a string.
            Assert.Equal(report.ToString(), (string)applyGroup["ReportBarcodeId"]);
            // Searches from today's date with name 'X', which matches the stored patient 'Xu',
            // filtered by hospital, sample type and contagion; Type -1 is passed as the Type
            // filter.
            string search = Newtonsoft.Json.JsonConvert.SerializeObject(new { BeginTime = DateTime.Now.ToString("yyyy-MM-dd"), EndTime = "", PatientIdCard = "", PatientName = "X", ApplyHspId = hsp, Type = -1, SampleType = sample, ContagionId = contagion });
            var found = Site.Get("api/Contagion/SeachReportList?PageSize=10&PageIndex=1&SearchData=" + Uri.EscapeDataString(search), soft);
            Assert.Equal(1, (int)found["total"]);
            // ReportId in a search row is an array, here with the single report.
            Assert.Equal(new object[] { barcode, card, "PCR test", "Booking", report }, new object[] { (string)found["rows"][0]["Barcode"], (string)found["rows"][0]["PatientIdCard"],
                (string)found["rows"][0]["FeeName"], (string)found["rows"][0]["ApplyHsp"], (long)found["rows"][0]["ReportId"].Single() });

            // Inserted only when absent, because ClassNo 1168 / SubClassNo 3 is a fixed key.
            Site.Sql("INSERT INTO BasDict (ClassNo, SubClassNo, SubClassName, Status) SELECT 1168, 3, 'Close contact', 1 WHERE NOT EXISTS (SELECT 1 FROM BasDict WHERE ClassNo = 1168 AND SubClassNo = 3)");
            // Two areas, one with Status 1 and one with Status 0; only the first is expected from
            // GetContagionArea.
            Site.Sql("INSERT INTO ContagionArea (Id, Status, Name, ContagionId) VALUES (@p0, 1, 'Hand', @p1), (@p0 + 1, 0, 'Foot', @p1)", (long)contagion, contagion);
            // The single SubClassNo returned, 3, matches the Type 3 given to this contagion's
            // ContagionType.
            Assert.Equal(3, (int)Site.Get("api/Tool/GetContagionType?HspId=" + hsp + "&ContagionId=" + contagion, 0).Single()["SubClassNo"]);
            Assert.Equal("Hand", (string)Site.Get("api/Tool/GetContagionArea?ContagionId=" + contagion, 0).Single()["Name"]);
        }

        [Fact]
        public void BookingAnswersUnregisteredSystemsWrongDataAndUnknownIds()
        {
            int soft = Site.NewSoft();
            // soft + 1 is not a registered calling system, so the Contagion API answers 401.
            Assert.Equal(HttpStatusCode.Unauthorized, Site.Send(HttpMethod.Get, "api/Contagion/GetVerify?ApplyHspId=1", soft + 1).StatusCode);
            string Post(object body) => (string)JObject.Parse(Site.Send(HttpMethod.Post, "api/Contagion/AddContagion", soft, body).Content.ReadAsStringAsync().Result)["Message"];
            // An unparsable birth date is answered with the ID-card error message.
            Assert.Equal("身份证号输入有误", Post(new { ContagionId = 1, PatientIdCard = "x", BirthDate = "not a date" }));
            // A bed number that matches no inpatient gives the inpatient-not-found message.
            Assert.Equal("住院病人不存在", Post(new { ContagionId = 1, PatientIdCard = "x", BirthDate = "1990-01-01", EscortBedNo = "bed" + Site.NewId() }));
            Assert.Equal("医嘱无效", (string)Site.Get("api/Contagion/FeeInfo?SampleId=0&FeeId=-5", soft)["Message"]);
            Assert.Equal("外部申请医嘱Id无效", (string)Site.Get("api/Contagion/ApplyGroupInfo?RelApplyGroupId=none" + Site.NewId(), soft)["Message"]);
            // Deleting a booking that does not exist gives State 0.
            Assert.Equal(0, (int)Site.Get("api/Contagion/DelContagion?ContagionId=1&PatientIdCard=none" + Site.NewId(), soft)["State"]);
        }
    }
}
