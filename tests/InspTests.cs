/*
 * Drives the LIS's HIS-facing web API end to end. Each test builds a fresh hospital system with
 * His, posts JSON to api/Insp (and to api/Gds and api/CenterRegister) under that system's soft id,
 * and checks both the JSON answer and the rows the call left behind, read through One. His's
 * constructor seeds relation rows that turn the HIS codes H, D, EX, U and F into fresh local ids,
 * so every request body can use the same fixed codes while each test works on its own ids. Orders
 * enter through SubmitApply or RegisterSample, and later calls find them again through InfInspRel
 * and the barcode tables. Reports and report fees are inserted directly by His.Report and
 * His.ReportFee.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>Hospital-system (HIS) exchange: api/Insp and api/Gds/SynchKeyCallBack.</summary>
    public class InspTests
    {
        /// <summary>
        /// Second-precision local timestamp format, used by Now and by the begin and end bounds of
        /// the report windows.
        /// </summary>
        const string F = "yyyy-MM-dd HH:mm:ss";
        static string Now => DateTime.Now.ToString(F);
        /// <summary>
        /// Prefixes a fresh Site id so HIS-side order and barcode numbers differ between tests. For
        /// example, Uid("L") gives "L" followed by the id's digits.
        /// </summary>
        static string Uid(string prefix) => prefix + Site.NewId();
        /// <summary>
        /// Returns whatever Site.Scalar returns, so callers cast it, convert it or compare it
        /// directly. The error test asserts Null on it when no row matches.
        /// </summary>
        static object One(string sql, params object[] values) => Site.Scalar(sql, values);

        /// <summary>A HIS as a new calling system; its hospital, ward, laboratory, user and fee are mapped (InfBasRel) to its codes H, D, EX, U, F.</summary>
        class His
        {
            /// <summary>
            /// Every id is fresh per instance. Soft is the calling system sent with each request.
            /// Hsp, Dep, Lab and Machine are int while User, Fee and Share are long, which is why
            /// the constructor casts the int ids where it mixes them.
            /// </summary>
            public readonly int Soft = Site.NewSoft(), Hsp = Site.NewId(), Dep = Site.NewId(), Lab = Site.NewId(), Machine = Site.NewId();
            public readonly long User = Site.NewId(), Fee = Site.NewId(), Share = Site.NewId();

            public His()
            {
                // Maps each HIS code to a local id for this Soft. Type selects the kind: 0 is the
                // hospital, 1 is a department (both the ward D and the lab EX), 2 is the user and
                // 5 is the fee. Parameters bind by position, so @p5 is Soft.
                Site.Sql("INSERT INTO InfBasRel (Id, RelId, Type, SoftId, Description) VALUES (@p0, 'H', 0, @p5, ''), (@p1, 'D', 1, @p5, ''), (@p2, 'EX', 1, @p5, ''), (@p3, 'U', 2, @p5, ''), (@p4, 'F', 5, @p5, '')",
                    (long)Hsp, (long)Dep, (long)Lab, User, Fee, Soft);
                Site.Sql("INSERT INTO InfoHsp (Id, Name, Province, ReportPrefix) VALUES (@p0, 'hospital', 'province', 'R')", Hsp);
                // The ward and the lab are both departments of the hospital; @p2 is Hsp.
                Site.Sql("INSERT INTO InfoDep (Id, Name, Status, HspId) VALUES (@p0, 'ward', 1, @p2), (@p1, 'lab', 1, @p2)", Dep, Lab, Hsp);
                // Gives the lab department an active group row (group 1, method 1).
                Site.Sql("INSERT INTO InfoDepGroup (Id, DepId, GroupId, MethodId, Status) VALUES (@p0, @p1, 1, 1, 1)", (long)Site.NewId(), Lab);
                Site.Sql("INSERT INTO InfoMachine (Id, Name, DepId, HspId) VALUES (@p0, 'analyser', @p1, @p2)", Machine, Lab, Hsp);
                // The fee has a local price of 20, while the bodies built by Submit and Register
                // send 25 and 30 as the HIS price.
                Site.Sql("INSERT INTO InspFee (Id, FeeName, InspPrice, Status, HspId, SampleId) VALUES (@p0, 'CBC', 20, 1, @p1, 1)", Fee, Hsp);
                // The purple tube. The next insert puts the fee in it, so GetApplyShare answers
                // this Share for a CBC line.
                Site.Sql("INSERT INTO SampleShare (Id, ShareName, Status, HspId, OnlySingle) VALUES (@p0, 'purple', 1, @p1, 0)", Share, Hsp);
                Site.Sql("INSERT INTO SampleShareFee (Id, ShareId, FeeId, Status) VALUES (@p0, @p1, @p2, 1)", (long)Site.NewId(), Share, Fee);
                // Barcode rule for the hospital with prefix Hsp followed by "00" and counter 0.
                // The order-intake test asserts that the issued barcode starts with this prefix.
                Site.Sql("INSERT INTO BasBarcodeRules (Id, HspId, BarcodeType, Rule, NumDate, Number) VALUES (@p0, @p1, 0, @p2, now(), 0)", Site.NewId(), Hsp, Hsp + "00");
            }

            /// <summary>
            /// Posts under this HIS's Soft. A null body becomes an empty string, so query-string
            /// calls such as FeeStatus and ChangeFeeStatus are still POSTs.
            /// </summary>
            public HttpResponseMessage Send(string path, object body = null) => Site.Send(HttpMethod.Post, path, Soft, body ?? "");

            /// <summary>
            /// Fails the test with the response text as its message when the status is not a
            /// success, then parses the text. A JToken is returned because answers can be an object
            /// with State, Message and Obj, an array, or a bare number (ApplyPatientType).
            /// </summary>
            public JToken Call(string path, object body = null)
            {
                // Sends the request through Send, so it uses this HIS's Soft and the empty-body
                // default.
                var response = Send(path, body);
                var text = response.Content.ReadAsStringAsync().Result;
                Assert.True(response.IsSuccessStatusCode, text);
                return JToken.Parse(text);
            }

            /// <summary>
            /// One order whose HIS id is relLisId, using only mapped codes. Passing relFeeId lets a
            /// test send an unmapped fee code such as "NOFEE". IdHspOut and PatientId are built
            /// from relLisId, so each order has its own patient ids.
            /// </summary>
            public object Submit(string relLisId, string relFeeId = "F") => new
            {
                RelHspId = "H", RelLisId = relLisId, RelOpenTime = Now, RelOpenId = "U", OpenName = "doctor", RelOpenDepId = "D", RelFeeId = relFeeId, FeeName = "CBC",
                RelExcuteDepId = "EX", RelSampleId = "", InspPrice = 25, Fast = 0, Remarks = "", InvoiceNo = "I1", PatientName = "Zhang", Sex = 1, IdCard = "", IdHspOut = "Z" + relLisId,
                PatientType = 1, BedNo = "3", PatientPhone = "", CardType = 1, BirthDate = "1980-01-01", PatientId = "P" + relLisId, PatientIdCard = "", Diagnosis = "", Address = "",
                RelConfirmId = "U", RelConfirmDepId = "D", ConfirmName = "nurse"
            };

            /// <summary>
            /// A sample the HIS has already collected and delivered, with a single fee line (mapped
            /// fee F, price 30). The HIS barcode relBarcode also seeds IdHspOut and PatientId.
            /// </summary>
            public object Register(string relBarcode) => new
            {
                RelHspId = "H", RelBarcode = relBarcode, RelSampleId = "0", RelExcuteDepId = "0", PatientName = "Li", Sex = 0, IdHspOut = "Z" + relBarcode, PatientType = 0,
                BirthDate = "1990-05-05", PatientId = "P" + relBarcode, CollectTime = Now, RelCollectId = "U", RelCollectDepId = "D", CollectName = "nurse", DeliverTime = Now,
                RelDeliverId = "U", RelDeliverDepId = "D", DeliverName = "porter", Age = -1, AgeUnit = 0,
                listRegisterSampleFeeData = new[] { new { RelFeeId = "F", FeeName = "CBC", InspPrice = 30, RelOpenId = "U", OpenName = "doctor", RelOpenDepId = "D", OpenTime = Now,
                    RelConfirmId = "U", RelConfirmDepId = "D", ConfirmName = "cashier", ConfirmTime = Now } }
            };

            /// <summary>The apply group of the HIS's order id.</summary>
            public long Group(string relLisId) => (long)One("SELECT Id FROM InfInspRel WHERE RelId = @p0 AND SoftId = @p1 AND Type = 0", relLisId, Soft);
            /// <summary>
            /// Finds the group's barcode through InspBarcodeGroup. The cast to string yields null
            /// if the group has no barcode.
            /// </summary>
            public static string BarcodeOf(long group) => (string)One("SELECT b.Barcode FROM InspBarcode b JOIN InspBarcodeGroup bg ON bg.BarcodeId = b.Id WHERE bg.ApplyGroupId = @p0", group);
            /// <summary>
            /// Turns barcode text, such as the Message of RegisterSample, into its row id. Unboxing
            /// to long needs the barcode to exist.
            /// </summary>
            public static long BarcodeId(string barcode) => (long)One("SELECT Id FROM InspBarcode WHERE Barcode = @p0", barcode);

            /// <summary>A confirmed report (Status 2) of the barcode with one item result (WBC 5.1); its id starts with today's yyMMdd as report ids do.</summary>
            public long Report(long barcodeId)
            {
                // Builds the report id from today's yyMMdd, then "999", then seven digits of a
                // fresh id. For example, NewId 123456789 gives 3456789, so the id is the six date
                // digits, 999, then 3456789: 16 digits, within long.
                long id = long.Parse(DateTime.Now.ToString("yyMMdd") + "999" + (Site.NewId() % 10000000).ToString("D7")), sample = Site.NewId(), confirm = Site.NewId(), log = Site.NewId();
                // The sample row points at the report through ReportBarcodeId and names this HIS's
                // ward and user as the applicant.
                Site.Sql("INSERT INTO ReportSample (Id, ReportBarcodeId, PatientName, Sex, Age, AgeUnit, PatientId, IdHspOut, PatientType, BedNo, ApplyDep, ApplyDoc, ApplyDocId, ApplyTime, CreateTime, SampleId, SampleFomartId, SampleStatus) " +
                    "VALUES (@p0, @p1, 'Li', 0, 34, 3, 'P', 'Z', 1, '', @p2, 'doctor', @p3, now(), now(), 1, 0, 0)", sample, id, Dep, User);
                // The confirm log that the report row references through ConfirmLogId.
                Site.Sql("INSERT INTO ReportConfirmLog (Id, OperName, OperId, CreateTime, ReportBarcodeId) VALUES (@p0, 'checker', @p1, now(), @p2)", confirm, User, id);
                // The report itself: Status 2, on the lab's analyser, for the given barcode.
                // SampleLogId and ConfirmLogId tie in the two rows above, and SendLogId is -1.
                Site.Sql("INSERT INTO ReportBarcode (Id, MachineId, BarcodeId, Status, PrintFlag, HelpPrintFlag, OperName, OperId, CreateTime, DepId, SampleLogId, ConfirmLogId, SendLogId, GroupNameAll, GroupIdAll) " +
                    "VALUES (@p0, @p1, @p2, 2, 0, 0, 'inspector', @p3, now(), @p4, @p5, @p6, -1, 'CBC', '')", id, Machine, barcodeId, User, Lab, sample, confirm);
                // Result log for WBC = 5.1 with no dictionary item (ItemId -1). In these fixtures
                // BoundType 1 holds the lower bound and 0 the upper, and SynchResultInfo is
                // expected to render this pair as "4～10".
                Site.Sql("INSERT INTO ReportItemResultLog (Id, ReportBarcodeId, Result, ResultStatus, ItemId, MachineItemName, MachineItemEname, MachineItemUnit, Bound) VALUES (@p0, @p1, '5.1', 0, -1, 'WBC', 'WBC', '10^9/L', @p2)",
                    log, id, "[{\"Bound\":\"4\",\"BoundType\":1,\"BoundDescription\":\"\"},{\"Bound\":\"10\",\"BoundType\":0,\"BoundDescription\":\"\"}]");
                // Active result row (Status 1) linking the report to its log.
                Site.Sql("INSERT INTO ReportItemResult (Id, ReportBarcodeId, Status, ResultLogId) VALUES (@p0, @p1, 1, @p2)", (long)Site.NewId(), id, log);
                return id;
            }

            /// <summary>A fee added to (Status 1) or removed from (Status 0) a report.</summary>
            public long ReportFee(long report, short status)
            {
                // Extra fee of 8 on this HIS's fee, not tied to a confirm log (-1). The sync test
                // expects Status 1 rows in SynchInspAddFeeInfo and Status 0 rows in
                // SynchInspDelFeeInfo.
                long id = Site.NewId();
                Site.Sql("INSERT INTO ReportFeeLog (Id, InspPrice, FeeName, InspFeeId, Type, ReportBarcodeId, ConfirmLogId, Status, Number, CreateTime, ExternalId) VALUES (@p0, 8, 'extra', @p1, 0, @p2, -1, @p3, 1, now(), '')",
                    id, Fee, report, status);
                return id;
            }
        }

        /// <summary>
        /// Follows one order through its life. Submitting it creates an apply group in Status 2
        /// with a barcode from the hospital rule. Confirming the fee and executing move the group
        /// to 3, and a refund moves it to 0 with FeeStatus answering "2". Finally the patient-type
        /// lookups by order and by report fee both answer 1.
        /// </summary>
        [Fact]
        public void OrderIntakeCreatesTheApplyAndFollowsItsFeeAndExecution()
        {
            var his = new His();
            string lis = Uid("L");
            // State 1 is the success answer of these endpoints.
            Assert.Equal(1, (int)his.Call("api/Insp/SubmitApply", his.Submit(lis))["State"]);
            long group = his.Group(lis);
            // The group carries the local fee id mapped from code F.
            Assert.Equal(2, Convert.ToInt32(One("SELECT Status FROM InspApplyGroup WHERE Id = @p0 AND FeeId = @p1", group, his.Fee)));
            Assert.StartsWith(his.Hsp + "00", His.BarcodeOf(group));

            // ConfirmFee addresses the apply by HIS id (ExternalId) with ApplyGroupId empty, while
            // Excute below uses the local group id with ExternalId empty, so both ways of
            // addressing are covered.
            Assert.Equal(1, (int)his.Call("api/Insp/ConfirmFee", new { ApplyGroupId = "", ExternalId = lis, OperName = "cashier", OperId = "U", Content = "", FeeStatus = 0, InvoiceNo = "I2", DepId = "D" })["State"]);
            Assert.Equal(1, (int)his.Call("api/Insp/Excute", new { ApplyGroupId = group.ToString(), ExternalId = "", OperName = "nurse", OperId = "U", Content = "", ExcuteType = 0, DepId = "D" })["State"]);
            Assert.Equal(3, Convert.ToInt32(One("SELECT Status FROM InspApplyGroup WHERE Id = @p0", group)));
            // FeeStatus answers in Message as text, "0" here.
            Assert.Equal("0", (string)his.Call("api/Insp/FeeStatus?RelApplyId=" + lis)["Message"]);

            // FeeState 2 is the refund. Afterwards FeeStatus reports "2" and the group drops to
            // Status 0.
            Assert.Equal(1, (int)his.Call("api/Insp/ChangeFeeStatus?RelApplyId=" + lis + "&FeeState=2&RelDepId=D&RelUserId=U&RelFeeExecId=X&InvoiceNo=I3")["State"]);
            Assert.Equal("2", (string)his.Call("api/Insp/FeeStatus?RelApplyId=" + lis)["Message"]);
            Assert.Equal(0, Convert.ToInt32(One("SELECT Status FROM InspApplyGroup WHERE Id = @p0", group)));

            // Answers a bare number; 1 matches PatientType = 1 in Submit.
            Assert.Equal(1, (int)his.Call("api/Insp/ApplyPatientType?RelHspId=H&RelApplyGroupId=" + lis));
            // Goes from group to barcode text to barcode id to report, then adds a Status 1 fee to
            // that report.
            long fee = his.ReportFee(his.Report(His.BarcodeId(His.BarcodeOf(group))), 1);
            Assert.Equal(1, (int)his.Call("api/Insp/ReportFeePatientType?RelHspId=H&RelReportFeeId=" + fee));
        }

        /// <summary>
        /// Registers an already-collected sample, edits its patient, moves a submitted order
        /// through collection and delivery in a logged cold box, and checks which tube the HIS fee
        /// lines share.
        /// </summary>
        [Fact]
        public void SamplesAreRegisteredCollectedDeliveredAndGroupedIntoTubes()
        {
            var his = new His();
            string relBarcode = Uid("RB"), cold = Uid("C");
            // RegisterSample answers the new local barcode text in Message.
            var registered = his.Call("api/Insp/RegisterSample", his.Register(relBarcode));
            Assert.Equal(1, (int)registered["State"]);
            long registeredId = His.BarcodeId((string)registered["Message"]);
            // The HIS barcode is stored as RelId against the local barcode id for this Soft.
            Assert.Equal(relBarcode, One("SELECT RelId FROM InfInspRel WHERE Id = @p0 AND SoftId = @p1", registeredId, his.Soft));
            // A registered barcode gets Status 2, the same value a delivered barcode shows further
            // down.
            Assert.Equal(2, Convert.ToInt32(One("SELECT Status FROM InspBarcode WHERE Id = @p0", registeredId)));

            // Takes an array of samples, with the hospital in the query. The change reaches
            // InspApply through the barcode-group and apply-group links.
            var updated = his.Call("api/Insp/UpdateSampleInfo?RelHspId=H", new[] { new { RelBarcode = relBarcode, PatientName = "Li Na", Sex = 0, PatientType = 0, BedNo = "7", BirthDate = "1990-05-05", Age = -1, AgeUnit = 0 } });
            Assert.Equal(1, (int)updated["State"]);
            Assert.Equal("Li Na", One("SELECT a.PatientName FROM InspApply a JOIN InspApplyGroup g ON g.ApplyId = a.Id JOIN InspBarcodeGroup bg ON bg.ApplyGroupId = g.Id WHERE bg.BarcodeId = @p0", registeredId));

            string lis = Uid("L");
            his.Call("api/Insp/SubmitApply", his.Submit(lis));
            long group = his.Group(lis);
            string barcode = His.BarcodeOf(group);
            // Addresses samples by local barcode text, with the user and department as HIS codes.
            // The group moves to 4 after collection and to 5 after delivery.
            Assert.Equal(1, (int)his.Call("api/Insp/SureCollection", new { Barcode = new[] { barcode }, RelDepId = "D", RelUserId = "U" })["State"]);
            Assert.Equal(4, Convert.ToInt32(One("SELECT Status FROM InspApplyGroup WHERE Id = @p0", group)));
            // ColdId names a cold box. Delivery links it through ColdBatchRel to a batch of this
            // hospital.
            Assert.Equal(1, (int)his.Call("api/Insp/SureDeliver", new { Barcode = new[] { barcode }, RelDepId = "D", RelUserId = "U", ColdId = cold, HspId = his.Hsp })["State"]);
            Assert.Equal(5, Convert.ToInt32(One("SELECT Status FROM InspApplyGroup WHERE Id = @p0", group)));
            Assert.Equal(2, Convert.ToInt32(One("SELECT Status FROM InspBarcode WHERE Barcode = @p0", barcode)));
            Assert.Equal(his.Hsp, Convert.ToInt32(One("SELECT b.HspId FROM ColdBatchRel c JOIN InspBatch b ON b.Id = c.BatchId WHERE c.ColdNumber = @p0", cold)));

            // Logs one reading for the box; the temperature is read back as a decimal.
            Assert.Equal(1, (int)his.Call("api/Insp/UpdateCold", new { ColdNumber = cold, CreateTime = Now, Temperature = 4.5, Humidity = 50, HspId = his.Hsp, Longitude = 120.1, Latitude = 30.2, Address = "road" })["State"]);
            Assert.Equal(4.5m, Convert.ToDecimal(One("SELECT Temperature FROM ColdLog WHERE ColdNumber = @p0", cold)));

            // Two identical CBC lines that differ only in Fast. Both are expected to resolve to
            // the same share id, in request order.
            var tubes = his.Call("api/Insp/GetApplyShare", new { RelHspId = "H", listRequestGetApplyShare = new[] {
                new { RelFeeId = "F", FeeName = "CBC", RelExcuteDepId = "EX", RelSampleId = "", Fast = 0 }, new { RelFeeId = "F", FeeName = "CBC", RelExcuteDepId = "EX", RelSampleId = "", Fast = 1 } } });
            Assert.Equal(1, (int)tubes["State"]);
            Assert.Equal(new[] { his.Share, his.Share }, tubes["Obj"].Select(t => (long)t["SampleShareId"]));
        }

        /// <summary>
        /// Each Synch*Info list holds items the HIS has not acknowledged yet. SynchKeyCallBack
        /// acknowledges with HIS ids, and SynchCallBack acknowledges with local ids only, its Type
        /// naming the list.
        /// </summary>
        [Fact]
        public void SyncListsHoldWhatTheHisHasNotAcknowledged()
        {
            var his = new His();
            string lis = Uid("L"), lis2 = Uid("L"), relBarcode = Uid("RB"), hisApply = Uid("HA");
            his.Call("api/Insp/SubmitApply", his.Submit(lis));
            his.Call("api/Insp/SubmitApply", his.Submit(lis2));
            long registered = His.BarcodeId((string)his.Call("api/Insp/RegisterSample", his.Register(relBarcode))["Message"]);
            long group = his.Group(lis), group2 = his.Group(lis2), registeredGroup = (long)One("SELECT ApplyGroupId FROM InspBarcodeGroup WHERE BarcodeId = @p0", registered);
            // Appends RelHspId=H only to paths without a query, so "SynchSignInfo?PatientType=1"
            // is sent without it.
            Func<string, JToken> list = path => his.Call("api/Insp/" + path + (path.Contains("?") ? "" : "?RelHspId=H"));

            // applies not ordered by the HIS; acknowledged with the HIS's own id, which then names the apply
            var applies = list("SynchApplyInfo");
            // Only the registered sample's group is listed, not the two submitted orders.
            Assert.Equal(new[] { registeredGroup }, applies.Select(a => (long)a["ApplyGroupId"]));
            Assert.Equal("F", (string)applies[0]["RelFeeId"]);
            // Type 1 binds hisApply to the group. The list then empties, and FeeStatus finds the
            // apply by hisApply.
            Assert.Equal(1, (int)his.Call("api/Insp/SynchKeyCallBack", new { Type = 1, Key = new[] { new { Id = registeredGroup, RelId = hisApply } } })["State"]);
            Assert.Empty(list("SynchApplyInfo"));
            Assert.Equal(1, (int)his.Call("api/Insp/FeeStatus?RelApplyId=" + hisApply)["State"]);

            // collected samples, acknowledged through api/Gds
            Assert.Contains(registered, list("SynchCollectInfo").Select(c => (long)c["BarcodeId"]));
            // Only the effect on the list is checked, not the answer.
            his.Call("api/Gds/SynchKeyCallBack", new { Type = 2, Key = new[] { new { Id = registered, RelId = "C1" } } });
            Assert.DoesNotContain(registered, list("SynchCollectInfo").Select(c => (long)c["BarcodeId"]));

            // cancelled / refunded orders
            his.Call("api/Insp/ChangeFeeStatus?RelApplyId=" + lis + "&FeeState=2&RelDepId=D&RelUserId=U&RelFeeExecId=X&InvoiceNo=I3");
            Assert.Equal(lis, (string)list("SynchCancelInfo").Single(c => (long)c["Id"] == group)["RelId"]);
            Assert.Equal(new[] { lis }, list("SynchRefundInfo").Select(r => (string)r["RelId"]));
            his.Call("api/Insp/SynchCallBack", new { Type = 3, Id = new[] { group.ToString() } });
            Assert.Empty(list("SynchCancelInfo"));
            Assert.Single(list("SynchRefundInfo"));

            // printed and signed
            long barcode2 = His.BarcodeId(His.BarcodeOf(group2));
            // Sets the printed flag directly; SynchPrintInfo is then expected to list group2.
            Site.Sql("UPDATE InspBarcode SET PrintFlag = 1 WHERE Id = @p0", barcode2);
            his.Call("api/Insp/SureCollection", new { Barcode = new[] { His.BarcodeOf(group2) }, RelDepId = "D", RelUserId = "U" });
            // Signing runs through api/CenterRegister with SignId -1. The resulting sign log id is
            // read from the barcode row.
            Assert.Equal(1, (int)his.Call("api/CenterRegister/Sign", new { BarcodeId = barcode2, SignId = -1 })["State"]);
            long sign = (long)One("SELECT SignLogId FROM InspBarcode WHERE Id = @p0", barcode2);
            Assert.Equal(new[] { group2 }, list("SynchPrintInfo").Select(p => (long)p["Id"]));
            // The sign-fee entry is keyed by the HIS order id lis2 and carries that sign id.
            Assert.Equal(sign, (long)list("SynchSignFeeInfo").Single(s => (string)s["RelId"] == lis2)["SignId"]);
            Assert.Contains(sign, list("SynchSignInfo?PatientType=1").Select(s => (long)s["SignLogId"]));
            // Type 9 acknowledges sign logs by sign id.
            his.Call("api/Insp/SynchCallBack", new { Type = 9, Id = new[] { sign.ToString() } });
            Assert.DoesNotContain(sign, list("SynchSignInfo?PatientType=1").Select(s => (long)s["SignLogId"]));

            // fees added to / removed from reports
            long report = his.Report(barcode2), added = his.ReportFee(report, 1), removed = his.ReportFee(report, 0);
            Assert.Equal(new[] { added }, list("SynchInspAddFeeInfo").Select(f => (long)f["Id"]));
            Assert.Equal(new[] { removed }, list("SynchInspDelFeeInfo").Select(f => (long)f["Id"]));
            his.Call("api/Insp/SynchCallBack", new { Type = 7, Id = new[] { added.ToString() } });
            Assert.Empty(list("SynchInspAddFeeInfo"));

            // Fetched with Site.Get. The three HIS order ids of this Soft are expected in this
            // order, ending with hisApply, which was bound by callback.
            Assert.Equal(new[] { lis, lis2, hisApply }, Site.Get("api/Insp/InspRelInfo?Type=0", his.Soft).Select(t => (string)t));
        }

        /// <summary>
        /// Delivers one report four ways: JSON results, the HIS barcode list, a PDF, and a zip of
        /// images.
        /// </summary>
        [Fact]
        public void ReportsReachTheHisAsResultsPdfImagesAndBarcodes()
        {
            var his = new His();
            string relBarcode = Uid("RB"), barcode = (string)his.Call("api/Insp/RegisterSample", his.Register(relBarcode))["Message"];
            long report = his.Report(His.BarcodeId(barcode));
            // Window of one day either side of now, holding the report created just above.
            string begin = DateTime.Now.AddDays(-1).ToString(F), end = DateTime.Now.AddDays(1).ToString(F);

            // Addressed by HIS barcode with the local barcode empty. ReportPdf below uses the
            // local barcode instead, and ReportImage the HIS barcode.
            var results = his.Call("api/Insp/SynchResultInfo", new { RelHspId = "H", BeginTime = begin, EndTime = end, RelBarcode = relBarcode, Barcode = "" });
            Assert.Equal(report, (long)results.Single()["ReportId"]);
            Assert.Equal(relBarcode, (string)results[0]["RelBarcode"]);
            Assert.Equal("5.1", (string)results[0]["Items"].Single()["Result"]);
            Assert.Equal("4～10", (string)results[0]["Items"][0]["Bound"]);
            // Expected to list the HIS barcodes whose reports fall in the window.
            Assert.Equal(new[] { relBarcode }, Site.Get("api/Insp/GetRelBarcodeList?RelHspId=H&BeginTime=" + begin + "&EndTime=" + end, his.Soft).Select(t => (string)t));

            var pdf = his.Send("api/Insp/ReportPdf", new { RelHspId = "H", BeginTime = begin, EndTime = end, RelBarcode = "", Barcode = barcode });
            Assert.Equal("application/pdf", pdf.Content.Headers.ContentType.MediaType);
            // Checks the file signatures: PDF data starts with "%PDF" and zip data with "PK".
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(pdf.Content.ReadAsByteArrayAsync().Result, 0, 4));
            var images = his.Send("api/Insp/ReportImage", new { RelHspId = "H", BeginTime = begin, EndTime = end, RelBarcode = relBarcode, Barcode = "" });
            Assert.Equal("application/zip", images.Content.Headers.ContentType.MediaType);
            Assert.Equal("PK", System.Text.Encoding.ASCII.GetString(images.Content.ReadAsByteArrayAsync().Result, 0, 2));
        }

        /// <summary>
        /// A repeat submit or registration answers State -84, and the relation table still holds
        /// one row. COUNT comes back as a long, hence 1L.
        /// </summary>
        [Fact]
        public void RepeatedSubmitsAndRegistrationsWithinThreeMinutesAreRefused()
        {
            var his = new His();
            string lis = Uid("L"), relBarcode = Uid("RB");
            Assert.Equal(1, (int)his.Call("api/Insp/SubmitApply", his.Submit(lis))["State"]);
            Assert.Equal(-84, (int)his.Call("api/Insp/SubmitApply", his.Submit(lis))["State"]);
            Assert.Equal(1L, One("SELECT COUNT(1) FROM InfInspRel WHERE RelId = @p0", lis));
            Assert.Equal(1, (int)his.Call("api/Insp/RegisterSample", his.Register(relBarcode))["State"]);
            Assert.Equal(-84, (int)his.Call("api/Insp/RegisterSample", his.Register(relBarcode))["State"]);
            Assert.Equal(1L, One("SELECT COUNT(1) FROM InfInspRel WHERE RelId = @p0", relBarcode));
        }

        [Fact]
        public void MistakesOfTheCallerAreAnswered()
        {
            var his = new His();
            string lis = Uid("L");
            // A soft id one above this HIS's is expected to get 401 before any JSON answer.
            Assert.Equal(HttpStatusCode.Unauthorized, Site.Send(HttpMethod.Post, "api/Insp/SubmitApply", his.Soft + 1, his.Submit(lis)).StatusCode);
            // The unmapped fee code is refused with this exact message, and no relation row is
            // left behind.
            Assert.Equal("医嘱无效", (string)his.Call("api/Insp/SubmitApply", his.Submit(lis, "NOFEE"))["Message"]);
            Assert.Null(One("SELECT Id FROM InfInspRel WHERE RelId = @p0", lis));
            Assert.Equal("未找到检验申请", (string)his.Call("api/Insp/ConfirmFee", new { ExternalId = Uid("X"), OperName = "", OperId = "U", Content = "", FeeStatus = 0, InvoiceNo = "", DepId = "D" })["Message"]);
            // The patient-type lookups answer -1 for unknown ids instead of an error status.
            Assert.Equal(-1, (int)his.Call("api/Insp/ApplyPatientType?RelHspId=H&RelApplyGroupId=" + Uid("X")));
            Assert.Equal(-1, (int)his.Call("api/Insp/ReportFeePatientType?RelHspId=H&RelReportFeeId=" + Uid("X")));
            // A registration with an empty fee-line list is refused by message.
            Assert.Equal("申请单信息不能为空", (string)his.Call("api/Insp/RegisterSample", new { RelHspId = "H", RelBarcode = Uid("RB"), listRegisterSampleFeeData = new object[0] })["Message"]);
            // UpdateSampleInfo reports per-sample errors inside Obj rather than in the top-level
            // Message.
            Assert.Equal("未找到条码", (string)his.Call("api/Insp/UpdateSampleInfo", new[] { new { RelBarcode = Uid("RB"), PatientName = "x" } })["Obj"][0]["Message"]);
            Assert.Equal("未找到条码", (string)his.Call("api/Insp/SureCollection", new { Barcode = new[] { Uid("NB") }, RelDepId = "D", RelUserId = "U" })["Message"]);
            // An empty barcode list for delivery is refused by message.
            Assert.Equal("转运信息不能为空", (string)his.Call("api/Insp/SureDeliver", new { Barcode = new string[0], RelDepId = "D", RelUserId = "U", HspId = his.Hsp })["Message"]);
            // An unknown barcode for the PDF answers HTTP 404 rather than JSON.
            Assert.Equal(HttpStatusCode.NotFound, his.Send("api/Insp/ReportPdf", new { RelHspId = "H", BeginTime = "", EndTime = "", RelBarcode = "", Barcode = Uid("NB") }).StatusCode);
        }
    }
}
