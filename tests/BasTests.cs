using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class BasTests
    {
        static JToken Post(string path, int soft, object body = null)
        {
            var response = Site.Send(HttpMethod.Post, path, soft, body ?? "");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JToken.Parse(response.Content.ReadAsStringAsync().Result);
        }

        static int NewDealer(int centerHspId, short status = 1)
        {
            int id = Site.NewId();
            Site.Sql("INSERT INTO InfoDealers (Id, CenterHspId, Name, Code, Status, PreFlag) VALUES (@p0, @p1, 'dealer', 'DL', @p2, 0)", id, centerHspId, status);
            return id;
        }

        [Fact]
        public void HospitalsAreAddedEditedAndSynchronisedUnderTheCallersIds()
        {
            int soft = Site.NewSoft(), center = Site.NewId(), dealer = NewDealer(center), other = NewDealer(center);
            NewDealer(center, 0);
            string name = "医院" + Site.NewId();
            var added = Post("api/Bas/AddHspInfo", soft, new { DealerId = dealer, RelId = "H1", Name = name, Address = "A", Status = 1 });
            Assert.Equal(1, (int)added["State"]);
            int hsp = (int)added["Message"];
            Assert.Equal("DL" + hsp, Site.Scalar("SELECT Rule FROM CenterBarcodeRules WHERE HspId = @p0 AND CenterHspId = @p1 AND Status = 1", hsp, center));
            Assert.Equal(1L, Site.Scalar("SELECT COUNT(*) FROM CenterGdis WHERE HspId = @p0 AND CenterHspId = @p1 AND Rate = 1", hsp, center));

            Assert.Equal(1, (int)Post("api/Bas/EditHspInfo", soft, new { DealerId = other, RelId = "H1", Name = name + "B", Address = "B", Status = 1 })["State"]);
            Assert.Equal(name + "B|B", Site.Scalar("SELECT Name || '|' || Address FROM InfoHsp WHERE Id = @p0", hsp));
            Assert.Equal(other + ":1," + dealer + ":2", Site.Scalar("SELECT string_agg(DealersId || ':' || Status, ',' ORDER BY Status) FROM BasDealersHsp WHERE HspId = @p0", hsp));

            Assert.Equal(1, (int)Post("api/Bas/UpdateHspInfo", soft, new[] { new { RelId = "H1", Name = name + "C", Address = "C", Status = 0 }, new { RelId = "H2", Name = name + "D", Address = "D", Status = 1 } })["State"]);
            Assert.Equal(name + "C|0", Site.Scalar("SELECT Name || '|' || Status FROM InfoHsp WHERE Id = @p0", hsp));
            Assert.Equal(name + "D", Site.Scalar("SELECT h.Name FROM InfoHsp h JOIN InfBasRel r ON r.Id = h.Id AND r.Type = 0 AND r.SoftId = @p0 AND r.RelId = 'H2'", soft));

            Assert.Equal(new[] { dealer, other }.OrderBy(d => d), Site.Get("api/Bas/GetInfoDealers?CenterHspId=" + center, soft).Select(d => (int)d["Id"]));
        }

        [Fact]
        public void DepartmentsAndUsersAreSynchronisedAndListedByTheCallersHospitalId()
        {
            int soft = Site.NewSoft(), hsp = Site.NewId();
            Site.Sql("INSERT INTO InfBasRel (Id, RelId, Type, SoftId, Description) VALUES (@p0, 'H', 0, @p1, '')", (long)hsp, soft);
            Assert.Equal(1, (int)Post("api/Bas/UpdateDepInfo", soft, new[] { new { RelHspId = "H", RelId = "D1", Name = "内科", Status = 1, DepType = 1 }, new { RelHspId = "H", RelId = "D2", Name = "外科", Status = 1, DepType = 1 } })["State"]);
            Post("api/Bas/UpdateDepInfo", soft, new[] { new { RelHspId = "H", RelId = "D1", Name = "内科X", Status = 1, Update = 0 }, new { RelHspId = "H", RelId = "D2", Name = "外科二", Status = 0, Update = 1 } });
            var deps = Site.Get("api/Bas/GetInfoDep?RelHspId=H", soft);
            Assert.Equal(new[] { "内科|1", "外科二|0" }, deps.Select(d => (string)d["Name"] + "|" + (int)d["Status"]));
            int d1 = (int)deps[0]["Id"], d2 = (int)deps[1]["Id"];

            string login = "u" + Site.NewId();
            var added = Post("api/Bas/AddUserInfo", soft, new { RelUserId = "U1", LoginName = login, PassWord = "pw", Status = 1, Name = "张三", Email = "a@b", RelDepId = new[] { "D1", "D2" }, HspId = hsp });
            long user = (long)added["Message"];
            Assert.Equal(d1 + ":1," + d2 + ":1", Site.Scalar("SELECT string_agg(DepId || ':' || Status, ',' ORDER BY DepId) FROM BasDepUser WHERE UserId = @p0", user));
            Assert.Equal(1, (int)Post("api/Bas/EditUserInfo", soft, new { RelUserId = "U1", LoginName = login, PassWord = "", Status = 1, Name = "张三丰", Email = "c@d", RelDepId = new[] { "D2" }, HspId = hsp })["State"]);
            Assert.Equal("pw|" + d2 + "|张三丰|c@d|外科二", Site.Scalar("SELECT u.Password || '|' || u.DefaultDepId || '|' || e.Name || '|' || e.Email || '|' || e.DepName FROM InfoUser u JOIN InfoUserExtend e ON e.UserId = u.Id WHERE u.Id = @p0", user));
            Assert.Equal(d1 + ":0," + d2 + ":1", Site.Scalar("SELECT string_agg(DepId || ':' || Status, ',' ORDER BY DepId) FROM BasDepUser WHERE UserId = @p0", user));

            Assert.Equal(1, (int)Post("api/Bas/UpdateUserInfo", soft, new[] { new { RelUserId = "U2", LoginName = login + "b", Status = 1, Name = "李四", RelDepId = new[] { "D1" }, Update = 0 } })["State"]);
            Assert.Equal(1, (int)Post("api/Bas/UpdateDepDoc", soft, new[] { new { HspId = hsp, DocName = "王医生", DepName = "内科" }, new { HspId = hsp, DocName = "赵医生", DepName = "儿科" }, new { HspId = hsp, DocName = "王医生", DepName = "内科" } })["State"]);
            Assert.Equal(new[] { "张三丰", "李四", "王医生", "赵医生" }.OrderBy(n => n), Site.Get("api/Bas/GetInfoUser?RelHspId=H", soft).Select(u => (string)u["Name"]).OrderBy(n => n));
            Assert.Equal(3, Site.Get("api/Bas/GetInfoDep?RelHspId=" + hsp, soft).Count());
        }

        [Fact]
        public void FeeItemsAreSynchronisedAndListedWithTheCallersIds()
        {
            int soft = Site.NewSoft(), hsp = Site.NewId();
            Assert.Equal(1, (int)Post("api/Bas/UpdateInspFeeInfo", soft, new[] { new { RelHspId = hsp.ToString(), RelId = "F1", Name = "血常规", Price = 12.5m, Status = 1 }, new { RelHspId = hsp.ToString(), RelId = "F2", Name = "尿常规", Price = 8m, Status = 1 } })["State"]);
            Post("api/Bas/UpdateInspFeeInfo", soft, new[] { new { RelHspId = hsp.ToString(), RelId = "F2", Name = "尿常规二", Price = 9.5m, Status = 0 } });
            var fees = Site.Get("api/Bas/GetInspFeeInfo?RelHspId=" + hsp, soft);
            Assert.Equal(new[] { "F1|血常规|12.5|1", "F2|尿常规二|9.5|0" }, fees.Select(f => (string)f["RelId"] + "|" + (string)f["Name"] + "|" + (decimal)f["Price"] + "|" + (int)f["Status"]));
        }

        [Fact]
        public void AnimalBreedsAreAddedOncePerTypeAndListedWithTheValidMedicines()
        {
            int soft = Site.NewSoft();
            short petType = (short)(Site.NewId() % 30000 + 100);
            string name = "犬" + Site.NewId();
            long breed = (long)Post("api/Bas/AddAnimalBreed?petType=" + petType + "&breedName=" + name, soft)["Message"];
            var again = Post("api/Bas/AddAnimalBreed?petType=" + petType + "&breedName=" + name, soft);
            Assert.Equal("-2|品种已存在:" + breed, (int)again["State"] + "|" + (string)again["Message"]);
            Assert.Equal("品种名称不能为空", (string)Post("api/Bas/AddAnimalBreed?petType=" + petType + "&breedName=", soft)["Message"]);
            Assert.Equal(new[] { breed }, Site.Get("api/Bas/GetAnimalBreedList?petType=" + petType, soft).Select(b => (long)b["Id"]));

            int medi = Site.NewId(), old = Site.NewId();
            Site.Sql("INSERT INTO DictAnimalMedi (Id, Name, Status) VALUES (@p0, 'm', 1), (@p1, 'm', 0)", medi, old);
            var medis = Site.Get("api/Bas/GetAnimalMediList", soft).Select(m => (int)m["Id"]).ToList();
            Assert.Contains(medi, medis);
            Assert.DoesNotContain(old, medis);
        }

        [Fact]
        public void GetSqlPagesTheRowsOfTheHospitalInTheTableOfTheType()
        {
            int soft = Site.NewSoft(), hsp = Site.NewId(), type = Site.NewId();
            int[] deps = { Site.NewId(), Site.NewId(), Site.NewId() };
            Site.Sql("INSERT INTO BasDict (ClassNo, ClassName, SubClassNo, SubClassName, Describe, Status) VALUES (1133, 'copy', @p0, 'InfoDep', 'HspId', 1)", type);
            foreach (int dep in deps)
                Site.Sql("INSERT INTO InfoDep (Id, Name, HspId) VALUES (@p0, 'dep', @p1), (@p2, 'other', @p3)", dep, hsp, Site.NewId(), hsp + 1);
            string page2 = (string)Site.Get("api/Bas/GetSql?RelHspId=" + hsp + "&Type=" + type + "&PageIndex=2&PageSize=2", soft).Single();
            Assert.StartsWith("INSERT INTO InfoDep (id, name, address, status, hspid, ", page2);
            Assert.Contains("VALUES ('" + deps.Max() + "', 'dep', NULL, NULL, '" + hsp + "', ", page2);
            Assert.Equal(2, Site.Get("api/Bas/GetSql?RelHspId=" + hsp + "&Type=" + type + "&PageIndex=1&PageSize=2", soft).Count());
            Assert.Empty(Site.Get("api/Bas/GetSql?RelHspId=" + hsp + "&Type=" + (type + 1) + "&PageIndex=1&PageSize=2", soft));
        }

        [Fact]
        public void MistakesAreAnsweredAndUnregisteredSystemsRefused()
        {
            int soft = Site.NewSoft(), dealer = NewDealer(Site.NewId());
            Assert.Equal(HttpStatusCode.Unauthorized, Site.Send(HttpMethod.Get, "api/Bas/GetInfoDealers?CenterHspId=1", soft + 1).StatusCode);
            Assert.Equal("公司不存在", (string)Post("api/Bas/AddHspInfo", soft, new { DealerId = dealer + 1, RelId = "H", Name = "x", Status = 1 })["Message"]);
            string name = "医院" + Site.NewId();
            Post("api/Bas/AddHspInfo", soft, new { DealerId = dealer, RelId = "H", Name = name, Status = 1 });
            var dup = Post("api/Bas/AddHspInfo", soft, new { DealerId = dealer, RelId = "H2", Name = name, Status = 1 });
            Assert.Equal("-2|医院名称已存在", (int)dup["State"] + "|" + (string)dup["Message"]);
            Assert.Equal("医院不存在", (string)Post("api/Bas/EditHspInfo", soft, new { DealerId = dealer, RelId = "nothing", Name = "x", Status = 1 })["Message"]);

            string login = "u" + Site.NewId();
            Post("api/Bas/AddUserInfo", soft, new { RelUserId = "U", LoginName = login, Name = "n", Status = 1, HspId = -1 });
            Assert.Equal("登录名已存在", (string)Post("api/Bas/AddUserInfo", soft, new { RelUserId = "U2", LoginName = login, Name = "n", Status = 1, HspId = -1 })["Message"]);
            Assert.Equal("用户不存在", (string)Post("api/Bas/EditUserInfo", soft, new { RelUserId = "none", LoginName = login + "x", Name = "n", HspId = -1 })["Message"]);
        }
    }
}
