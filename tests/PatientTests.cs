/*
 * Exercises the patient endpoints that take uploads from a hospital's system and answer later
 * lookups, mapping each caller's own codes to local ids through InfBasRel and InfDictRel rows.
 * NewHsp registers the code H for a new hospital of the calling system. The tests post uploads and
 * read them back by barcode, from remote hospital and dealer services served locally by
 * Site.Serve, or straight out of Redis through RedisGet. Department, fee and sample codes resolve
 * to the local ids of the relation rows, while department text without a relation row is kept as
 * sent.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class PatientTests
    {
        /// <summary>
        /// body may be left null for calls whose parameters travel in the query string.
        /// </summary>
        static JToken Post(string path, int soft, object body = null)
        {
            var response = Site.Send(HttpMethod.Post, path, soft, body);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JToken.Parse(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>A calling system with its hospital known as "H"; returns the hospital's id.</summary>
        static int NewHsp(int soft, string centerUrl = null)
        {
            int hsp = Site.NewId();
            Site.Sql("INSERT INTO InfoHsp (Id, Name, Status, CenterUrl) VALUES (@p0, @p1, 1, @p2)", hsp, "医院" + hsp, centerUrl);
            // The relation row's Id is the hospital id itself, with Type 0 and RelId H, tied to
            // the calling system by SoftId; CenterUrl stays null unless a URL is given, and that
            // URL is where barcodes not uploaded are asked.
            Site.Sql("INSERT INTO InfBasRel (Id, RelId, Type, SoftId, Description) VALUES (@p0, 'H', 0, @p1, '')", (long)hsp, soft);
            return hsp;
        }

        /// <summary>
        /// Speaks the Redis text protocol over a raw socket at the host:port held in the RedisIP
        /// setting, sending SELECT and GET in a single write.
        /// </summary>
        static string RedisGet(int db, string key)
        {
            var server = Site.Setting("RedisIP").Split(':');
            using (var tcp = new TcpClient(server[0], int.Parse(server[1])))
            {
                var stream = tcp.GetStream();
                var command = Encoding.UTF8.GetBytes("SELECT " + db + "\r\nGET " + key + "\r\n");
                stream.Write(command, 0, command.Length);
                var reader = new StreamReader(stream, Encoding.UTF8);
                // The first line is the reply to SELECT; the second is the bulk header of GET, $-1
                // when the key is missing, otherwise followed by the value on the next line, so a
                // value containing a line break would be cut at it.
                reader.ReadLine();
                return reader.ReadLine() == "$-1" ? null : reader.ReadLine();
            }
        }

        /// <summary>
        /// One barcode is uploaded with the codes H, F and S and a department text, then looked up
        /// by local hospital id and center, and finally checked against the barcode list and its
        /// reset.
        /// </summary>
        [Fact]
        public void InspInfoUploadedByAHospitalIsFoundByBarcodeWithTheCentersFees()
        {
            int soft = Site.NewSoft(), hsp = NewHsp(soft), center = Site.NewId(), dep = Site.NewId(), sample = Site.NewId();
            long fee = Site.NewId(), dictFee = Site.NewId();
            // Type 5 maps F to the fee id and Type 1 maps the department text to the department
            // id; each row's Id is the local id the lookup answers.
            Site.Sql("INSERT INTO InfBasRel (Id, RelId, Type, SoftId, Description) VALUES (@p0, 'F', 5, @p2, ''), (@p1, '内科', 1, @p2, '')", fee, (long)dep, soft);
            // The sample relation is kept differently: InfDictRel with Type 3 holds the local
            // sample id in MainId.
            Site.Sql("INSERT INTO InfDictRel (Id, RelId, Type, SoftId, Description, MainId) VALUES (@p0, 'S', 3, @p1, '', @p2)", (long)Site.NewId(), soft, (long)sample);
            Site.Sql("INSERT INTO DictSample (Id, Name, Status) VALUES (@p0, '全血', 1)", sample);
            Site.Sql("INSERT INTO InspFee (Id, FeeName, InspPrice, Status, HspId, SampleId) VALUES (@p0, '血常规', 20, 1, @p1, 0)", fee, hsp);
            // The two CenterHspFee rows share one DictFeeId, one for the hospital's fee and one
            // for the center passed as CenterHspId, and the lookup is expected to answer the
            // hospital's fee id.
            Site.Sql("INSERT INTO CenterHspFee (Id, FeeId, Status, HspId, DictFeeId) VALUES (@p0, @p1, 1, @p2, @p3), (@p4, @p5, 1, @p6, @p3)",
                (long)Site.NewId(), fee, hsp, dictFee, (long)Site.NewId(), (long)Site.NewId(), center);
            string barcode = "B" + Site.NewId();
            var info = new { RelBarcode = barcode, PatientName = "张三", Sex = 1, BirthDate = "1990-01-01", RelDiseasesId = "12", CollectTime = "2024-05-01 08:00",
                FeeInfo = new[] { new { RelFeeId = "F", RelFeeName = "x", RelSampleId = "S", ApplyDepName = "内科", ApplyDocName = "李医生" } } };
            Assert.Equal(1, (int)Post("api/Patient/UpdateInspInfo", soft, new { RelHspId = "H", Info = new[] { info } })["State"]);

            var found = Site.Get("api/Patient/GetInspInfo?ApplyHspId=" + hsp + "&RelBarcode=" + barcode + "&CenterHspId=" + center, soft);
            Assert.Equal(1, (int)found["State"]);
            // AgeUnit 3 is not part of the upload and is expected from the birth date; DiseasesId
            // is the RelDiseasesId as sent.
            Assert.Equal("张三|1|12|3|2024-05-01 08:00", string.Join("|", new[] { "PatientName", "Sex", "DiseasesId", "AgeUnit", "CollectTime" }.Select(k => (string)found["Obj"][k])));
            var feeInfo = found["Obj"]["FeeInfo"].Single();
            // Price 20 comes from InspFee and SampleName from DictSample, both reached through the
            // mapped ids.
            Assert.Equal(fee + "|" + dep + "|" + sample + "|全血|血常规|20|李医生", string.Join("|", new[] { "FeeId", "DepId", "SampleId", "SampleName", "FeeName", "Price", "ApplyDocName" }.Select(k => (string)feeInfo[k])));

            Assert.Equal(new[] { barcode }, Site.Get("api/Patient/GetInspBarcodeInfo?ApplyHspId=" + hsp, soft).Select(b => (string)b));
            // Reset empties the list of uploaded barcodes for the hospital, yet the barcode's info
            // is still found afterwards.
            Assert.Equal(1, (int)Post("api/Patient/ResetInspBarcodeInfo?ApplyHspId=" + hsp, soft)["State"]);
            Assert.Empty(Site.Get("api/Patient/GetInspBarcodeInfo?ApplyHspId=" + hsp, soft));
            Assert.Equal(1, (int)Site.Get("api/Patient/GetInspInfo?ApplyHspId=" + hsp + "&RelBarcode=" + barcode + "&CenterHspId=" + center, soft)["State"]);
        }

        /// <summary>
        /// Barcodes the hospital never uploaded are fetched from its CenterUrl or from a dealer's
        /// Url; the fake server answers State 1 only for barcodes starting with OK and a failure
        /// message otherwise.
        /// </summary>
        [Fact]
        public void BarcodesNotUploadedAreAskedFromTheHospitalsAndDealersSystems()
        {
            string hspName = "客户" + Site.NewId();
            string url = Site.Serve((path, query) =>
            {
                string barcode = query["Barcode"];
                // Paths ending in GetInspFeeByDealers get a dealer-shaped answer naming the
                // sending hospital, and OKX makes it name a hospital not linked to the dealer;
                // other paths get a hospital-shaped answer.
                object obj = path.EndsWith("GetInspFeeByDealers")
                    ? (object)new { HspInfo = new { ApplyName = barcode == "OKX" ? "别的医院" : hspName }, RelBarcode = barcode, PatientName = "王五", Sex = 0, RelDiseasesId = "3", FeeInfo = new[] { new { RelFeeId = "1", RelFeeName = "外部项目" } } }
                    : new { RelBarcode = barcode, PatientName = "李四", Sex = 1, FeeInfo = new[] { new { RelFeeId = "F" } } };
                var answer = barcode.StartsWith("OK") ? (object)new { State = 1, Obj = obj } : new { State = -1, Message = "条码不存在" };
                return Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(answer));
            });
            // The server is started first because its URL goes into both the hospital's CenterUrl
            // and the dealer's Url.
            int soft = Site.NewSoft(), hsp = NewHsp(soft, url), dealer = Site.NewId(), dealerHsp = Site.NewId();
            long fee = Site.NewId();
            // InfSoftHsp links the calling system to its hospital.
            Site.Sql("INSERT INTO InfSoftHsp (Id, SoftId, Status, HspId) VALUES (@p0, @p1, 1, @p2)", (long)Site.NewId(), soft, hsp);
            Site.Sql("INSERT INTO InfBasRel (Id, RelId, Type, SoftId, Description) VALUES (@p0, 'F', 5, @p1, '')", fee, soft);
            Site.Sql("INSERT INTO InfoDealers (Id, Name, Status, Url) VALUES (@p0, 'dealer', 1, @p1)", dealer, url);
            // The dealer's hospital is matched by name: this InfoHsp row carries the name the fake
            // answer sends as ApplyName, and BasDealersHsp links it to the dealer.
            Site.Sql("INSERT INTO InfoHsp (Id, Name, Status) VALUES (@p0, @p1, 1)", dealerHsp, hspName);
            Site.Sql("INSERT INTO BasDealersHsp (Id, DealersId, HspId, Status) VALUES (@p0, @p1, @p2, 1)", (long)Site.NewId(), (long)dealer, dealerHsp);

            var found = Site.Get("api/Patient/GetInspInfo?ApplyHspId=" + hsp + "&RelBarcode=OK1&CenterHspId=1", soft);
            // The remote RelFeeId F is mapped through the Type 5 relation to the local fee id.
            Assert.Equal("OK1|李四|" + fee, (string)found["Obj"]["RelBarcode"] + "|" + (string)found["Obj"]["PatientName"] + "|" + (long)found["Obj"]["FeeInfo"][0]["FeeId"]);
            // For a hospital the remote failure text is replaced by the site's own not-found
            // message, while for a dealer the remote message is passed on, as the checks below
            // show.
            Assert.Equal("未找到该条码信息", (string)Site.Get("api/Patient/GetInspInfo?ApplyHspId=" + hsp + "&RelBarcode=NO1&CenterHspId=1", soft)["Message"]);

            var dealers = Site.Get("api/Patient/GetDealersInspInfo?DealersId=" + dealer + "&RelBarcode=OK2&CenterHspId=1", soft);
            // ApplyHspId is the dealer's hospital found by name, and the remote fee name is kept
            // although no relation row maps that fee.
            Assert.Equal(dealerHsp + "|OK2|王五|3|外部项目", string.Join("|", (int)dealers["Obj"]["ApplyHspId"], (string)dealers["Obj"]["RelBarcode"],
                (string)dealers["Obj"]["PatientName"], (int)dealers["Obj"]["DiseasesId"], (string)dealers["Obj"]["FeeInfo"][0]["FeeName"]));
            Assert.Equal("条码不存在", (string)Site.Get("api/Patient/GetDealersInspInfo?DealersId=" + dealer + "&RelBarcode=NO2&CenterHspId=1", soft)["Message"]);
            Assert.Equal("招租中心未关联医院【别的医院】", (string)Site.Get("api/Patient/GetDealersInspInfo?DealersId=" + dealer + "&RelBarcode=OKX&CenterHspId=1", soft)["Message"]);
            // A dealer id without an InfoDealers row gets the missing-connection message.
            Assert.Equal("未找到招租中心连接信息", (string)Site.Get("api/Patient/GetDealersInspInfo?DealersId=" + Site.NewId() + "&RelBarcode=OK2&CenterHspId=1", soft)["Message"]);
        }

        /// <summary>
        /// Id-card lists and inpatient lists are stored per hospital of the caller; the inpatient
        /// lists land in Redis under keys built from the hospital and department ids.
        /// </summary>
        [Fact]
        public void MicrobeAndInpatientInfoIsKeptPerHospitalOfTheCaller()
        {
            int soft = Site.NewSoft(), hsp = NewHsp(soft), dep = Site.NewId();
            Site.Sql("INSERT INTO InfBasRel (Id, RelId, Type, SoftId, Description) VALUES (@p0, '内科', 1, @p1, '')", (long)dep, soft);
            Assert.Equal(HttpStatusCode.Unauthorized, Site.Send(HttpMethod.Get, "api/Patient/GetMicrobePatientInfo?RelHspId=H", soft + 1).StatusCode);

            Assert.Equal(1, (int)Post("api/Patient/UpdateMicrobePatientInfo", soft, new { RelHspId = "H", Info = new[] { "110101199001011234", "110101199001015678" } })["State"]);
            // The id-card list can be read back by the code H and also by the hospital id itself.
            Assert.Equal(new[] { "110101199001011234", "110101199001015678" }, Site.Get("api/Patient/GetMicrobePatientInfo?RelHspId=H", soft).Select(t => (string)t));
            Assert.Equal(2, Site.Get("api/Patient/GetMicrobePatientInfo?RelHspId=" + hsp, soft).Count());

            var patients = new[] { new { PatientId = "P1", PatientName = "赵六", PatientDep = "内科", BirthDate = "1970-01-01" }, new { PatientId = "P2", PatientName = "钱七", PatientDep = "99", BirthDate = "" } };
            Assert.Equal(1, (int)Post("api/Patient/UpdateHospitalInfo", soft, new { RelHspId = "H", Info = patients })["State"]);
            // The Redis database is the hospital id's last digit plus 5: for hospital 1234 it is 4
            // + 5 = 9.
            int db = hsp % 10 + 5;
            // The department index holds the mapped id for the department text and 99 for the text
            // 99, which has no relation row.
            Assert.Equal(new[] { dep, 99 }, JArray.Parse(RedisGet(db, hsp + "_HospitalDepInfo")).Select(t => (int)t));
            var inDep = JArray.Parse(RedisGet(db, hsp + "_" + dep + "_HospitalInfo")).Single();
            // AgeUnit 3 comes from the birth date; the patient with an empty birth date is still
            // stored, under department 99.
            Assert.Equal("P1|赵六|" + dep + "|3", (string)inDep["PatientId"] + "|" + (string)inDep["PatientName"] + "|" + (int)inDep["PatientDep"] + "|" + (int)inDep["AgeUnit"]);
            Assert.Equal("P2", (string)JArray.Parse(RedisGet(db, hsp + "_99_HospitalInfo")).Single()["PatientId"]);
        }
    }
}
