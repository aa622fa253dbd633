/*
 * Exercises the instrument-facing api/Report endpoints, all posted under one shared registered
 * Soft. Each test builds its own instrument with one group, and optionally an item and a collected
 * barcode, through direct SQL plus Redis keys that the server reads configuration from.
 * ItemChannel puts a barcode on an instrument and creates its report row, which later steps act on
 * through Report. Those steps cover worklists, the automation line, regex-based result parsing
 * with QC points, alarm images and blood-culture microbiology. Checks read the JSON answer and
 * query the tables directly.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>Instrument jobs of api/Report: results in, worklists and channels out, automation line.</summary>
    public class InstrumentTests
    {
        /// <summary>
        /// Fixed once when the class loads. Day windows are built by appending " 00:00" and "
        /// 23:59".
        /// </summary>
        static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");

        static readonly int Soft = Site.NewSoft();   // instruments call as a registered system

        /// <summary>
        /// Needs HTTP 200 exactly before parsing. A soft of 0 means the shared Soft.
        /// </summary>
        static JToken Post(string path, object body, int soft = 0)
        {
            var response = Site.Send(HttpMethod.Post, "api/Report/" + path, soft == 0 ? Soft : soft, body);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JToken.Parse(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>Sets (value) or deletes (null) a key of the site's Redis (RedisIP of Web.config) with redis-cli.</summary>
        static void Redis(int db, string key, string value)
        {
            // The setting must be host:port; only the port is passed to redis-cli, with no host
            // option.
            string port = Site.Setting("RedisIP").Split(':')[1];
            // "-n" selects the database. With a value, "-x SET key" reads the value from standard
            // input, so the JSON does not pass on the command line. Without one, the key is
            // deleted.
            var p = Process.Start(new ProcessStartInfo("redis-cli", "-p " + port + " -n " + db + (value == null ? " DEL " + key : " -x SET " + key)) { UseShellExecute = false, RedirectStandardInput = value != null });
            // Closing standard input ends the value so SET runs, and WaitForExit makes the key
            // exist before the next call.
            if (value != null) { p.StandardInput.Write(value); p.StandardInput.Close(); }
            p.WaitForExit();
        }

        /// <summary>An instrument (of a new hospital unless hsp is given) with one group (channel 01); kind = DictMachineType.Type (1 culture), groupType = MachineGroup.Type (0 items, 3 microbe).</summary>
        static (int Machine, int Hsp, int Group) Instrument(short kind = 2, short groupType = 0, int hsp = 0)
        {
            // Passing hsp puts a further instrument in the same hospital, as the error test does.
            if (hsp == 0) hsp = Site.NewId();
            // For example, kind 2 gives type row 32002, which every kind-2 instrument shares,
            // hence ON CONFLICT DO NOTHING on the type insert.
            int machine = Site.NewId(), prof = Site.NewId(), type = 32000 + kind, group = Site.NewId();   // InfoMachine.MachineType is smallint: one type row per kind
            Site.Sql("INSERT INTO InfoProf (Id, DepId, HspId, Name, Status) VALUES (@p0, @p1, @p2, 'prof', 1)", prof, Site.NewId(), hsp);
            Site.Sql("INSERT INTO DictMachineType (Id, Status, Name, Type) VALUES (@p0, 1, 't', @p1) ON CONFLICT (Id) DO NOTHING", type, kind);
            // The instrument belongs to a new profession row of the hospital, and its GroupId is
            // the new group.
            Site.Sql("INSERT INTO InfoMachine (Id, Name, MachineType, Status, DepId, HspId, SampleId, GroupId, PictureType) VALUES (@p0, 'M', @p1, 1, @p2, @p3, 1, @p4, 0)", machine, (short)type, prof, hsp, (long)group);
            Site.Sql("INSERT INTO DictGroup (Id, Name, Status) VALUES (@p0, 'G', 1)", (long)group);
            // The alias and channel "01" are what GroupChannel returns as the group name and
            // channel number.
            Site.Sql("INSERT INTO MachineGroup (Id, MachineId, GroupId, GroupAlias, Status, Type, ChannelNumber, GroupOrder, SampleId) VALUES (@p0, @p1, @p2, '生化组', 1, @p3, '01', 1, 1)", (long)Site.NewId(), machine, group, groupType);
            return (machine, hsp, group);
        }

        /// <summary>Item "葡萄糖" on channel C1 of the instrument (reference range 3.9-6.1); the group's items are read from Redis only.</summary>
        static int Item(int machine, int group)
        {
            int item = Site.NewId(), age = Site.NewId();
            // Accuracy 2 on this item; the parse test reads 7.2 back as "7.20".
            Site.Sql("INSERT INTO MachineItem (Id, MachineId, ItemId, ItemAlias, AdjustNumber, Accuracy, Status, Unit, Expression, ScopeType, Type, EngName, Description, \"default\", DefaultType, Formula, FormulaType, Dilution) VALUES (@p0, @p1, @p2, '葡萄糖', 1, 2, 1, 'mmol/L', '', 0, 0, 'GLU', '', '', -1, '', 0, 1)", (long)Site.NewId(), machine, item);
            Site.Sql("INSERT INTO MachineItemChannel (Id, MachineId, ItemId, ChannelNumber) VALUES (@p0, @p1, @p2, 'C1')", (long)Site.NewId(), machine, item);
            // Age row (Sex 2, AgeUnit 3, 0 to 150) that both scope rows below reference.
            Site.Sql("INSERT INTO DictAge (Id, Sex, AgeUnit, AgeUpbound, AgeLowbound, Status, PetType) VALUES (@p0, 2, 3, 150, 0, 1, 0)", age);
            // The upper bound 6.1 has BoundType 0 and the lower bound 3.9 has BoundType 1.
            Site.Sql("INSERT INTO MachineScope (Id, MachineId, SampleId, ItemId, AgeId, Bound, BoundType, Status, SampleFomartId, DangerFlag, Description) VALUES (@p0, @p2, 1, @p3, @p4, '6.1', 0, 1, 0, 0, ''), (@p1, @p2, 1, @p3, @p4, '3.9', 1, 1, 0, 0, '')", (long)Site.NewId(), (long)Site.NewId(), (long)machine, (long)item, (long)age);
            // Database index machine % 5 + 11, so machine 1234 uses database 15, with the key
            // named by machine and group. The value is a JSON array holding the one item entry.
            Redis(machine % 5 + 11, "MachineGroupItem_" + machine + "_" + group, new JArray(new JObject { ["MachineId"] = machine, ["GroupId"] = group, ["ItemId"] = item, ["GroupAlias"] = "生化组", ["ItemAlias"] = "葡萄糖", ["ItemEngName"] = "GLU", ["ItemUnit"] = "mmol/L", ["Description"] = "", ["Expression"] = "", ["Default"] = "", ["DefaultType"] = -1, ["Dilution"] = 1 }).ToString());
            return item;
        }

        /// <summary>A collected barcode of patient 张三 with one order whose fee the instrument's group does.</summary>
        static string Barcode(int hsp, int group)
        {
            long fee = Site.NewId(), apply = Site.NewId(), open = Site.NewId(), applyGroup = Site.NewId(), depGroup = Site.NewId(), dep = Site.NewId();
            // Today's yyMMdd times 10^10 plus a fresh id. For example, NewId 42 gives the six date
            // digits followed by 0000000042, and the barcode text is "B" plus that number.
            long id = long.Parse(DateTime.Now.ToString("yyMMdd")) * 10000000000 + Site.NewId();
            string barcode = "B" + id;
            // ItemChannel reports this department as ApplyDepName.
            Site.Sql("INSERT INTO InfoDep (Id, Name, HspId) VALUES (@p0, '内科', @p1)", (int)dep, hsp);
            Site.Sql("INSERT INTO InspFee (Id, FeeName, InspPrice, InspType, Status, HspId, SampleId) VALUES (@p0, 'GLU', 10, 1, 1, @p1, 1)", fee, hsp);
            Site.Sql("INSERT INTO InspApply (Id, PatientName, Sex, Age, AgeUnit, PatientType, PatientId, IdCard, IdHspOut, BedNo, Diagnosis, History, Remarks, PatientPhone, PatientIdCard, CardType) VALUES (@p0, '张三', 1, 30, 3, 1, 'P1', '', 'H1', '12', '糖尿病', '', '', '', '', -1)", apply);
            // The opener name on this log comes back from ItemChannel as ApplyName.
            Site.Sql("INSERT INTO InspOpenLog (Id, ApplyGroupId, OpenTime, OpenName, OpenId, DepId) VALUES (@p0, @p1, now(), '李医生', 5, @p2)", open, applyGroup, (int)dep);
            Site.Sql("INSERT INTO InspApplyGroup (Id, ApplyId, FeeId, InspPrice, Status, OpenerLogId, FeeLogId, FeeName, FastFlag, ScienceFlag, SupportFree) VALUES (@p0, @p1, @p2, 10, 3, @p3, -1, 'GLU', 0, 0, 0)", applyGroup, apply, fee, open);
            // A collected barcode in Status 2; ItemChannel is expected to raise it to 3.
            Site.Sql("INSERT INTO InspBarcode (Id, Barcode, Status, SampleShareId, SampleId, SampleFomartId, CollectLogId, SignLogId, PatientType, CollectTime) VALUES (@p0, @p1, 2, -1, 1, 0, -1, -1, 1, now())", id, barcode);
            Site.Sql("INSERT INTO InspBarcodeGroup (Id, BarcodeId, ApplyGroupId, Status) VALUES (@p0, @p1, @p2, 1)", (long)Site.NewId(), id, applyGroup);
            // These two rows tie the fee to the instrument's group. A second instrument whose
            // group lacks them is refused the sample in the error test.
            Site.Sql("INSERT INTO InfoDepGroup (Id, DepId, GroupId, Status) VALUES (@p0, 1, @p1, 1)", depGroup, (long)group);
            Site.Sql("INSERT INTO InspFeeGroup (Id, FeeId, DepGroup, Status) VALUES (@p0, @p1, @p2, 1)", (long)Site.NewId(), fee, depGroup);
            return barcode;
        }

        /// <summary>
        /// The automation test also uses this id as the ReportTemplateLog id.
        /// </summary>
        static long Report(string barcode) => (long)Site.Scalar("SELECT r.Id FROM ReportBarcode r JOIN InspBarcode b ON b.Id = r.BarcodeId WHERE b.Barcode = @p0", barcode);

        /// <summary>
        /// Puts the barcode on the instrument and reads the channel list, GroupChannel, GetBarcode
        /// and a sample-number-only lookup.
        /// </summary>
        [Fact]
        public void ItemChannelPutsTheBarcodeOnTheInstrumentAndTheWorklistsShowIt()
        {
            var (machine, hsp, group) = Instrument();
            Item(machine, group);
            string barcode = Barcode(hsp, group);

            // Answers the item with its channel plus patient, department, doctor and operator. The
            // sample number "1" is assigned.
            var channel = Post("ItemChannel", new { DCMachCode = machine.ToString(), DCBarcode = barcode, OperId = 7, OperName = "王五" });
            Assert.Equal(1, (int)channel["State"]);
            Assert.Equal("葡萄糖|C1", (string)channel["Obj"]["listItemChannel"][0]["ItemName"] + "|" + channel["Obj"]["listItemChannel"][0]["ChannelNumber"]);
            Assert.Equal("1|张三|内科|李医生|王五", string.Join("|", new[] { "DCSample", "PatientName", "ApplyDepName", "ApplyName", "InspName" }.Select(k => (string)channel["Obj"][k])));
            Assert.Equal((short)3, Site.Scalar("SELECT Status FROM InspBarcode WHERE Barcode = @p0", barcode));
            // Repeating ItemChannel still answers 1 and leaves a single report for the instrument.
            Assert.Equal(1, (int)Post("ItemChannel", new { DCMachCode = machine.ToString(), DCBarcode = barcode })["State"]);
            Assert.Equal(1L, Site.Scalar("SELECT COUNT(*) FROM ReportBarcode WHERE MachineId = @p0", machine));

            var groups = Post("GroupChannel", new { MachineId = machine, BeginTime = Today + " 00:00", EndTime = Today + " 23:59" })["Obj"];
            Assert.Equal(barcode + "|1|生化组|01", (string)groups.Single()["Barcode"] + "|" + groups[0]["TemplateNumber"] + "|" + groups[0]["listChannelGroupData"][0]["GroupName"] + "|" + groups[0]["listChannelGroupData"][0]["ChannelNumber"]);

            // Status filter 0 lists the barcode and filter 1 lists nothing.
            Assert.Equal(new[] { barcode }, Post("GetBarcode", new { MachineId = machine, Status = new[] { 0 } })["Obj"].Select(b => (string)b));
            Assert.Empty(Post("GetBarcode", new { MachineId = machine, Status = new[] { 1 } })["Obj"]);

            var bySample = Post("ItemChannel", new { DCMachCode = machine.ToString(), DCSample = "5" })["Obj"];   // a sample number alone: an empty sample
            Assert.Equal("5|||0", (string)bySample["DCSample"] + "|" + bySample["DCBarcode"] + "|" + bySample["ApplyDepName"] + "|" + bySample["listItemChannel"].Count());
        }

        [Fact]
        public void TheAutomationLineFetchesWaitingSamplesWithChannelsAndAcknowledgesThem()
        {
            var (machine, hsp, group) = Instrument();
            Item(machine, group);
            string barcode = Barcode(hsp, group);
            Post("ItemChannel", new { DCMachCode = machine.ToString(), DCBarcode = barcode });
            long template = Report(barcode);
            // Marks the template as waiting for the automation line.
            Site.Sql("UPDATE ReportTemplateLog SET PipeliningStatus = 0 WHERE Id = @p0", template);

            // An empty barcode and sample 0 match every waiting sample of the instrument; a
            // barcode alone narrows the result to it.
            var waiting = Post("SynchPipeliningApplyInfo", new { MachineId = new[] { machine }, DCBarcode = "", DCSample = 0 });
            // Sex 1 comes back as the text 男.
            Assert.Equal(template + "|" + barcode + "|1|张三|男|C1", string.Join("|", new[] { "TemplateId", "DCBarcode", "DCSample", "PatientName", "Sex" }.Select(k => (string)waiting["Obj"].Single()[k])) + "|" + waiting["Obj"][0]["listItemChannel"][0]["ChannelNumber"]);
            Assert.Single(Post("SynchPipeliningApplyInfo", new { MachineId = new[] { machine }, DCBarcode = barcode })["Obj"]);

            // Acknowledging sets PipeliningStatus to 1. A repeat answers -1, and the waiting list
            // is then empty.
            Assert.Equal(1, (int)Post("SynchPipeliningStatus", new[] { template })["State"]);
            Assert.Equal((short)1, Site.Scalar("SELECT PipeliningStatus FROM ReportTemplateLog WHERE Id = @p0", template));
            Assert.Equal(-1, (int)Post("SynchPipeliningStatus", new[] { template })["State"]);
            Assert.Empty(Post("SynchPipeliningApplyInfo", new { MachineId = new[] { machine } })["Obj"]);
        }

        [Fact]
        public void AnalyserOutputIsParsedWithTheInstrumentsRegexesIntoResultsAndQcPoints()
        {
            var (machine, hsp, group) = Instrument();
            int item = Item(machine, group);
            string barcode = Barcode(hsp, group);
            // The regexes read the sample after "S:", the barcode after "B:", the channel between
            // "R|" and "|", and the result after the channel up to a line end or "|". Data
            // matching "^QC1" is QC level 1. Assign 0 matches the Assign sent below.
            Site.Sql(@"INSERT INTO MachineNewsletter (MachineId, Assign, DcType, DcSample, DcBarcode, DcSigns, DcResult, DcPictures, DcNote, DcLocation, DcShelf, DcInspTime, DcSignTime, DcApplyTime, DcCollectTime, QcLevel1, AdjustApply, AdjustCollect, AdjustSign, AdjustInsp)
                VALUES (@p0, 0, 0, 'S:(\d+)', 'B:(\w+)', 'R\|(\w+)\|', 'R\|\w+\|([^\r\n|]+)', '', '', '', '', '', '', '', '', '^QC1', 0, 0, 0, 0)", machine);
            long reagent = Site.NewId();
            // The reagent is valid from yesterday to 30 days ahead, and the rows below tie this
            // item, a level-1 template 9001 for the whole day, and target 5 with SD 0.2 to it.
            Site.Sql("INSERT INTO QcReagent (Id, Name, Status, StartDate, EndDate, ReceiveType, MachineId, LastReagentId) VALUES (@p0, 'R', 1, now() - interval '1 day', now() + interval '30 day', 0, @p1, -1)", reagent, machine);
            Site.Sql("INSERT INTO QcReagentItem (Id, MachineId, ItemId, Status, ReagentId) VALUES (@p0, @p1, @p2, 1, @p3)", (long)Site.NewId(), machine, item, reagent);
            Site.Sql("INSERT INTO QcItemSample (Id, MachineId, LevelType, TemplateNo, Status, ReagentId, TimeRange) VALUES (@p0, @p1, 1, 9001, 1, @p2, '00:00-23:59')", (long)Site.NewId(), machine, reagent);
            Site.Sql("INSERT INTO QcMachineItem (Id, MachineId, ItemId, Status, Formula, Type, ExtractNumber) VALUES (@p0, @p1, @p2, 1, '', 0, 0)", (long)Site.NewId(), machine, (long)item);
            Site.Sql("INSERT INTO QcItemLevel (Id, MachineId, ItemId, LevelType, TargetValue, Sd, Status, ReagentId) VALUES (@p0, @p1, @p2, 1, 5, 0.2, 1, @p3)", (long)Site.NewId(), machine, item, reagent);

            // "R|C1|7.2" maps channel C1 to the item, and the stored result is "7.20" with status
            // 0.
            Assert.Equal("更新成功", (string)Post("ItemResultAnalysisOut", new { DCMachCode = machine.ToString(), Assign = 0, MachineData = "B:" + barcode + "\r\nR|C1|7.2\r\n" })["Message"]);
            Assert.Equal("7.20|0", Site.Scalar("SELECT l.Result || '|' || l.ResultStatus FROM ReportItemResult r JOIN ReportItemResultLog l ON l.Id = r.ResultLogId WHERE r.ReportBarcodeId = @p0 AND r.Status = 1 AND l.ItemId = @p1", Report(barcode), item));

            // The QC value 5.1 is 0.5 SD above target 5 ((5.1 - 5) / 0.2). It is stored with
            // RuleType 2, on the day line, and under a template numbered 9001.
            Assert.Equal(1, (int)Post("ItemResultAnalysisOut", new { DCMachCode = machine.ToString(), Assign = 0, MachineData = "QC1\r\nR|C1|5.1\r\n" })["State"]);
            Assert.Equal("5.10|2", Site.Scalar("SELECT Result || '|' || RuleType FROM QcAnalysisPoint WHERE MachineId = @p0 AND ItemId = @p1 AND ReagentId = @p2", machine, item, reagent));
            Assert.Equal(5.1m, Site.Scalar("SELECT Result FROM QcAnalysisDayLine WHERE MachineId = @p0 AND ItemId = @p1", machine, item));
            Assert.Equal(1L, Site.Scalar("SELECT COUNT(*) FROM ReportTemplateLog WHERE MachineId = @p0 AND TemplateNumber = 9001", machine));
        }

        [Fact]
        public void AlarmImagesAttachToTheSampleAndReplaceTheImageOfTheSameName()
        {
            var (machine, _, _) = Instrument();
            // Posts the same sample 7 twice with an image of the same name. The later one is
            // active (Status 1) and the earlier one stays at Status 0, both stored as PNG data
            // URIs.
            foreach (var data in new[] { "AAAA", "BBBB" })
                Assert.Equal(1, (int)Post("ImgResultUpdateOut", new { DCMachCode = machine.ToString(), DCSample = "7", MachineData = new[] { new { Name = "WBC", Data = data } } })["State"]);
            long template = (long)Site.Scalar("SELECT Id FROM ReportTemplateLog WHERE MachineId = @p0 AND TemplateNumber = 7", machine);
            Assert.Equal("data:image/png;base64,BBBB|1,data:image/png;base64,AAAA|0", Site.Scalar("SELECT string_agg(l.ImgeContent || '|' || r.Status, ',' ORDER BY r.Status DESC) FROM ReportImgeResult r JOIN ReportImgeResultLog l ON l.Id = r.ImgeLogId WHERE r.ReportBarcodeId = @p0 AND l.Name = 'WBC'", template));
        }

        [Fact]
        public void BloodCulturePositivesAndGermSensitivitiesAreRecordedOnTheCultureReport()
        {
            // Culture kind 1 with a microbe group (Type 3).
            var (machine, hsp, group) = Instrument(1, 3);
            int purpose = Site.NewId(), germ = Site.NewId(), medi = Site.NewId();
            Site.Sql("INSERT INTO DictGroupPurpose (Id, SampleId, GroupId, Name, Status, DefaultResults) VALUES (@p0, 1, @p1, '需氧培养', 1, '')", purpose, (long)group);
            // Machine barcode prefix "X" plus the hospital id, counter 100. The culture report is
            // expected to get X{hsp}101; hospital 77, for example, gives X77101.
            Site.Sql("INSERT INTO BasMachineBarcodeRules (Id, HspId, Rule, Number, Status) VALUES (@p0, @p1, @p2, 100, 1)", Site.NewId(), hsp, "X" + hsp);
            Site.Sql("INSERT INTO DictGerm (Id, Name, EngName, Status) VALUES (@p0, '大肠埃希菌', 'E.coli', 1)", germ);
            Site.Sql("INSERT INTO DictMedi (Id, Name, EngName, Status, MediType, MediGroup) VALUES (@p0, '阿莫西林', 'AMX', 1, 1, 1)", medi);
            Site.Sql("INSERT INTO MachineGerm (Id, MachineId, GermId, Status, ChannelNumber) VALUES (@p0, @p1, @p2, 1, 'ECO')", (long)Site.NewId(), machine, germ);
            Site.Sql("INSERT INTO MachineMedi (Id, MachineId, MediId, Status, ChannelNumber) VALUES (@p0, @p1, @p2, 1, 'AMX')", (long)Site.NewId(), machine, medi);
            // MIC breakpoints: ≤8, 16 and ≥32. The test result "32" below is expected to be stored
            // with MediResult 0.
            Site.Sql("INSERT INTO DictBreakpoint (Id, RangeType, RangeId, MediId, Description, KbI, KbSdd, KbS, KbR, MicS, MicI, MicR, MicSdd) VALUES (@p0, 0, @p1, @p2, '', '', '', '', '', '≤8', '16', '≥32', '')", (long)Site.NewId(), (long)germ, medi);
            Redis(3, "MachineGroupPurpose", null);   // purposes are cached for all instruments: drop the cache so the rows above are read

            // TestKey 3 becomes template number 3. The call records the purpose and machine
            // barcode, one Type 1 multistage row, and active mark type 19.
            Assert.Equal(1, (int)Post("BloodYang", new { DCMachCode = machine, TestKey = 3, DCRecordTime = Today + " 08:00" })["State"]);
            long template = (long)Site.Scalar("SELECT Id FROM ReportTemplateLog WHERE MachineId = @p0 AND TemplateNumber = 3", machine);
            Assert.Equal("需氧培养|X" + hsp + "101", Site.Scalar("SELECT MicrobePurpose || '|' || MachineBarcode FROM ReportMicrobeLog WHERE ReportBarcodeId = @p0", template));
            Assert.Equal("1|19", Site.Scalar("SELECT (SELECT COUNT(*) FROM ReportMultistage WHERE ReportBarcodeId = @p0 AND Type = 1) || '|' || (SELECT string_agg(Type::text, ',') FROM ReportMark WHERE ReportBarcodeId = @p0 AND Status = 1)", template));
            // For a culture group, GroupChannel shows the purpose name in place of the group
            // alias.
            Assert.Equal("需氧培养", (string)Post("GroupChannel", new { MachineId = machine, BeginTime = Today + " 00:00", EndTime = Today + " 23:59" })["Obj"].Single()["listChannelGroupData"][0]["GroupName"]);

            // The germ and the medicine are matched by the channel codes of MachineGerm and
            // MachineMedi.
            var germs = new[] { new { GermCode = "ECO", DangerFlag = 0, MediResult = 1, MediResult1 = -2, GermAmount = "10^5", listDCMediResult = new[] { new { MediCode = "AMX", MediResult = -2, Grouping = -2, TestResult = "32" } } } };
            // Addressed by the machine barcode issued above, not by a patient barcode.
            Assert.Equal(1, (int)Post("GermMediResult", new { DCMachCode = machine, DCReportBarcode = "X" + hsp + "101", DCRecordTime = Today + " 09:00", Property = 1, Remark = "阳性", listGermResult = germs })["State"]);
            Assert.Equal("1|阳性", Site.Scalar("SELECT Property || '|' || GermResult FROM ReportMicrobeLog WHERE ReportBarcodeId = @p0", template));
            // Joins germ and medicine rows, expecting one active row of each.
            Assert.Equal("大肠埃希菌|10^5|阿莫西林|32|0", Site.Scalar("SELECT g.GermName || '|' || g.GermAmount || '|' || m.MediName || '|' || m.TestResult || '|' || m.MediResult FROM ReportGerm rg JOIN ReportGermLog g ON g.Id = rg.MachineGermLogId, ReportMedi rm JOIN ReportMediLog m ON m.Id = rm.ReportMediLogId WHERE rg.ReportBarcodeId = @p0 AND rg.Status = 1 AND rm.ReportBarcodeId = @p0 AND rm.Status = 1", template));
        }

        [Fact]
        public void InstrumentCallsAnswerUnknownInstrumentsBarcodesAndConfigurations()
        {
            var (machine, hsp, group) = Instrument();
            Item(machine, group);
            string barcode = Barcode(hsp, group);
            // A second instrument in the same hospital whose group is not tied to the fee.
            var (other, _, _) = Instrument(hsp: hsp);

            // A soft one above a freshly registered one is expected to get 401.
            Assert.Equal(HttpStatusCode.Unauthorized, Site.Send(HttpMethod.Post, "api/Report/GetBarcode", Site.NewSoft() + 1, new { MachineId = machine }).StatusCode);
            Assert.Equal("仪器编码不存在", (string)Post("ItemChannel", new { DCMachCode = "1", DCBarcode = barcode })["Message"]);
            Assert.Equal("条码号不存在", (string)Post("ItemChannel", new { DCMachCode = machine.ToString(), DCBarcode = "NO" + barcode })["Message"]);
            Assert.Equal("上机失败(0)当前仪器不能做此标本上的项目", (string)Post("ItemChannel", new { DCMachCode = other.ToString(), DCBarcode = barcode })["Message"]);
            Assert.Equal("仪器编码不存在", (string)Post("ImgResultUpdateOut", new { DCMachCode = "1", DCSample = "1" })["Message"]);
            Assert.Equal("条码/标签不存在", (string)Post("BloodYang", new { DCMachCode = machine, DCReportBarcode = "NO" + barcode, DCRecordTime = Today + " 08:00" })["Message"]);

            // Before any MachineNewsletter row exists, result data is refused by this message.
            Assert.Equal("服务器上未配置解码", (string)Post("ItemResultAnalysisOut", new { DCMachCode = machine.ToString(), Assign = 0, MachineData = "B:" + barcode })["Message"]);
            // Assign 1 configuration with no sample regex and a digits-only result regex.
            Site.Sql(@"INSERT INTO MachineNewsletter (MachineId, Assign, DcType, DcSample, DcBarcode, DcSigns, DcResult, DcPictures, DcNote, DcLocation, DcShelf, DcInspTime, DcSignTime, DcApplyTime, DcCollectTime)
                VALUES (@p0, 1, 0, '', 'B:(\w+)', 'R\|(\w+)\|', 'R\|\w+\|(\d+)', '', '', '', '', '', '', '', '')", machine);
            // Without a "B:" line, neither a sample nor a barcode can be read.
            Assert.Equal("未能获取样本号/条码号", (string)Post("ItemResultAnalysisOut", new { DCMachCode = machine.ToString(), Assign = 1, MachineData = "R|C1|7" })["Message"]);
            // "x" fails the digits-only result regex while C1 still matches, so channels and
            // results differ in count.
            Assert.Equal("通道号与结果不一致", (string)Post("ItemResultAnalysisOut", new { DCMachCode = machine.ToString(), Assign = 1, MachineData = "B:" + barcode + "\nR|C1|x" })["Message"]);

            // Each request lacks one thing: the begin time, or a real instrument id (1).
            Assert.Equal("开始时间不能为空", (string)Post("GroupChannel", new { MachineId = machine, EndTime = Today + " 23:59" })["Message"]);
            Assert.Equal("仪器编号无效", (string)Post("GroupChannel", new { MachineId = 1, BeginTime = Today + " 00:00", EndTime = Today + " 23:59" })["Message"]);
        }

        [Fact]
        public void AnAnalyserResultWithASignButNoSingleNumberIsStoredAsSent()
        {
            var (machine, hsp, group) = Instrument();
            int item = Item(machine, group);
            string barcode = Barcode(hsp, group);
            // The result regex takes everything up to CR, LF or "|", so ">1:320" is captured
            // whole.
            Site.Sql(@"INSERT INTO MachineNewsletter (MachineId, Assign, DcType, DcSample, DcBarcode, DcSigns, DcResult, DcPictures, DcNote, DcLocation, DcShelf, DcInspTime, DcSignTime, DcApplyTime, DcCollectTime)
                VALUES (@p0, 0, 0, '', 'B:(\w+)', 'R\|(\w+)\|', 'R\|\w+\|([^\r\n|]+)', '', '', '', '', '', '', '', '')", machine);

            Assert.Equal("更新成功", (string)Post("ItemResultAnalysisOut", new { DCMachCode = machine.ToString(), Assign = 0, MachineData = "B:" + barcode + "\r\nR|C1|>1:320\r\n" })["Message"]);
            Assert.Equal(">1:320", Site.Scalar("SELECT l.Result FROM ReportItemResult r JOIN ReportItemResultLog l ON l.Id = r.ResultLogId WHERE r.ReportBarcodeId = @p0 AND r.Status = 1 AND l.ItemId = @p1", Report(barcode), item));
        }

        [Fact]
        public void ABloodGasResultForABarcodeWithoutAReportIsAnsweredWithoutACrash()
        {
            var (machine, hsp, group) = Instrument();
            string barcode = Barcode(hsp, group);
            // The barcode was never put on the instrument, so it has no report; State and Message
            // are compared together as a tuple.
            var answer = Post("BloodYang", new { DCMachCode = machine, DCReportBarcode = barcode, DCRecordTime = Today + " 08:00" });
            Assert.Equal((-1, "报告单不存在"), ((int)answer["State"], (string)answer["Message"]));
        }
    }
}
