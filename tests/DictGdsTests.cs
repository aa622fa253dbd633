/*
 * Exercises the dictionary and goods endpoints over HTTP, then checks the resulting database rows
 * with direct SQL counts. Each test takes a fresh soft id from Site.NewSoft and fresh ids from
 * Site.NewId, so rows from other tests or earlier runs cannot match its queries. Post sends
 * through Site.Send and turns any non-OK reply into an exception, and Count reads a scalar back as
 * a long. The goods tests start from GdsSystem, which seeds a department and two users and maps
 * them to the outside ids the request bodies use.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class DictGdsTests
    {
        /// <summary>
        /// Throws with the status and the response body, so a failing call shows the server's
        /// message instead of a JSON parse error; tests that expect a refusal call Site.Send
        /// directly instead.
        /// </summary>
        static JToken Post(string path, int soft, object body)
        {
            var response = Site.Send(HttpMethod.Post, path, soft, body);
            // Blocks on the async read with .Result, so the helper stays synchronous like the
            // tests that call it.
            var text = response.Content.ReadAsStringAsync().Result;
            if (response.StatusCode != HttpStatusCode.OK) throw new Exception(response.StatusCode + ": " + text);
            return JToken.Parse(text);
        }

        /// <summary>
        /// Convert.ToInt64 accepts the boxed scalar whether it arrives as an int or a long, so the
        /// assertions can compare against plain numbers.
        /// </summary>
        static long Count(string sql, params object[] values) => Convert.ToInt64(Site.Scalar(sql, values));

        [Fact]
        public void DictMappingUploadsAddThenRenameTheSystemsEntriesAndAnswerComplexLookups()
        {
            int soft = Site.NewSoft();
            string hsp = Site.NewId().ToString();
            // The same request under soft + 1 must be refused with 401, which shows that the soft
            // id is checked before the body is used.
            Assert.Equal(HttpStatusCode.Unauthorized, Site.Send(HttpMethod.Post, "api/Dict/DictInfo", soft + 1, new { RelHspId = hsp, Type = 1, Info = new object[0] }).StatusCode);

            // Sends each upload twice under the same RelId "S1", first with 血清 and then with 血浆;
            // the counts below show that the second upload renames the entry rather than adding
            // one.
            foreach (var name in new[] { "血清", "血浆" })
            {
                var info = new[] { new { RelId = "S1", Name = name } };
                Assert.Equal(1, (int)Post("api/Dict/DictInfo", soft, new { RelHspId = hsp, Type = 3, Info = info })["State"]);
                Assert.Equal(1, (int)Post("api/Dict/BasInfo", soft, new { RelHspId = hsp, Type = 2, Info = info })["State"]);
                Assert.Equal(1, (int)Post("api/Dict/ComplexInfo", soft, new { RelHspId = hsp, Type = 1, Info = info })["State"]);
            }
            // MainId -1 marks an uploaded dictionary entry that is not yet linked to a local
            // record.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM InfDictRel WHERE SoftId = @p0 AND Type = 3 AND RelId = 'S1' AND Description = '血浆' AND MainId = -1", soft));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM InfBasRel WHERE SoftId = @p0 AND Type = 2 AND RelId = 'S1' AND Description = '血浆'", soft));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM InfComplexRel WHERE SoftId = @p0 AND Type = 1 AND RelId = 'S1' AND Description = '血浆'", soft));
            // Six uploads leave exactly two type 47 log rows for this soft, keyed by the soft id
            // as a string.
            Assert.Equal(2, Count("SELECT COUNT(*) FROM InfLog WHERE Type = 47 AND RelationId = @p0", soft.ToString()));

            // Links the entry by writing MainId directly, so the lookup below must return the
            // stored text as it is.
            Site.Sql("UPDATE InfComplexRel SET MainId = '12|34' WHERE SoftId = @p0", soft);
            Assert.Equal("12|34", (string)Site.Get("api/Dict/GetComplexInfo?RelHspId=" + hsp + "&Type=1&RelId=S1", soft));
            // An unknown RelId gives an empty string rather than an error.
            Assert.Equal("", (string)Site.Get("api/Dict/GetComplexInfo?RelHspId=" + hsp + "&Type=1&RelId=S2", soft));
        }

        [Fact]
        public void DictReadsListValidItemsAndSamplesAndTheSampleType()
        {
            int soft = Site.NewSoft(), method = Site.NewId(), subClass = Site.NewId() % 30000 + 2000, item = Site.NewId(), oldItem = Site.NewId(), sample = Site.NewId(), oldSample = Site.NewId();
            Site.Sql("INSERT INTO DictMethod (Id, Name, Status) VALUES (@p0, '速率法', 1)", method);
            Site.Sql("INSERT INTO BasDict (ClassNo, ClassName, SubClassNo, SubClassName, Status) VALUES (1007, '项目类别', @p0, '生化', 1)", subClass);
            Site.Sql("INSERT INTO DictItem (Id, Name, EngName, Unit, Status, Type, MethodId) VALUES (@p0, '谷丙转氨酶', 'ALT', 'U/L', 1, @p2, @p3), (@p1, '旧项目', '', '', 0, @p2, @p3)", (long)item, (long)oldItem, (short)subClass, method);
            Site.Sql("INSERT INTO DictSample (Id, Name, PyCode, WbCode, Status, Type) VALUES (@p0, @p2, 'XQ', 'TJ', 1, 2), (@p1, '废弃', 'FQ', '', 0, 1)", sample, oldSample, "血清" + sample);
            Site.Sql("INSERT INTO DictSampleFomart (Id, Name, Status, SampleId) VALUES (@p0, '溶血', 1, @p1)", Site.NewId(), (long)sample);

            var items = Site.Get("api/Dict/GetItemInfo", soft);
            // The listed name joins item, method and subclass names with underscores, and items
            // with Status 0 are left out.
            Assert.Equal("谷丙转氨酶_速率法_生化", (string)items.Single(i => (long)i["Id"] == item)["Name"]);
            Assert.DoesNotContain(items, i => (long)i["Id"] == oldItem);

            // oldSample has Status 0 and is dropped, so Single holds; AddFomart = 1 appends the
            // sample's format name in parentheses.
            var samples = Post("api/Dict/GetSampleInfo", soft, new { SampleId = new[] { sample, oldSample }, AddFomart = 1 });
            Assert.Equal("血清" + sample + "(溶血)", (string)samples.Single()["Name"]);
            // A fragment of the name matches, and the lowercase "xq" still matches the stored
            // PyCode 'XQ'.
            Assert.Equal(sample, (int)Post("api/Dict/GetSampleInfo", soft, new { SampleName = "清" + sample, PySampleName = "xq" }).Single()["Id"]);
            Assert.Equal(2, (short)Site.Get("api/Dict/GetSampleType?SampleId=" + sample, soft));
        }

        [Fact]
        public void GetSqlExportsTheRowsOfTheTypesTableAsInsertsAPageAtATime()
        {
            int soft = Site.NewSoft(), type = Site.NewId(), first = Site.NewId(), second = Site.NewId();
            // Class 1133 maps the subclass number, used as Type, to the table name held in
            // SubClassName, here DictMethod.
            Site.Sql("INSERT INTO BasDict (ClassNo, ClassName, SubClassNo, SubClassName, Describe, Status) VALUES (1133, '数据导出', @p0, 'DictMethod', '方法', 1)", type);
            Site.Sql("INSERT INTO DictMethod (Id, Name, PyCode, WbCode, Status) VALUES (@p0, 'O''Brien', NULL, '', 1), (@p1, '终点法', 'ZDF', '', 0)", first, second);

            var all = Site.Get("api/Dict/GetSql?Type=" + type + "&PageIndex=1&PageSize=100000", soft).Select(t => (string)t).ToList();
            Assert.All(all, s => Assert.StartsWith("INSERT INTO DictMethod (", s));
            // Every value is quoted, including Id and Status; the apostrophe is doubled, and a
            // NULL column stays an unquoted NULL.
            Assert.Contains(all, s => s.EndsWith("VALUES ('" + first + "', 'O''Brien', NULL, '', '1');"));
            Assert.Contains(all, s => s.EndsWith("VALUES ('" + second + "', '终点法', 'ZDF', '', '0');"));

            // With PageSize 1, each page holds one statement, and pages 1 and 2 must differ.
            var page1 = Site.Get("api/Dict/GetSql?Type=" + type + "&PageIndex=1&PageSize=1", soft).Select(t => (string)t).Single();
            var page2 = Site.Get("api/Dict/GetSql?Type=" + type + "&PageIndex=2&PageSize=1", soft).Select(t => (string)t).Single();
            Assert.NotEqual(page1, page2);
        }

        /// <summary>A calling system with a department (outside id "D"), two users (outside ids "U1", "U2"); returns soft, dep, hsp.</summary>
        static (int soft, int dep, int hsp, long user1, long user2) GdsSystem()
        {
            int soft = Site.NewSoft(), dep = Site.NewId(), hsp = Site.NewId();
            long user1 = Site.NewId(), user2 = Site.NewId();
            Site.Sql("INSERT INTO InfoDep (Id, Name, Status, HspId) VALUES (@p0, '检验科', 1, @p1)", dep, hsp);
            Site.Sql("INSERT INTO InfoUser (Id, Name, Status) VALUES (@p0, '张三', 1), (@p1, '李四', 1)", user1, user2);
            // Type 1 rows map departments and Type 2 rows map users, both scoped to this soft.
            Site.Sql("INSERT INTO InfBasRel (Id, RelId, Type, SoftId) VALUES (@p0, 'D', 1, @p3), (@p1, 'U1', 2, @p3), (@p2, 'U2', 2, @p3)", (long)dep, user1, user2, soft);
            return (soft, dep, hsp, user1, user2);
        }

        [Fact]
        public void UpdateGdsInfoCreatesTheGoodsOnceAndThenUpdatesItsPrice()
        {
            var s = GdsSystem();
            string key = Site.NewId().ToString();
            object Body(decimal price, string approval) => new { GdsBuyersId = "G_B_" + key, DepId = "D", BuyersName = " 华东试剂" + key, GdsName = "血糖试剂" + key, GdsEngName = "GLU",
                GdsShortName = "GLU", GdsNote = "", TypeName = "试剂" + key, UnitName = "盒" + key, SizeName = "100T" + key, FactoryName = "罗氏" + key, Price = price, Approval = approval };

            var created = Post("api/Gds/UpdateGdsInfo", s.soft, Body(12.5m, "A1"));
            Assert.Equal(1, (int)created["State"]);
            long id = long.Parse((string)created["Message"]);
            // TypeName is saved as a subclass of class 1110, and the goods' Type points at it.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM GdsBuyers g JOIN GdsBuyersInfo b ON b.Id = g.BuyersId JOIN GdsBasis s ON s.Id = g.GdsBasisId "
                + "JOIN BasDict t ON t.ClassNo = 1110 AND t.SubClassNo = s.Type WHERE g.Id = @p0 AND g.DepId = @p1 AND g.Price = 12.5 AND b.Name = @p2 AND b.PyName = @p3 AND t.SubClassName = @p4",
                id, s.dep, "华东试剂" + key, "HDSJ" + key, "试剂" + key));
            // A Type 4 mapping ties the new goods id to the GdsBuyersId sent by the caller.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM InfBasRel WHERE Id = @p0 AND Type = 4 AND SoftId = @p1 AND RelId = @p2", id, s.soft, "G_B_" + key));

            // A second call with the same GdsBuyersId returns the same id and updates price and
            // approval in place rather than adding a row.
            var updated = Post("api/Gds/UpdateGdsInfo", s.soft, Body(13m, "A2"));
            Assert.Equal((1, id.ToString()), ((int)updated["State"], (string)updated["Message"]));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM GdsBuyers WHERE DepId = @p0", s.dep));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM GdsBuyers WHERE Id = @p0 AND Price = 13 AND Approval = 'A2'", id));
        }

        [Fact]
        public void AddGdsBuyInfoWithoutPlanRecordsOneReceivedPurchasePerOutsideId()
        {
            var s = GdsSystem();
            string key = Site.NewId().ToString();
            // BuyId -1 selects the path with no purchase plan, which records a purchase that has
            // already been received.
            var body = new { BuyId = -1, RelId = "R" + key, AuditUser = "U1", ConfirmUser = "U2", GdsId = "G", BuyersId = "B", FactoryId = "F", DepId = "D", BuyersName = "华东" + key,
                GdsName = "尿酸试剂" + key, GdsEngName = "UA", GdsShortName = "UA", TypeName = "试剂", UnitName = "盒", SizeName = "50T", FactoryName = "罗氏", Price = 20m, Approval = "A9",
                BatchNumber = "L001", ValidityDay = "2027-06-30", FactoryBarcode = "FB1", Number = 5m, Note = "急" };

            var answer = Post("api/Gds/AddGdsBuyInfo", s.soft, body);
            Assert.Equal(1, (int)answer["State"]);
            // On first success the Message is the fixed success text with the new purchase id
            // appended, so removing the text leaves the id.
            long buy = long.Parse(((string)answer["Message"]).Replace("采购单（无采购计划）同步成功", ""));
            // Status 3 with ConfirmNumber equal to Number marks the purchase as fully received;
            // the audit and confirm users are resolved from U1 and U2 to their ids and names.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM GdsBuy WHERE Id = @p0 AND Status = 3 AND Number = 5 AND ConfirmNumber = 5 AND ApplyDepId = @p1 AND AuditId = @p2 AND AuditName = '张三' "
                + "AND ConfirmId = @p3 AND ConfirmName = '李四' AND FactoryBarcode = 'FB1' AND BatchNumber = 'L001' AND ValidityDay = '2027-06-30' AND Note = '急'", buy, s.dep, s.user1, s.user2));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM GdsBuyDetail WHERE BuyId = @p0 AND ConfirmNumber = 5", buy));
            // A Type 5 mapping ties the purchase to the outside RelId.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM InfInspRel WHERE Id = @p0 AND Type = 5 AND SoftId = @p1 AND RelId = @p2", buy, s.soft, "R" + key));

            // Repeating the same RelId returns the success text without an id and creates no
            // second purchase.
            var again = Post("api/Gds/AddGdsBuyInfo", s.soft, body);
            Assert.Equal((1, "采购单（无采购计划）同步成功"), ((int)again["State"], (string)again["Message"]));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM GdsBuy WHERE ApplyDepId = @p0", s.dep));
        }

        [Fact]
        public void AddGdsBuyInfoConfirmsDeliveriesOfAnOpenPurchaseUpToItsNumber()
        {
            var s = GdsSystem();
            long buy = Site.NewId(), goods = Site.NewId();
            // An open purchase (Status 1) of 10 with nothing confirmed yet.
            Site.Sql("INSERT INTO GdsBuy (Id, GdsBasisId, Factory, Size, Price, Unit, Number, ConfirmNumber, Status, ApplyDepId, DepId, BuyersId, GdsBuyersId, Note) "
                + "VALUES (@p0, 1, 1, 1, 12.5, 1, 10, 0, 1, @p1, @p1, 1, @p2, 'n')", buy, s.dep, goods);
            string Confirm(decimal number) => (string)Post("api/Gds/AddGdsBuyInfo", s.soft, new { BuyId = buy, RelId = "", ConfirmUser = "U2", FactoryBarcode = "FB", Number = number,
                BatchNumber = "L9", ValidityDay = "2027-01-01" })["Message"];

            Assert.Equal("采购单同步成功" + buy, Confirm(4));
            // 4 already confirmed plus 7 would exceed the ordered 10, so it is refused.
            Assert.Equal("实际到货数量有误", Confirm(7));
            // A fractional amount is refused while the goods have no GdsUnit row.
            Assert.Equal("数量不合法", Confirm(2.5m));
            // Once a unit row with Transform 2 exists for the goods, the same 2.5 is accepted.
            Site.Sql("INSERT INTO GdsUnit (Id, GdsBuyersId, Transform, Unit, AfterUnit) VALUES (@p0, @p1, 2, 1, 2)", (long)Site.NewId(), goods);
            Assert.Equal("采购单同步成功" + buy, Confirm(2.5m));
            // 4 + 2.5 = 6.5 is still below 10, so the status stays 1; the confirmer's name is set
            // while Note and GdsBasisId keep their values.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM GdsBuy WHERE Id = @p0 AND Status = 1 AND ConfirmNumber = 6.5 AND ConfirmName = '李四' AND Note = 'n' AND GdsBasisId = 1", buy));
            Assert.Equal("采购单同步成功" + buy, Confirm(3.5m));
            // 6.5 + 3.5 reaches 10, which moves the purchase to Status 3 and stores the batch and
            // barcode.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM GdsBuy WHERE Id = @p0 AND Status = 3 AND ConfirmNumber = 10 AND BatchNumber = 'L9' AND FactoryBarcode = 'FB'", buy));
            // A completed purchase takes no more deliveries; only the three accepted ones left
            // detail rows.
            Assert.Equal("采购单状态有变", Confirm(1));
            Assert.Equal(3, Count("SELECT COUNT(*) FROM GdsBuyDetail WHERE BuyId = @p0", buy));
        }

        [Fact]
        public void GetGdsBuyInfoListsOpenPurchasesOfTheSystemsGoodsWithItsOutsideIds()
        {
            var s = GdsSystem();
            long goods = Site.NewId(), open = Site.NewId(), received = Site.NewId(), otherDep = Site.NewId(), notMapped = Site.NewId();
            int basis = Site.NewId(), otherDepId = Site.NewId();
            Site.Sql("INSERT INTO GdsBasis (Id, Name, Status) VALUES (@p0, '血糖试剂', 1)", basis);
            Site.Sql("INSERT INTO InfBasRel (Id, RelId, Type, SoftId) VALUES (@p0, 'G_B_F', 4, @p1)", goods, s.soft);
            // The four rows are open, received (Status 3), open in an unmapped department, and
            // open for goods without a Type 4 mapping.
            foreach (var row in new[] { (open, goods, (short)1, s.dep), (received, goods, (short)3, s.dep), (otherDep, goods, (short)1, otherDepId), (notMapped, goods + 1, (short)1, s.dep) })
                Site.Sql("INSERT INTO GdsBuy (Id, GdsBasisId, Price, Number, Status, ApplyDepId, GdsBuyersId, CreateId, AuditId, CreateTime, AuditDate, LatestDate, Note) "
                    + "VALUES (@p0, @p1, 12.5, 10, @p2, @p3, @p4, @p5, 777, '2026-01-02 08:00', '2026-01-02 09:00', '2026-01-09', 'n')", row.Item1, basis, row.Item3, row.Item4, row.Item2, s.user1);

            Assert.Equal(HttpStatusCode.Unauthorized, Site.Send(HttpMethod.Get, "api/Gds/GetGdsBuyInfo", s.soft + 1).StatusCode);
            var list = Site.Get("api/Gds/GetGdsBuyInfo", s.soft);
            // Only open purchases of mapped goods are listed, whatever their department, in
            // ascending BuyId order.
            Assert.Equal(new[] { open, otherDep }.OrderBy(x => x), list.Select(b => (long)b["BuyId"]));
            var first = list.Single(b => (long)b["BuyId"] == open);
            // The goods mapping "G_B_F" is split at the underscores into GdsId, BuyersId and
            // FactoryId; mapped department and user ids come back as outside ids, and the unmapped
            // audit id 777 comes back as its own number.
            Assert.Equal(new[] { "G", "B", "F", "血糖试剂", "D", "U1", "777", "2026-01-02 08:00", "2026-01-09" },
                new[] { "GdsId", "BuyersId", "FactoryId", "GdsName", "CreateDepId", "CreateId", "AuditId", "CreateDate", "LatestDate" }.Select(k => (string)first[k]));
            // A department without a mapping is reported by its local id as a string.
            Assert.Equal(otherDepId.ToString(), (string)list.Single(b => (long)b["BuyId"] == otherDep)["CreateDepId"]);
        }

        [Fact]
        public void AddGdsBuyInfoConfirmsADeliveryThatCarriesNoValidityDay()
        {
            var s = GdsSystem();
            long buy = Site.NewId(), goods = Site.NewId();
            Site.Sql("INSERT INTO GdsBuy (Id, GdsBasisId, Factory, Size, Price, Unit, Number, ConfirmNumber, Status, ApplyDepId, DepId, BuyersId, GdsBuyersId, Note, ValidityDay) "
                + "VALUES (@p0, 1, 1, 1, 12.5, 1, 10, 0, 1, @p1, @p1, 1, @p2, 'n', '2027-01-01')", buy, s.dep, goods);

            var answer = Post("api/Gds/AddGdsBuyInfo", s.soft, new { BuyId = buy, RelId = "", ConfirmUser = "U2", FactoryBarcode = "FB", Number = 4m, BatchNumber = "L9" });
            Assert.Equal("采购单同步成功" + buy, (string)answer["Message"]);
            Assert.Equal(1, Count("SELECT COUNT(*) FROM GdsBuy WHERE Id = @p0 AND ConfirmNumber = 4 AND ValidityDay = '2027-01-01'", buy));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM GdsBuyDetail WHERE BuyId = @p0 AND ConfirmNumber = 4", buy));
        }
    }
}
