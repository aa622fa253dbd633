/*
 * Integration tests that drive the CenterRegister HTTP API from outside and then check both the
 * JSON answers and the database rows the calls leave behind. Each test builds its own Center,
 * whose constructor seeds a center, an apply hospital and everything an order needs in a single
 * SQL batch. Tests then call endpoints through Center.Post or Center.Get and read rows back
 * through Site.Scalar. Most flows need a fixed order of calls: an order is submitted before any
 * barcode-based call, a sample is delivered before it is signed, and a fee is charged before
 * repricing is refused.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>A calling system, a center and an apply hospital (rule, department, doctor, sample, one fee priced at the center and at the
    /// configured center 1, a dealer), all with the test's own ids.</summary>
    class Center
    {
        /// <summary>
        /// Soft is the calling-system id sent with every request, and Id keys all seeded rows. The
        /// constructor also writes rows at Id + 1 and Id + 2, so those ids are taken as well.
        /// </summary>
        public readonly int Soft = Site.NewSoft(), Id = Site.NewId();
        /// <summary>
        /// The apply hospital is the second InfoHsp row. For example, Id 500 gives center 500 and
        /// apply hospital 501.
        /// </summary>
        public int Apply => Id + 1;
        /// <summary>
        /// This is the prefix of the apply hospital's barcode rule for this center. Id 500 gives
        /// "R500-", and with the seeded Number 1000 the first pre-generated barcode is "R500-1001".
        /// A second rule for the same hospital, prefixed "Q" plus this value, points at center 1.
        /// </summary>
        public string Rule => "R" + Id + "-";

        public Center()
        {
            // Fee Id belongs to the apply hospital, fee Id + 1 to the center and fee Id + 2 to
            // center 1, and all three map to DictFee Id. The discount details price that dict fee
            // at 15 under this center's discount and at 12 under center 1's, against a base
            // InspPrice of 20. User Id is the only doctor and the salesman of the apply hospital.
            // The BasDict rows are inserted only where their class and subclass are absent, so
            // repeated constructors add no duplicates.
            Site.Sql(@"INSERT INTO InfoHsp (Id, Name, Status, PyCode, WbCode) VALUES (@p0, '中心', 1, 'ZX', 'ZX'), (@p0 + 1, '送检医院', 1, 'SJ', 'SJ');
INSERT INTO CenterBarcodeRules (Id, HspId, Rule, Number, CenterHspId, PreFlag, Status, PatientType, ReportHsp, ApprovalDis, AutoSendId)
  VALUES (@p0, @p0 + 1, @p1, 1000, @p0, 0, 1, 0, '', 0, -1), (@p0 + 1, @p0 + 1, 'Q' || @p1, 1000, 1, 0, 1, 0, '', 0, -1);
INSERT INTO InfoDep (Id, Name, Status, HspId, DepType, Display, PyCode, WbCode) VALUES (@p0, '内科', 1, @p0 + 1, 1, 1, 'NK', 'MT'), (@p0 + 1, '检验科', 1, @p0, 1, 1, 'JYK', 'SWT');
INSERT INTO InfoDepGroup (Id, DepId, GroupId, MethodId, Status) VALUES (@p0, @p0 + 1, 1, 1, 1);
INSERT INTO InfoUser (Id, Name, Status, DefaultDepId) VALUES (@p0, 'u' || @p0, 1, @p0);
INSERT INTO InfoUserExtend (UserId, Name, DepName, JobLevel, PyCode, WbCode) VALUES (@p0, '张医生', '内科', 1, 'ZYS', 'XAW');
INSERT INTO BasDepUser (Id, Status, DepId, UserId) VALUES (@p0, 1, @p0, @p0);
INSERT INTO InfoHspSalesman (Id, Status, HspId, UserId) VALUES (@p0, 1, @p0 + 1, @p0);
INSERT INTO CenterArea (Id, Name, Status) VALUES (@p0, '东区', 1);
INSERT INTO DictSample (Id, Name, Status) VALUES (@p0, '血液', 1);
INSERT INTO DictFee (Id, FeeName, Status, Code, PyCode) VALUES (@p0, '血常规' || @p0, 1, 'X' || @p0, 'XCG' || @p0);
INSERT INTO InspFee (Id, FeeName, FeeSname, InspPrice, FeeType, InspType, Status, SupportFree, WbCode, PyCode, HspId, SampleId)
  VALUES (@p0, '血常规', 'XCG', 20, 1, 1, 1, 0, 'TIA', 'XCG', @p0 + 1, @p0), (@p0 + 1, '血常规', 'XCG', 20, 1, 1, 1, 0, 'TIA', 'XCG', @p0, @p0),
         (@p0 + 2, '血常规', 'XCG', 20, 1, 1, 1, 0, 'TIA', 'XCG', 1, @p0);
INSERT INTO CenterHspFee (Id, FeeId, Status, HspId, DictFeeId) VALUES (@p0, @p0, 1, @p0 + 1, @p0), (@p0 + 1, @p0 + 1, 1, @p0, @p0), (@p0 + 2, @p0 + 2, 1, 1, @p0);
INSERT INTO CenterGdis (Id, CenterHspId, HspId, Name, Status, Rate) VALUES (@p0, @p0, @p0 + 1, '折扣', 1, 1), (@p0 + 1, 1, @p0 + 1, '折扣', 1, 1);
INSERT INTO CenterGdisDetail (Id, Status, DictFeeId, GdisId, Price, ""order"") VALUES (@p0, 1, @p0, @p0, 15, 1), (@p0 + 1, 1, @p0, @p0 + 1, 12, 1);
INSERT INTO SampleShare (Id, ShareName, Status, HspId, OnlySingle) VALUES (@p0, '血液管', 1, @p0, 0);
INSERT INTO SampleShareFee (Id, ShareId, FeeId, Status) VALUES (@p0, @p0, @p0, 1), (@p0 + 1, @p0, @p0 + 1, 1), (@p0 + 2, @p0, @p0 + 2, 1);
INSERT INTO InspFeeSample (Id, FeeId, Status, SampleId) VALUES (@p0, @p0 + 1, 1, @p0), (@p0 + 1, @p0, 1, @p0);
INSERT INTO InfoDealers (Id, CenterHspId, Name, Code, Status, PreFlag, Number, Level) VALUES (@p0, 1, '经销商', 'D' || @p0, 1, 0, 0, 1);
INSERT INTO BasDealersHsp (Id, DealersId, HspId, Status) VALUES (@p0, @p0, @p0 + 1, 1);
INSERT INTO BasDict (ClassNo, ClassName, SubClassNo, SubClassName, Describe, Status)
  SELECT c, '', s, n, @p0::text, 1 FROM (VALUES (1205, 1, '动物检验'), (1205, 2, '动物病理'), (1171, 1, '增值税发票'), (1174, 0, '现金'), (1174, 1, '月结')) v(c, s, n)
  WHERE NOT EXISTS (SELECT 1 FROM BasDict d WHERE d.ClassNo = v.c AND d.SubClassNo = v.s);", Id, Rule);
        }

        /// <summary>
        /// A null body is sent as an empty string, so endpoints that take only query parameters can
        /// still be posted to. The answer always goes through Parse.
        /// </summary>
        public JToken Post(string path, object body) => Parse(Site.Send(HttpMethod.Post, "api/CenterRegister/" + path, Soft, body ?? ""));
        /// <summary>
        /// Uses the same route prefix and calling system as Post, but returns whatever Site.Get
        /// yields, with no status check here.
        /// </summary>
        public JToken Get(string path) => Site.Get("api/CenterRegister/" + path, Soft);
        static JToken Parse(HttpResponseMessage response)
        {
            // Reads the body synchronously with .Result, because the test methods are not async.
            var text = response.Content.ReadAsStringAsync().Result;
            // Checks the status before parsing, so a failing endpoint shows its status and error
            // body in the test output instead of a JSON parse error.
            Assert.True(response.StatusCode == HttpStatusCode.OK, response.StatusCode + ": " + text);
            return JToken.Parse(text);
        }

        /// <summary>Submits one order of the apply hospital's fee (SubmitOrder) and returns its barcode.</summary>
        public string Order(string relLisId, string relApplyId, string idCard = "")
        {
            // Orders the apply hospital's own fee Id. The barcode is then read from the database
            // by relLisId, not taken from the answer.
            Assert.Equal(1, (int)Post("SubmitOrder", OrderBody(relLisId, relApplyId, Id, idCard))["State"]);
            return Barcode(relLisId);
        }
        /// <summary>
        /// The body carries InspPrice -1 and an empty FeeName. The tests then find the center's
        /// discounted price 15 stored, so the price is not taken from the body. idCard fills
        /// PatientIdCard; the IdCard field stays empty.
        /// </summary>
        public object OrderBody(string relLisId, string relApplyId, long fee, string idCard = "") => new
        {
            CenterHspId = Id, ApplyHspId = Apply, RelLisId = relLisId, RelApplyId = relApplyId, FeeId = fee, FeeName = "", InspPrice = -1, SampleId = Id,
            ExcuteDepId = -1, CollectMethod = 1, Fast = 0, OpenTime = "2024-05-01 08:00", OpenDepName = "内科", OpenName = "张医生", ConfirmDepName = "内科",
            ConfirmName = "李护士", PatientName = "王五", Sex = 1, BirthDate = "1990-01-01", PatientType = 0, PatientId = "P1", IdHspOut = "M1", IdCard = "",
            CardType = 1, PatientIdCard = idCard, PatientPhone = "", BedNo = "", Address = "", Diagnosis = "", Remarks = "", InvoiceNo = ""
        };
        /// <summary>
        /// Follows the order's InfInspRel row (Type 0, this Soft, this relLisId) through
        /// InspBarcodeGroup to its barcode. UnregisteredSystemsAreRefused expects null here when
        /// nothing was stored.
        /// </summary>
        public string Barcode(string relLisId) => (string)Site.Scalar(@"SELECT b.Barcode FROM InfInspRel r JOIN InspBarcodeGroup bg ON bg.ApplyGroupId = r.Id
            JOIN InspBarcode b ON b.Id = bg.BarcodeId WHERE r.Type = 0 AND r.SoftId = @p0 AND r.RelId = @p1", Soft, relLisId);
        /// <summary>
        /// Unboxing the scalar to long throws if no barcode with that text exists.
        /// </summary>
        public long BarcodeId(string barcode) => (long)Site.Scalar("SELECT Id FROM InspBarcode WHERE Barcode = @p0", barcode);
        /// <summary>An animal order of the center-1 fee (SubmitAnimalOrder / SubmitAnimalPathologyOrder body).</summary>
        public JObject AnimalBody(string relLisId) => JObject.FromObject(new
        {
            ApplyHspId = Apply, CenterHspId = Id, OpenTime = "2024-05-01 08:00", OpenName = "张医生", OpenDocId = Id, OpenDepName = "内科", RelLisId = relLisId,
            ExcuteDepId = -1, PatientName = "旺财", Sex = 1, IdHspOut = "M9", PatientPhone = "1", CardType = 1, BirthDate = "2020-01-01", AgeNum = -1, Year = -1,
            Month = -1, Day = -1, PatientId = "PET", PetType = 2, ConfirmDeptId = Id, CollectTime = "2024-05-01 08:00", CollectDocId = Id, CollectDoc = "张医生",
            OrderDetail = new[] { new { FeeId = Id, FeeName = "", InspPrice = -1, SampleId = Id, RelLisId = relLisId, Barcode = "" } },
            PathologyType = 1, ColorInfo = "红色", NumberInfo = "单部位单个", GrosInfo = "息肉状", GrowtInfo = "膨胀性", TextureInfo = "软", SpeedInfo = "快", CellInfo = "血液",
            FileList = new string[0]
        });
    }

    /// <summary>
    /// Every test builds a fresh Center, so it works only on the rows that its own Center seeded or
    /// its own calls created.
    /// </summary>
    public class CenterRegisterTests
    {
        /// <summary>
        /// Exercises the read-only lookups a registration form uses, each answered from the rows
        /// seeded by the Center constructor.
        /// </summary>
        [Fact]
        public void LookupsAnswerTheRegistrationFormOfAnApplyHospital()
        {
            var c = new Center();
            // The rule and doctor come from the apply hospital's CenterBarcodeRules row and from
            // department Id, through BasDepUser, to user Id's InfoUserExtend name.
            var hsp = c.Get($"GetApplyHspInfo?CenterHspId={c.Id}&ApplyHspId={c.Apply}")["Obj"];
            Assert.Equal(c.Rule, (string)hsp["Rule"]);
            Assert.Equal("张医生", (string)hsp["DepDocInfo"][0]["DocInfo"][0]["DocName"]);
            var fees = c.Post("GetApplyFeeInfo", new { CenterHspId = c.Id, ApplyHspId = c.Apply, InspType = new int[0], ShareId = -1 })["Obj"];
            // DisPrice is 15 from this center's discount detail, not the base price 20. Single
            // proves that exactly one fee is offered to the apply hospital.
            Assert.Equal(15m, (decimal)fees.Single()["DisPrice"]);
            // ShareId is Id because the seeded SampleShare row Id contains fee Id.
            Assert.Equal(c.Id, (long)c.Get($"GetSingleApplyFeeInfo?CenterHspId={c.Id}&ApplyHspId={c.Apply}&FeeId={c.Id}")["Obj"]["ShareId"]);
            // Sample Id comes from the InspFeeSample row that links fee Id to sample Id.
            Assert.Equal(c.Id, (int)c.Post("GetMultipleApplyFeeInfo", new { CenterHspId = c.Id, ApplyHspId = c.Apply, FeeId = new[] { c.Id } })["Obj"].Single()["SampleId"][0]);
            // Without a CenterHspId the price is 12, which is center 1's discount detail for the
            // same dict fee.
            Assert.Equal(12m, (decimal)c.Post("GetMultipleApplyFeeInfoByTypeAndName", new { ApplyHspId = c.Apply, InspType = new[] { 1 }, FeeName = "" })["Obj"].Single()["DisPrice"]);
            // Center 1's fee Id + 2 maps back to the apply hospital's fee Id, because both share
            // DictFee Id.
            var rel = c.Post("GetHspCenterFeeRelations", new { ApplyHspId = c.Apply, FeeId = new[] { c.Id + 2 } })["Obj"].Single();
            Assert.Equal(new long[] { c.Id, c.Id + 2 }, new[] { (long)rel["FeeId"], (long)rel["CenterFeeId"] });
            // This endpoint answers with a bare array, not an Obj wrapper.
            Assert.Contains(c.Get($"GetBarcodeRuleInfo?CenterHspId={c.Id}"), r => (int)r["ApplyHspId"] == c.Apply);
            // BusinessId Id reaches the apply hospital through the InfoHspSalesman row that links
            // user Id to hospital Id + 1.
            Assert.Contains(c.Get($"GetApplyHspInfoByBusinessInfo?CenterHspId={c.Id}&BusinessId={c.Id}")["Obj"], h => (int)h["Id"] == c.Apply);
            Assert.Contains(c.Get($"GetApplyAreaInfoByBusinessInfo?CenterHspId={c.Id}&BusinessId={c.Id}")["Obj"][0]["HspInfo"], h => (int)h["Id"] == c.Apply);
            Assert.Contains(c.Get("GetApplyAreaInfo"), a => (long)a["AreaId"] == c.Id);
            // The py code is "XCG" followed by Id, so only this test's DictFee row can match.
            Assert.Equal(c.Id, (long)c.Get("GetDictFeeInfo?PyFeeName=XCG" + c.Id)["Obj"].Single()["DictFeeId"]);
            // No sample is registered under Rule + "77". The call still finds fee Id, so the apply
            // hospital is resolved from the barcode's rule prefix.
            var mix = c.Post("GetApplyFeeInfoByMix", new { Barcode = c.Rule + "77", InspType = new[] { 1 }, CenterHspId = c.Id })["Obj"].Single();
            Assert.Equal(c.Id, (long)mix["FeeId"]);
            var share = c.Post("RequestShareDetailInfo", new { OrderDetail = new[] { new { FeeId = c.Id + 2, SampleId = c.Id } } });
            // FeeIds is a list bounded by commas on both sides; for example, Id 500 gives ",502,".
            Assert.Equal($",{c.Id + 2},", (string)share["Obj"].Single()["FeeIds"]);
        }

        /// <summary>
        /// Checks what a single order and a batch order write.
        /// </summary>
        [Fact]
        public void SubmittedOrdersWriteRegistrationBarcodeFeeAndCenterPrice()
        {
            var c = new Center();
            // The id card "110" is passed only so that PatientIdCard is not empty.
            string barcode = c.Order("L1", "A1", "110");
            Assert.StartsWith(c.Rule, barcode);
            // The stored center price is the discounted 15, which confirms that the -1 price in
            // the body was replaced.
            Assert.Equal(15m, (decimal)Site.Scalar(@"SELECT p.Price FROM CenterApplyPrice p JOIN InfInspRel r ON r.Id = p.ApplyGroupId WHERE r.SoftId = @p0 AND r.RelId = 'L1'", c.Soft));
            // The apply doctor stored is user Id, the only doctor in the apply hospital's seeded
            // department.
            Assert.Equal((long)c.Id, (long)Site.Scalar("SELECT ApplyDocId FROM CenterRegister WHERE BarcodeId = @p0", c.BarcodeId(barcode)));
            // The batch keeps the patient data from OrderBody with an empty RelLisId. Each
            // OrderDetail line then supplies its own RelLisId and fee.
            var batch = JObject.FromObject(c.OrderBody("", "A2", c.Id));
            // Fee -5 matches no fee, so only the L2 line can be ordered.
            batch["OrderDetail"] = JArray.FromObject(new[] { new { FeeId = c.Id, InspPrice = -1, SampleId = c.Id, RelLisId = "L2" }, new { FeeId = -5, InspPrice = -1, SampleId = c.Id, RelLisId = "L3" } });
            var answer = c.Post("BatchSubmitOrder", batch);
            // Single shows that the invalid line returns no barcode, while the valid one still
            // returns the barcode that was stored for L2.
            Assert.Equal(c.Barcode("L2"), (string)answer["Obj"].Single()["Barcode"]);
            // The invalid line is reported only in the batch's overall Message.
            Assert.Contains("医嘱无效", (string)answer["Message"]);
        }

        /// <summary>
        /// Submits and edits one animal order and one pathology order, then checks the stored names
        /// and the uploaded file.
        /// </summary>
        [Fact]
        public void AnimalAndPathologyOrdersAreSubmittedAndEdited()
        {
            var c = new Center();
            var animal = c.Post("SubmitAnimalOrder", c.AnimalBody("AL1"));
            Assert.Equal(1, (int)animal["State"]);
            var edit = c.AnimalBody("AL1");
            edit["PatientName"] = "来福";
            // Edits find the order by the barcode that the submission returned. NeedsRule tests
            // show that an edit with an empty barcode is refused.
            edit["OrderDetail"][0]["Barcode"] = animal["Obj"][0]["Barcode"];
            Assert.Equal(1, (int)c.Post("EditAnimalOrder", edit)["State"]);
            var pathology = c.Post("SubmitAnimalPathologyOrder", c.AnimalBody("PL1"));
            Assert.Equal(1, (int)pathology["State"]);
            edit = c.AnimalBody("PL1");
            edit["PatientName"] = "小黑";
            edit["OrderDetail"][0]["Barcode"] = pathology["Obj"][0]["Barcode"];
            // FileList carries the file as base64; bytes 1, 2, 3 encode to "AQID".
            edit["FileList"] = new JArray(Convert.ToBase64String(new byte[] { 1, 2, 3 }));
            Assert.Equal(1, (int)c.Post("EditAnimalPathologyOrder", edit)["State"]);
            // Follows the stored file from DomFile through DomFileApply and the registration to
            // the pathology barcode.
            string saved = (string)Site.Scalar(@"SELECT f.Location FROM DomFile f JOIN DomFileApply d ON d.FileCode = f.FileCode JOIN CenterRegister r ON r.ApplyId = d.ApplyId
                JOIN InspBarcode b ON b.Id = r.BarcodeId WHERE b.Barcode = @p0 AND r.HspId = @p1", (string)pathology["Obj"][0]["Barcode"], c.Apply);
            // The stored location starts with the configured Upload folder and a separator, so it
            // is relative and is resolved against Site.Root below.
            Assert.StartsWith(Site.Setting("Upload") + Path.DirectorySeparatorChar, saved);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(Site.Root, saved)));
            // Both edits must have replaced the patient name on the InspApply row behind each
            // barcode.
            foreach (var (answer, name) in new[] { (animal, "来福"), (pathology, "小黑") })
                Assert.Equal(name, Site.Scalar(@"SELECT a.PatientName FROM InspBarcode b JOIN CenterRegister r ON r.BarcodeId = b.Id JOIN InspApply a ON a.Id = r.ApplyId
                    WHERE b.Barcode = @p0 AND r.HspId = @p1", (string)answer["Obj"][0]["Barcode"], c.Apply));
        }

        /// <summary>
        /// Walks pre-generated barcodes through making, printing, checking and clearing the
        /// pre-generate mark.
        /// </summary>
        [Fact]
        public void PreGeneratedBarcodesAreMadeListedPrintedAndChecked()
        {
            var c = new Center();
            // The rule's Number 1000 is advanced before use, so the first barcode ends in 1001.
            string barcode = (string)c.Get($"GeneratePreBarcode?CenterHspId={c.Id}&ApplyHspId={c.Apply}")["Message"];
            Assert.Equal(c.Rule + "1001", barcode);
            // The counter persists between calls, so two more barcodes follow as 1002 and 1003.
            Assert.Equal(new[] { c.Rule + "1002", c.Rule + "1003" }, c.Get($"BatchGeneratePreBarcode?CenterHspId={c.Id}&ApplyHspId={c.Apply}&Count=2")["Obj"].Select(t => (string)t));
            // PrintPreBarcode answers with a PDF, so it goes through Site.Send rather than Post,
            // which would parse JSON.
            var pdf = Site.Send(HttpMethod.Get, $"api/CenterRegister/PrintPreBarcode?Barcodes={c.Rule}1002,{c.Rule}1003&ApplyHspId={c.Apply}", c.Soft);
            Assert.StartsWith("%PDF", pdf.Content.ReadAsStringAsync().Result);
            // A freshly generated barcode that has not been registered passes the check.
            Assert.Equal(1, (int)c.Post("CheckPreBarcode?Barcode=" + barcode, null)["State"]);
            // This order gets a barcode from the rule, and the check then reports it as used.
            string used = c.Order("L1", "A1");
            Assert.Equal("条码已使用", (string)c.Post("CheckPreBarcode?Barcode=" + used, null)["Message"]);
            long usedId = c.BarcodeId(used);
            // The used barcode is listed by GetBarcodeIdByPreGernerate until
            // UpdateRegisterPreGenerate clears it.
            Assert.Contains(usedId, c.Get("GetBarcodeIdByPreGernerate").Select(t => (long)t));
            Assert.Equal(1, (int)c.Post("UpdateRegisterPreGenerate", new[] { usedId })["State"]);
            Assert.DoesNotContain(usedId, c.Get("GetBarcodeIdByPreGernerate").Select(t => (long)t));
        }

        /// <summary>
        /// Checks that printing an approval consumes the book's current number and records the
        /// amount.
        /// </summary>
        [Fact]
        public void ApprovalPrintGivesTheSampleTheBooksNextNumber()
        {
            var c = new Center();
            // Seeds a book numbered A1 to A2 with A1 current, and two unassigned details
            // (RegisterId -1, UseStatus 2).
            Site.Sql(@"INSERT INTO ApprovalBook (Id, UseStatus, Status, CreateTime, CreateId, CreateName, Type, GetTime, GetId, GetName, BeginNum, EndNum, CurrentNum)
                VALUES (@p0, 1, 1, now(), @p0, '张', 1, now(), @p0, '张', 'A1', 'A2', 'A1');
                INSERT INTO ApprovalDetail (Id, UseStatus, CurrentNum, RegisterId, BookId, Amount, UpdateTime) VALUES (@p0, 2, 'A1', -1, @p0, 0, now()), (@p0 + 1, 2, 'A2', -1, @p0, 0, now());", c.Id);
            var list = c.Get("ApprovalList");
            Assert.Equal(1, (int)list["State"]);
            Assert.Contains(list["Obj"], b => (long)b["ApprovalId"] == c.Id && (string)b["TypeName"] != null);
            // A barcode with no registration is refused before anything is printed.
            Assert.Equal("未找到登记信息", (string)c.Get($"ApprovalPrint?ApprovalId={c.Id}&Barcode={c.Rule}none&PrintName=T")["Message"]);
            string barcode = c.Order("L1", "A1");
            var pdf = Site.Send(HttpMethod.Get, $"api/CenterRegister/ApprovalPrint?ApprovalId={c.Id}&Barcode={barcode}&PrintName=T", c.Soft);
            Assert.StartsWith("%PDF", pdf.Content.ReadAsStringAsync().Result);
            // Detail A1 now carries the sample's center price 15 and UseStatus 1.
            Assert.Equal(15m, (decimal)Site.Scalar("SELECT Amount FROM ApprovalDetail WHERE Id = @p0 AND UseStatus = 1", (long)c.Id));
            // The book has moved on from A1 to A2.
            Assert.Equal("A2", Site.Scalar("SELECT CurrentNum FROM ApprovalBook WHERE Id = @p0", (long)c.Id));
        }

        /// <summary>
        /// Walks one registered sample through read, update, barcode replacement and delete.
        /// </summary>
        [Fact]
        public void RegisteredSampleIsReadUpdatedReplacedAndDeleted()
        {
            var c = new Center();
            string barcode = c.Order("L1", "A1");
            var info = c.Get($"GetSampleInfo?Barcode={barcode}&Resigter=0&SignUserId=-1")["Obj"];
            // The values come from OrderBody and from the center price of 15.
            Assert.Equal(new object[] { "王五", "内科", 15m }, new object[] { (string)info["PatientName"], (string)info["OpenDepName"], (decimal)info["FeeInfo"].Single()["DisPrice"] });
            Assert.Equal(1, (int)c.Post("UpdateSample", new { Barcode = barcode, PatientName = "赵七", CollectTime = "2024-05-02 09:00", ChargeMethod = 1, RelBarcode = "R2" })["State"]);
            info = c.Get($"GetSampleInfo?Barcode={barcode}&Resigter=0&SignUserId=-1")["Obj"];
            // ChargeMethod 1 is shown as the class-1174 subclass-1 name seeded in BasDict.
            // IdHspOut "M1" is kept from the order even though the update did not send it.
            Assert.Equal(new[] { "赵七", "2024-05-02 09:00", "R2", "月结", "M1" }, new[] { "PatientName", "CollectTime", "RelBarcode", "ChargeMethodName", "IdHspOut" }.Select(k => (string)info[k]));
            string replaced = c.Rule + "NEW";
            // An empty Message means that the replacement was accepted.
            Assert.Equal("", (string)c.Post("BarcodeReplace", new[] { new { OldBarcode = barcode, NewBarcode = replaced } }).Single()["Message"]);
            Assert.Equal(1, (int)c.Get("DeleteSample?Barcode=" + replaced)["State"]);
            // After deletion the replaced barcode no longer resolves to a registration.
            Assert.Equal("未登记过", (string)c.Get($"GetSampleInfo?Barcode={replaced}&Resigter=0&SignUserId=-1")["Message"]);
            // The deleted registration stays with Status 0, and its barcode text now ends with the
            // replaced barcode in square brackets. In PostgreSQL LIKE, the bracket is a literal.
            Assert.Equal((short)0, Site.Scalar("SELECT r.Status FROM CenterRegister r JOIN InspBarcode b ON b.Id = r.BarcodeId WHERE b.Barcode LIKE '%[' || @p0 || ']'", replaced));
        }

        /// <summary>
        /// Takes one sample's fee through repricing, charging and a repeated refund.
        /// </summary>
        [Fact]
        public void FeesOfASampleAreChargedRepricedAndRefunded()
        {
            var c = new Center();
            string barcode = c.Order("L1", "A1");
            // JiaGe is the new price, and it becomes the sample's DisPrice of 18.
            Assert.Equal(1, (int)c.Post($"YueJieTiaoJiaByBarcode?Barcode={barcode}&JiaGe=18", null)["State"]);
            Assert.Equal(18m, (decimal)c.Get($"GetSampleInfo?Barcode={barcode}&Resigter=0&SignUserId=-1")["Obj"]["FeeInfo"].Single()["DisPrice"]);
            // Answers come per RelApplyId in request order, so unknown A9 gets its own message
            // while A1 is charged.
            var fee = c.Post("BatchChangeFeeStatus", new { RelApplyId = new[] { "A1", "A9" }, FeeState = 1, RelDepName = "内科", RelUserName = "张医生", RelFeeExecId = "F1", InvoiceNo = "INV", ApplyHspId = c.Apply });
            Assert.Equal(new[] { "成功", "未找到申请单" }, fee["Obj"].Select(t => (string)t["Message"]));
            // The invoice number is kept on the HisFeeLog row that the charged apply group points
            // to.
            Assert.Equal("INV", Site.Scalar("SELECT l.InvoiceNo FROM InspApplyGroup g JOIN HisFeeLog l ON l.Id = g.FeeLogId JOIN InfInspRel r ON r.Id = g.Id WHERE r.SoftId = @p0", c.Soft));
            // Once charged, the sample can no longer be repriced.
            Assert.Equal("已经结算！", (string)c.Post($"YueJieTiaoJiaByBarcode?Barcode={barcode}&JiaGe=10", null)["Message"]);
            // The same barcode and fee are refunded twice. Only the first succeeds, and the second
            // finds nothing left to refund.
            var refund = c.Post("RefundByBarcodeAndFeeId", new[] { new { Barcode = barcode, FeeId = (long)c.Id }, new { Barcode = barcode, FeeId = (long)c.Id } })["Obj"];
            Assert.Equal(new[] { "退费成功", "未找到该医嘱或已退费" }, refund.Select(t => (string)t["Message"]));
            // After the refund the barcode's Status is 4.
            Assert.Equal((short)4, Site.Scalar("SELECT Status FROM InspBarcode WHERE Barcode = @p0", barcode));
        }

        /// <summary>
        /// Registers a mixed sample for two persons, then updates one of them.
        /// </summary>
        [Fact]
        public void MixedSampleRegistersEveryPersonAndIsDelivered()
        {
            var c = new Center();
            string batch = c.Rule + "M1";
            // Person builds one entry of SampleInfo, with a RelBarcode, id card and name for each
            // person.
            object Person(string rel, string name) => new { RelBarcode = rel, PatientIdCard = "1" + rel, PatientName = name, PatientPhone = "", CollectTime = "2024-05-03 10:00", Sex = 1, Age = 30, AgeUnit = 3, IdHspOut = "", ChargeMethod = 0 };
            // The first call carries DeliverName, and the query below requires a delivered
            // barcode.
            var body = new { BatchBarcode = batch, ApplyFeeId = c.Id, OpenDepName = "内科", RecordId = c.Id, DeliverName = "auto", SampleInfo = new[] { Person("P1", "甲"), Person("P2", "乙") } };
            Assert.Equal(1, (int)c.Post("UpdateSampleByMix", body)["State"]);
            // The second call names only P1 and no deliverer, yet P2's registration must survive
            // it.
            Assert.Equal(1, (int)c.Post("UpdateSampleByMix", new { BatchBarcode = batch, ApplyFeeId = c.Id, OpenDepName = "内科", RecordId = c.Id, SampleInfo = new[] { Person("P1", "甲改") } })["State"]);
            // Concatenates RelBarcode, name and hospital for each registration, sorted by
            // RelBarcode, and only while the batch barcode has Status 2 and a DeliverLogId.
            string query = @"SELECT string_agg(r.RelBarcode || a.PatientName || r.HspId, ',' ORDER BY r.RelBarcode) FROM CenterRegister r JOIN InspApply a ON a.Id = r.ApplyId
                JOIN InspBarcode b ON b.Id = r.BarcodeId WHERE b.Barcode = @p0 AND b.Status = 2 AND b.DeliverLogId > 0";
            // For apply hospital 501 this reads "P1甲改501,P2乙501".
            Assert.Equal($"P1甲改{c.Apply},P2乙{c.Apply}", Site.Scalar(query, batch));
        }

        /// <summary>
        /// Follows the status changes of one sample through deliver, cancel, redeliver and sign.
        /// </summary>
        [Fact]
        public void SamplesAreDeliveredCancelledRedeliveredAndSigned()
        {
            var c = new Center();
            long id = c.BarcodeId(c.Order("L1", "A1"));
            // CenterRegister.Status is 2 after delivery and returns to 1 when the delivery is
            // cancelled.
            string status = "SELECT Status FROM CenterRegister WHERE BarcodeId = @p0";
            Assert.Equal(1, (int)c.Post("Deliver", new { BarcodeId = new[] { id }, ColdId = "C" + c.Id })["State"]);
            Assert.Equal((short)2, Site.Scalar(status, id));
            // The ColdId sent with the delivery is stored as the cold number of the batch that
            // holds the barcode.
            Assert.Equal("C" + c.Id, Site.Scalar("SELECT k.ColdNumber FROM ColdBatchRel k JOIN InspBatchBarcode x ON x.BatchId = k.BatchId WHERE x.BarcodeId = @p0", id));
            Assert.Equal(1, (int)c.Get("CancelDeliver?BarcodeIds=" + id)["State"]);
            Assert.Equal((short)1, Site.Scalar(status, id));
            // DeliverByBarcode takes barcode texts rather than ids. Signing needs this second
            // delivery after the cancel.
            Assert.Equal(1, (int)c.Post("DeliverByBarcode", new[] { c.Barcode("L1") })["State"]);
            Assert.Equal(1, (int)c.Post("Sign", new { BarcodeId = id, SignId = c.Id })["State"]);
            // Signing sets the InspBarcode Status to 3.
            Assert.Equal((short)3, Site.Scalar("SELECT Status FROM InspBarcode WHERE Id = @p0", id));
        }

        /// <summary>
        /// Checks that a delivery batch takes its barcode from the BasBarcodeRules row seeded for
        /// hospital Id.
        /// </summary>
        [Fact]
        public void DeliveriesTakeALetteredBatchRule()
        {
            var c = new Center();
            // This rule row has BarcodeType 2, the prefix "ZB" and Number 0.
            Site.Sql("INSERT INTO BasBarcodeRules (Id, HspId, BarcodeType, Rule, NumDate, Number) VALUES (@p0, @p0, 2, 'ZB', now(), 0)", c.Id);
            long id = c.BarcodeId(c.Order("L1", "A1"));
            Assert.Equal(1, (int)c.Post("Deliver", new { BarcodeId = new[] { id } })["State"]);
            Assert.StartsWith("ZB", (string)Site.Scalar("SELECT b.Barcode FROM InspBatch b JOIN InspBatchBarcode x ON x.BatchId = b.Id WHERE x.BarcodeId = @p0", id));
        }

        /// <summary>
        /// Checks the list, statistics and report queries against one delivered order and seeded
        /// report rows.
        /// </summary>
        [Fact]
        public void QueriesListOrdersBarcodesBatchesStatisticsAndReports()
        {
            var c = new Center();
            string barcode = c.Order("L1", "A1");
            long id = c.BarcodeId(barcode);
            // This delivery is not asserted; it only creates the batch that BatchList counts.
            c.Post("Deliver", new { BarcodeId = new[] { id }, ColdId = "" });
            // The batch is created at run time, so BatchList is queried for today, while order
            // queries use the order's fixed open day.
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            Assert.Equal(1, (int)c.Get($"BatchList?DeliverUserId=-1&BeginTime={today}&EndTime={today}&ApplyHspId={c.Apply}").Single()["SampleCount"]);
            var list = c.Post("BarcodeList", new { BeginTime = "2024-05-01", EndTime = "2024-05-01", BatchId = -1, RegisterUserId = c.Id, BarcodeStatus = -1 });
            Assert.Equal(barcode, (string)list.Single()["Barcode"]);
            var page = c.Post("SearchBarcodeList", new { BeginTime = "2024-05-01 00:00", EndTime = "2024-05-01 23:59", RegisterUserId = -1, BarcodeStatus = -1, ApplyHspId = c.Apply, AreaId = -1, PageIndex = 1, PageSize = 10 });
            // The paged search returns its count under a lower-case total key.
            Assert.Equal(1, (int)page["total"]);
            var stat = c.Post("RegisterStatistics", new { Type = "Fee", BeginTime = "2024-05-01 00:00", EndTime = "2024-05-01 23:59", CenterHspId = c.Id, RegisterUserId = -1 });
            Assert.Equal(1, (int)stat.Single()["SampleCount"]);
            // Seeds an audited report for the barcode a day after the order, with ReportSample's
            // SampleId bound to Id.
            Site.Sql(@"INSERT INTO ReportBarcode (Id, MachineId, BarcodeId, Status, PrintFlag, CreateTime, ConfirmLogId, SendLogId) VALUES (@p0, 1, @p1, 2, 0, '2024-05-02 10:00', @p0, -1);
                INSERT INTO ReportBarcodeLog (Id, ReportBarcodeId, OperaTime, OperaName, OperaId, OperaDepId, Type, Content) VALUES (@p0, @p0, '2024-05-02 10:00', '审核', 1, 1, 2, '');
                INSERT INTO ReportSample (Id, ReportBarcodeId, PatientName, Sex, Age, AgeUnit, SampleId) VALUES (@p0, @p0, '王五', 1, 34, 3, @p2);", (long)c.Id, id, c.Id);
            var report = c.Post("SearchReport", new { BeginTime = "2024-05-02 00:00", EndTime = "2024-05-02 23:59", CenterHspId = c.Id, RegisterUserId = c.Id });
            Assert.Equal(barcode, (string)report.Single()["Barcode"]);
            // The answer is the single id Id, which is both the ReportSample row's Id and its
            // SampleId.
            Assert.Equal(new[] { (long)c.Id }, c.Post("ReportList", new { RelApplyId = "A1", BeginTime = "2024-05-02", EndTime = "2024-05-03" }).Select(t => (long)t));
            // The search begins after the report day and has an empty end, so it finds nothing.
            Assert.Empty(c.Post("ReportList", new { RelApplyId = "A1", BeginTime = "2024-05-03", EndTime = "" }));
            var order = c.Post("OrderList", new { BeginTime = "2024-05-01 00:00", EndTime = "2024-05-01 23:59", RelLisId = "" }).Single();
            Assert.Equal(new[] { "L1", barcode }, new[] { (string)order["RelLisId"], (string)order["Barcode"] });
            // The begin time is after the order, so even the matching RelLisId gives no row.
            Assert.Empty(c.Post("OrderList", new { BeginTime = "2024-06-01", EndTime = "", RelLisId = "L1" }));
            // The unknown barcode "none" adds no row, so only the real order is returned.
            Assert.Equal("L1", (string)c.Post("OrderListByBarcode", new[] { barcode, "none" }).Single()["RelLisId"]);
        }

        /// <summary>
        /// Builds a center batch with two barcode groups, then deletes a group, the other group and
        /// the batch.
        /// </summary>
        [Fact]
        public void CenterBatchesHoldBarcodeGroupsUntilDeleted()
        {
            var c = new Center();
            // The new batch id is returned as text in Message. CenterBatchId -1 asks for a new
            // batch.
            long batch = long.Parse((string)c.Post("UpdateCenterBatch", new { CenterHspId = c.Id, ApplyHspId = c.Apply, CenterBatchId = -1, ColdNumber = "C1", CreateId = c.Id })["Message"]);
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            // %20 encodes the space between the date and the time in the query string.
            Assert.Contains(c.Get($"CenterBatchList?RegisterUserId={c.Id}&BeginTime={today}%2000:00&EndTime={today}%2023:59&CenterBatchId=-1&ApplyHspId={c.Apply}"), b => (long)b["CenterBatchId"] == batch);
            // Group builds one barcode group for the batch, with one barcode, one fee and one
            // image.
            object Group(string barcode) => new { CenterBatchId = batch, CenterHspId = c.Id, CenterBarcodeGroupId = -1, ChargeMethod = 1, NeedApproval = 0, FlagPatient = 0, ImgeContent = new[] { "data:image/jpeg;base64,AA" },
                BarcodeInfo = new[] { new { SampleId = c.Id, SampleName = "血液", Barcode = barcode, BarcodeFeeInfo = new[] { new { FeeId = (long)c.Id, FeeName = "血常规", InspPrice = 20, DisPrice = 15 } } } } };
            long group = long.Parse((string)c.Post("UpdateCenterGroupInfo", Group(c.Rule + "G1"))["Message"]);
            long second = long.Parse((string)c.Post("UpdateCenterGroupInfo", Group(c.Rule + "G2"))["Message"]);
            // The stored DisPrice 15 is the value sent in BarcodeFeeInfo.
            Assert.Equal(15m, (decimal)c.Get("CenterBarcodeInfo?CenterBatchId=" + batch).First()["BarcodeInfo"][0]["BarcodeFeeInfo"][0]["DisPrice"]);
            var info = c.Get("GetCenterGroupInfo?CenterBarcodeGroupId=" + group);
            // FlagPatient comes back as the string "0".
            Assert.Equal(new[] { c.Rule + "G1", "0" }, new[] { (string)info["BarcodeInfo"][0]["Barcode"], (string)info["FlagPatient"] });
            // A group barcode that has no registration is listed until its group is deleted by
            // barcode.
            Assert.Contains(c.Get("GetNoRegisterBarcodeInfo"), b => (string)b["Barcode"] == c.Rule + "G1");
            Assert.Equal(1, (int)c.Get("DelCenterGroupByBarcode?Barcode=" + c.Rule + "G1")["State"]);
            Assert.DoesNotContain(c.Get("GetNoRegisterBarcodeInfo"), b => (string)b["Barcode"] == c.Rule + "G1");
            Assert.Equal(1, (int)c.Get("DelCenterGroup?CenterBarcodeGroupId=" + second)["State"]);
            Assert.Equal(1, (int)c.Get("DelCenterBatch?CenterBatchId=" + batch)["State"]);
            // After the batch is deleted, filtering by its id lists nothing.
            Assert.Empty(c.Get($"CenterBatchList?RegisterUserId={c.Id}&BeginTime={today}%2000:00&EndTime={today}%2023:59&CenterBatchId={batch}&ApplyHspId=-1"));
        }

        /// <summary>
        /// Uploads images in two ways, links one to a registration to make id-card search find it,
        /// then deletes the other.
        /// </summary>
        [Fact]
        public void PhotosAreUploadedFoundByIdCardAndDeleted()
        {
            var c = new Center();
            // The new image id comes back as text in Message.
            long photo = long.Parse((string)c.Post("UploadImage", new { ImgeContent = "data:image/jpeg;base64,BB" })["Message"]);
            // Sends the bytes ff d8 01 as file a.jpg under the form field ImportImage.
            var form = new MultipartFormDataContent { { new ByteArrayContent(new byte[] { 0xff, 0xd8, 1 }), "ImportImage", "a.jpg" } };
            // This call goes through a plain HttpClient, so no calling-system id is attached.
            var upload = new HttpClient().PostAsync(Site.BaseUrl + "api/CenterRegister/UploadImageByte", form).Result;
            long bytes = long.Parse((string)JToken.Parse(upload.Content.ReadAsStringAsync().Result)["Message"]);
            // The bytes are stored as a data URL: ff d8 01 encode in base64 as "/9gB".
            Assert.Equal("data:image/jpeg;base64,/9gB", Site.Scalar("SELECT ImgeContent FROM CenterRegisterImge WHERE Id = @p0", bytes));
            string card = "ID" + c.Id, barcode = c.Order("L1", "A1", card);
            // Until an image row is linked to the registration, the id-card search returns
            // nothing.
            Assert.Empty(c.Get($"SearchSampleInfo?PatientIdCard={card}&ApplyHspId={c.Apply}&CenterHspId={c.Id}")["Obj"]);
            // Links the first uploaded image to the new registration by setting its RegisterId.
            Site.Sql("UPDATE CenterRegisterImge SET RegisterId = (SELECT Id FROM CenterRegister WHERE BarcodeId = @p1) WHERE Id = @p0", photo, c.BarcodeId(barcode));
            var found = c.Get($"SearchSampleInfo?PatientIdCard={card}&ApplyHspId={c.Apply}&CenterHspId={c.Id}")["Obj"].Single();
            Assert.Equal(new[] { barcode, "血常规", "内科" }, new[] { (string)found["Barcode"], (string)found["FeeName"][0], (string)found["OpenDepName"] });
            Assert.Equal(1, (int)c.Get("DelImage?Id=" + bytes)["State"]);
            // After DelImage the image row is gone.
            Assert.Null(Site.Scalar("SELECT Id FROM CenterRegisterImge WHERE Id = @p0", bytes));
        }

        // ---- rules and error paths ----

        [Fact]
        public void UnregisteredSystemsAreRefused()
        {
            // Calling-system id Soft + 1 is sent here, and both calls are refused with 401.
            var c = new Center();
            Assert.Equal(HttpStatusCode.Unauthorized, Site.Send(HttpMethod.Get, $"api/CenterRegister/GetApplyHspInfo?CenterHspId={c.Id}&ApplyHspId={c.Apply}", c.Soft + 1).StatusCode);
            Assert.Equal(HttpStatusCode.Unauthorized, Site.Send(HttpMethod.Post, "api/CenterRegister/SubmitOrder", c.Soft + 1, c.OrderBody("L1", "A1", c.Id)).StatusCode);
            // The refused SubmitOrder stored nothing under L1.
            Assert.Null(c.Barcode("L1"));
        }

        [Fact]
        public void OrdersAreCheckedAndSubmittedOnce()
        {
            // Checks each validation message on orders and lookups, and that a repeated order is
            // stored only once.
            var c = new Center();
            Assert.Equal("医嘱无效", (string)c.Post("SubmitOrder", c.OrderBody("L1", "A1", -5))["Message"]);
            // The center is not an apply hospital of itself.
            Assert.Equal("检验中心和申请机构未关联", (string)c.Get($"GetApplyHspInfo?CenterHspId={c.Id}&ApplyHspId={c.Id}")["Message"]);
            // The prefix "X" matches no barcode rule.
            Assert.Equal("未找到条码对应的送检机构", (string)c.Post("GetApplyFeeInfoByMix", new { Barcode = "X" + c.Id, CenterHspId = c.Id })["Message"]);
            c.Order("L1", "A1");
            // Submitting L1 again reports success, but the count below shows that no second
            // relation row was written.
            Assert.Equal("提交成功", (string)c.Post("SubmitOrder", c.OrderBody("L1", "A1", c.Id))["Message"]);
            Assert.Equal(1L, Site.Scalar("SELECT COUNT(1) FROM InfInspRel WHERE SoftId = @p0 AND RelId = 'L1'", c.Soft));
            Assert.Equal("条码不能为空", (string)c.Post("CheckPreBarcode?Barcode=", null)["Message"]);
            var animal = c.AnimalBody("AL1");
            // Id + 7 matches no seeded hospital.
            animal["ApplyHspId"] = c.Id + 7;
            Assert.Equal("机构不存在，请修改后重试。", (string)c.Post("SubmitAnimalOrder", animal)["Message"]);
            // A fresh animal body has an empty Barcode, so the edit cannot find its order.
            Assert.Equal("条码参数异常，请修改后重试。", (string)c.Post("EditAnimalOrder", c.AnimalBody("AL1"))["Message"]);
        }

        [Fact]
        public void UnknownOrSignedSamplesAreAnsweredWithTheirMistake()
        {
            // Checks the error answers for unknown barcodes, empty input and signed samples.
            var c = new Center();
            // Rule + "none" has the right prefix but was never registered.
            string none = c.Rule + "none";
            Assert.Equal("未登记过", (string)c.Post("UpdateSample", new { Barcode = none })["Message"]);
            Assert.Equal(-1, (int)c.Get("DeleteSample?Barcode=" + none)["State"]);
            Assert.Equal("未找到该条码信息！", (string)c.Post($"YueJieTiaoJiaByBarcode?Barcode={none}&JiaGe=1", null)["Message"]);
            Assert.Equal("未找到该条码信息", (string)c.Post("RefundByBarcodeAndFeeId", new[] { new { Barcode = none, FeeId = 1L } })["Obj"][0]["Message"]);
            Assert.Equal("未找到该条码信息", (string)c.Post("BarcodeReplace", new[] { new { OldBarcode = none, NewBarcode = none + "2" } })[0]["Message"]);
            // An empty BarcodeId list is refused before anything is delivered.
            Assert.Equal("转运信息不能为空", (string)c.Post("Deliver", new { BarcodeId = new long[0] })["Message"]);
            Assert.Equal("当前条码未找到", (string)c.Post("Sign", new { BarcodeId = -5, SignId = 1 })["Message"]);
            // ApprovalId -5 matches no book, and that is reported before the barcode is looked up.
            Assert.Equal("请设置一个可用发票本", (string)c.Get($"ApprovalPrint?ApprovalId=-5&Barcode={none}&PrintName=T")["Message"]);
            Assert.Equal("身份证号不能为空", (string)c.Get($"SearchSampleInfo?PatientIdCard=&ApplyHspId={c.Apply}&CenterHspId={c.Id}")["Message"]);
            string barcode = c.Order("L1", "A1"), other = c.Order("L2", "A2");
            // A new barcode that is already registered cannot replace another one.
            Assert.Equal("新条码为空或已存在", (string)c.Post("BarcodeReplace", new[] { new { OldBarcode = barcode, NewBarcode = other } })[0]["Message"]);
            c.Post("Deliver", new { BarcodeId = new[] { c.BarcodeId(barcode) } });
            Assert.Equal(1, (int)c.Post("Sign", new { BarcodeId = c.BarcodeId(barcode), SignId = c.Id })["State"]);
            // Once signed, the sample cannot be updated, refunded or deleted, as the lines below
            // check.
            Assert.Equal("状态已变,不可修改", (string)c.Post("UpdateSample", new { Barcode = barcode, PatientName = "X" })["Message"]);
            Assert.Equal("已核收,不能退费", (string)c.Post("RefundByBarcodeAndFeeId", new[] { new { Barcode = barcode, FeeId = (long)c.Id } })["Obj"][0]["Message"]);
            Assert.Equal("状态已变,不可修改", (string)c.Get("DeleteSample?Barcode=" + barcode)["Message"]);
        }

        [Fact]
        public void CenterGroupsKeepToTheBatchHospitalsPrefix()
        {
            // Checks that a group barcode must carry the batch hospital's rule prefix.
            var c = new Center();
            long batch = long.Parse((string)c.Post("UpdateCenterBatch", new { CenterHspId = c.Id, ApplyHspId = c.Apply, CenterBatchId = -1, ColdNumber = "", CreateId = c.Id })["Message"]);
            var group = new { CenterBatchId = batch, CenterHspId = c.Id, CenterBarcodeGroupId = -1, ChargeMethod = 1,
                BarcodeInfo = new[] { new { SampleId = c.Id, Barcode = "X" + c.Id, BarcodeFeeInfo = new[] { new { FeeId = (long)c.Id } } } } };
            // "X" + Id does not start with Rule, and the message echoes the rejected barcode.
            Assert.Equal("X" + c.Id + "条码前缀与当前送检机构不匹配，请重新扫描", (string)c.Post("UpdateCenterGroupInfo", group)["Message"]);
            // Deleting a batch id that does not exist returns State -1.
            Assert.Equal(-1, (int)c.Get("DelCenterBatch?CenterBatchId=" + (batch + 99))["State"]);
        }

        [Fact]
        public void AFeeWithoutACenterMappingIsAnsweredAsNotConfigured()
        {
            // Adds a second fee for the apply hospital with no CenterHspFee mapping.
            var c = new Center();
            long fee = Site.NewId();
            Site.Sql(@"INSERT INTO InspFee (Id, FeeName, FeeSname, InspPrice, FeeType, InspType, Status, SupportFree, WbCode, PyCode, HspId, SampleId)
                VALUES (@p0, '尿常规', 'NCG', 10, 1, 1, 1, 0, 'NCG', 'NCG', @p1, @p2)", fee, c.Apply, c.Id);
            var share = c.Post("RequestShareDetailInfo", new { OrderDetail = new[] { new { FeeId = fee, SampleId = c.Id } } });
            // The share request for the unmapped fee answers with State -2.
            Assert.Equal(-2, (int)share["State"]);
        }

        /// <summary>Age given as a number with a unit: the unit is stored and the age display (AnimalApply.AgeDisplay) is filled.
        /// EditAnimalOrder and SubmitAnimalOrder ("月" unit, "岁" display).</summary>
        [Fact]
        public void AnimalAgesGivenWithAUnitKeepTheUnitAndTheDisplay()
        {
            // The query returns Age, AgeUnit and the Year and Month fields of AgeDisplay, joined
            // by bars.
            var c = new Center();
            string query = @"SELECT i.Age || '|' || i.AgeUnit || '|' || (a.AgeDisplay::json->>'Year') || '|' || (a.AgeDisplay::json->>'Month')
                FROM InspBarcode b JOIN CenterRegister r ON r.BarcodeId = b.Id JOIN InspApply i ON i.Id = r.ApplyId JOIN AnimalApply a ON a.Id = i.Id
                WHERE b.Barcode = @p0 AND r.HspId = @p1";
            var body = c.AnimalBody("AM1");
            body["AgeNum"] = 5; body["AgeUnit"] = "月";
            var animal = c.Post("SubmitAnimalOrder", body);
            Assert.Equal(1, (int)animal["State"]);
            string barcode = (string)animal["Obj"][0]["Barcode"];
            // "月" is stored as unit 2, so 5 months reads "5|2|0|5".
            Assert.Equal("5|2|0|5", Site.Scalar(query, barcode, c.Apply));

            var edit = c.AnimalBody("AM1");
            edit["OrderDetail"][0]["Barcode"] = barcode;
            edit["AgeNum"] = 7; edit["AgeUnit"] = "月";
            Assert.Equal(1, (int)c.Post("EditAnimalOrder", edit)["State"]);
            // An edit with a new month count replaces both the age and the display.
            Assert.Equal("7|2|0|7", Site.Scalar(query, barcode, c.Apply));
            edit["AgeNum"] = 3; edit["AgeUnit"] = "岁";
            Assert.Equal(1, (int)c.Post("EditAnimalOrder", edit)["State"]);
            // "岁" is stored as unit 3, so 3 years shows as Year 3 and Month 0.
            Assert.Equal("3|3|3|0", Site.Scalar(query, barcode, c.Apply));
        }

        /// <summary>SubmitAnimalPathologyOrder: an apply hospital without a dealer can order (no crash at dealerList[0]),
        /// the client's collection time is kept on the barcode, the "岁" age is displayed, and an unreadable birth date (no age) stores no year-0001 birth date.</summary>
        [Fact]
        public void PathologyOrdersNeedNoDealerAndKeepCollectTimeAgeAndBirthDate()
        {
            // The dealer link is removed, so the apply hospital has no dealer.
            var c = new Center();
            Site.Sql("DELETE FROM BasDealersHsp WHERE Id = @p0", c.Id);
            // The query returns the collect time, the age unit, the display year, and whether the
            // birth date falls within the last day.
            string query = @"SELECT to_char(b.CollectTime, 'YYYY-MM-DD HH24:MI') || '|' || i.AgeUnit || '|' || (a.AgeDisplay::json->>'Year') || '|' || (i.BirthDate > now() - interval '1 day')
                FROM InspBarcode b JOIN CenterRegister r ON r.BarcodeId = b.Id JOIN InspApply i ON i.Id = r.ApplyId JOIN AnimalApply a ON a.Id = i.Id
                WHERE b.Barcode = @p0 AND r.HspId = @p1";
            var body = c.AnimalBody("PT1");
            body["AgeNum"] = 3; body["AgeUnit"] = "岁";
            var answer = c.Post("SubmitAnimalPathologyOrder", body);
            Assert.Equal(1, (int)answer["State"]);
            string barcode = (string)answer["Obj"][0]["Barcode"];
            // The collect time from the body is kept, the unit is 3 with Year 3, and the birth
            // date is older than a day.
            Assert.Equal("2024-05-01 08:00|3|3|false", Site.Scalar(query, barcode, c.Apply));

            body = c.AnimalBody("PT2");
            body["BirthDate"] = "unknown";
            answer = c.Post("SubmitAnimalPathologyOrder", body);
            Assert.Equal(1, (int)answer["State"]);
            // An unreadable birth date gives a birth date within the last day, not a minimal date.
            Assert.EndsWith("|true", (string)Site.Scalar(query, (string)answer["Obj"][0]["Barcode"], c.Apply));

            // the same birth date in SubmitAnimalOrder
            body = c.AnimalBody("AT1");
            body["BirthDate"] = "unknown";
            answer = c.Post("SubmitAnimalOrder", body);
            Assert.Equal(1, (int)answer["State"]);
            // Assert.Equal compares the boxed bool scalar with true.
            Assert.Equal(true, Site.Scalar(@"SELECT i.BirthDate > now() - interval '1 day' FROM InspBarcode b JOIN CenterRegister r ON r.BarcodeId = b.Id
                JOIN InspApply i ON i.Id = r.ApplyId WHERE b.Barcode = @p0 AND r.HspId = @p1", (string)answer["Obj"][0]["Barcode"], c.Apply));
        }

        /// <summary>SubmitAnimalPathologyOrder: an order without an open time is refused, and the registration, barcode and apply
        /// inserted before that check are not left behind.</summary>
        [Fact]
        public void PathologyOrderWithoutOpenTimeLeavesNoRegistration()
        {
            // Checks that a pathology order refused for its missing open time leaves no rows
            // behind.
            var c = new Center();
            var body = c.AnimalBody("PN1");
            body.Remove("OpenTime");
            // The patient name is unique to the test, so that InspApply rows from this call can be
            // counted.
            body["PatientName"] = "无时" + c.Id;
            var answer = c.Post("SubmitAnimalPathologyOrder", body);
            Assert.Equal(-1, (int)answer["State"]);
            Assert.Equal("申请时间有误，请修改后重试。", (string)answer["Message"]);
            // No registration or apply row may remain for this hospital or name after the refusal.
            Assert.Equal(0L, Site.Scalar("SELECT count(*) FROM CenterRegister WHERE HspId = @p0", c.Apply));
            Assert.Equal(0L, Site.Scalar("SELECT count(*) FROM InspApply WHERE PatientName = @p0", "无时" + c.Id));
        }
    }
}
