/*
 * Exchanges lab data with a hospital system identified by Soft. Incoming applications and sample
 * registrations become local apply, group, barcode and log rows, and groups are moved through fee,
 * execution, collection and delivery states. Pending records are exposed for the hospital to pull,
 * its pull confirmations are recorded, and finished reports are served as data, a PDF or zipped
 * images. External ids are translated to local ids through BasCommon lookups and InfInspRel rows.
 * Most write methods take every row id from serial numbers up front, so rows can reference each
 * other, and then save everything in a single DAO call.
 */
using Data.Common;
using Data.DAO;
using Data.Model;
using Interface.Example;
using Interface.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;

namespace Interface.Service
{
    /// <summary>
    /// 医院系统(HIS)检验交换：申请提交、收费/执行、样本登记/采集/送检、同步拉取及确认、报告输出
    /// </summary>
    public class InspService
    {
        #region 常量
        /// <summary>InfInspSynch.Type 同步确认类型（1 检验申请 2 采样信息 同 RequestSynchCallBack；其余 chosen）</summary>
        public enum SynchType : short { Apply = 1, Collect = 2, Cancel = 3, Print = 4, Refund = 5, SignFee = 6, AddFee = 7, DelFee = 8, Sign = 9 }
        /// <summary>InfInspRel.Type：0 申请组（BasCommon.GetInspRealId，检验申请确认的外部ID 也记为 0）；3 外部条码（chosen）；SynchKeyCallBack 记的其余外部数据ID 为 10+同步类型（chosen）</summary>
        const short RelApplyGroup = 0, RelBarcode = 3, RelKey = 10;
        /// <summary>申请组状态：0 取消/退费（chosen） 1 申请 2 已收费未签收 3 已执行 4 已采集 5 送检中 6 已签收（chosen）</summary>
        const short GroupCancel = 0, GroupApply = 1, GroupFee = 2, GroupExcute = 3, GroupCollect = 4, GroupDeliver = 5, GroupSign = 6;
        /// <summary>条码状态：0 已生成 1 已采集 2 送检中</summary>
        const short BarcodeNew = 0, BarcodeCollect = 1, BarcodeDeliver = 2;
        /// <summary>冷链日志、同步记录流水（chosen）；签收类型 0 样本签收（本程序签收所写：CenterRegisterService.Sign、ReportService 上机签收）</summary>
        const short SerialColdLog = 161, SerialInfInspSynch = 162, SignTypeSign = 0;
        /// <summary>
        /// This format is used for every time string sent to the hospital and for the time bounds
        /// passed to the report query.
        /// </summary>
        const string F = "yyyy-MM-dd HH:mm:ss";
        #endregion

        #region 返回类型
        /// <summary>报告结果</summary>
        public class ResultInfo
        {
            /// <summary>
            /// This is the local report id; Pdf and ReportImage render reports by this id.
            /// </summary>
            public long ReportId { get; set; }
            public string Barcode { get; set; }
            /// <summary>
            /// External barcode of the sample; Reports fills it from InfInspRel when the report row
            /// has none, or leaves an empty string.
            /// </summary>
            public string RelBarcode { get; set; }
            public string PatientName { get; set; }
            public short Sex { get; set; }
            public short Age { get; set; }
            public short AgeUnit { get; set; }
            public string IdHspOut { get; set; }
            public short PatientType { get; set; }
            public string BedNo { get; set; }
            public string SampleName { get; set; }
            public string ApplyTime { get; set; }
            public string InspTime { get; set; }
            public string ReportTime { get; set; }
            public string InspName { get; set; }
            public string ReportName { get; set; }
            public string CommentContent { get; set; }
            public IList<ResultItem> Items { get; set; }
        }
        /// <summary>报告项目结果</summary>
        public class ResultItem
        {
            public int ItemId { get; set; }
            public string ItemName { get; set; }
            public string ItemEname { get; set; }
            public string Result { get; set; }
            public string ItemUnit { get; set; }
            /// <summary>
            /// Reference range text, produced by BasCommon.ToBoundJson from the stored list of
            /// bounds.
            /// </summary>
            public string Bound { get; set; }
            public short ResultStatus { get; set; }
            public string ResultDes { get; set; }
        }
        /// <summary>需同步到医院的检验申请</summary>
        public class SynchApplyData
        {
            /// <summary>
            /// Local apply group id; SynchKeyCallBack records it as a confirmed id when it arrives
            /// with type Apply.
            /// </summary>
            public long ApplyGroupId { get; set; }
            public string PatientId { get; set; }
            public string IdHspOut { get; set; }
            public short PatientType { get; set; }
            public string RelApplyDep { get; set; }
            public string RelApplyDocId { get; set; }
            public string ApplyTime { get; set; }
            public string RelFeeId { get; set; }
            public decimal InspPrice { get; set; }
            public string RelExcuteDep { get; set; }
        }
        /// <summary>采集完成（采集费用）</summary>
        public class SynchCollectData
        {
            /// <summary>
            /// Local barcode id of the collected sample the collection fee belongs to.
            /// </summary>
            public long BarcodeId { get; set; }
            public string PatientId { get; set; }
            public string IdHspOut { get; set; }
            public short PatientType { get; set; }
            public string RelPatientDep { get; set; }
            public string RelOpenId { get; set; }
            public string OpenTime { get; set; }
            public string FeeInfo { get; set; }
            public string RelCollectDep { get; set; }
            public string RelCollectId { get; set; }
        }
        /// <summary>退单</summary>
        public class SynchRefundData
        {
            /// <summary>
            /// External apply id of the cancelled or refunded group, taken from its InfInspRel
            /// link.
            /// </summary>
            public string RelId { get; set; }
            public long NoSignId { get; set; }
            public short PatientType { get; set; }
        }
        /// <summary>签收确费</summary>
        public class SynchSignData
        {
            /// <summary>
            /// External apply id of the signed group whose fee is to be confirmed.
            /// </summary>
            public string RelId { get; set; }
            public long SignId { get; set; }
            public short PatientType { get; set; }
        }
        /// <summary>报告加收/减项费用</summary>
        public class SynchFeeData
        {
            /// <summary>
            /// Local report fee log id; the hospital sends this value back with AddFee or DelFee to
            /// confirm the row.
            /// </summary>
            public long Id { get; set; }
            public string PatientId { get; set; }
            public string IdHspOut { get; set; }
            public short PatientType { get; set; }
            public string RelApplyDep { get; set; }
            public string RelApplyDocId { get; set; }
            public string ApplyTime { get; set; }
            public decimal InspPrice { get; set; }
            public string RelFeeId { get; set; }
            public short Number { get; set; }
            public string RelExcuteDocId { get; set; }
            public string RelExcuteDep { get; set; }
            public string CreateTime { get; set; }
            public string RelSampleId { get; set; }
        }
        /// <summary>同检合并（一管）</summary>
        public class ApplyShareData
        {
            /// <summary>
            /// Tube number, starting at 1, in the order the tubes were first created by
            /// GetApplyShare.
            /// </summary>
            public int No { get; set; }
            public long SampleShareId { get; set; }
            public string ShareName { get; set; }
            public string RelExcuteDepId { get; set; }
            public string RelSampleId { get; set; }
            public short Fast { get; set; }
            /// <summary>
            /// External order ids placed in this tube; FeeName holds their display names at the
            /// same index.
            /// </summary>
            public IList<string> RelFeeId { get; set; }
            public IList<string> FeeName { get; set; }
        }
        /// <summary>签收（电子签名）同步</summary>
        public class GetSignSynchInfoData
        {
            /// <summary>
            /// Local barcode of the signed sample, paired with its sign log id and sign type.
            /// </summary>
            public string Barcode { get; set; }
            public long SignLogId { get; set; }
            public short SignType { get; set; }
        }
        #endregion

        #region 工具
        /// <summary>
        /// Null becomes an empty string; every optional text field passes through this before it is
        /// stored in a row.
        /// </summary>
        static string N(string s) { return s ?? ""; }
        /// <summary>空的外部标识按 -1（未填写）转换</summary>
        static string S(string s) { return string.IsNullOrEmpty(s) ? "-1" : s; }
        /// <summary>
        /// Parses a time string. Empty or unparsable input falls back to the current time from
        /// BasCommon, so a missing open time is recorded as now.
        /// </summary>
        static DateTime T(string s) { DateTime t; return DateTime.TryParse(s, out t) ? t : BasCommon.GetCurrentDateTime(); }
        /// <summary>
        /// Maps how far back a start time lies to a fetch-level label for DAO queries. For example,
        /// 10 days back gives Month because 10 &lt; 30, and 400 days gives All. A start time in the
        /// future gives a negative span and therefore Cache.
        /// </summary>
        static string Limit(DateTime begin)
        {
            double d = (BasCommon.GetCurrentDateTime() - begin).TotalDays;
            return d < 1 ? "Cache" : d < 7 ? "Week" : d < 30 ? "Month" : d < 90 ? "3Month" : d < 365 ? "Year" : "All";
        }
        /// <summary>
        /// Resolves an external department id and user id to local ones in a single BasCommon call.
        /// Empty external ids are sent as -1, and the resolved name is made non-null afterwards.
        /// </summary>
        static void DepUser(int Soft, string RelDep, string RelUser, string Name, out int Dep, out long User, out string UserName)
        {
            BasCommon.GetBasRealId(Soft, S(RelDep), out Dep, S(RelUser), out User, N(Name), out UserName);
            UserName = N(UserName);
        }
        /// <summary>
        /// Resolves only the hospital id; the department slot is given -1 and its result is
        /// discarded.
        /// </summary>
        static int Hsp(int Soft, string RelHspId)
        {
            int dep, hsp;
            BasCommon.GetBasRealId(Soft, "-1", out dep, S(RelHspId), out hsp);
            return hsp;
        }
        /// <summary>执行科室（0/空：医院的第一个执行科室）</summary>
        static int ExcuteDep(int Soft, string RelDep, int HspId)
        {
            int dep = -1;
            // Empty, "0" and "-1" all count as unspecified. In that case the hospital's executing
            // department list is used and its first entry wins. With no entries the result stays
            // -1, and ShareId then finds no share for that department.
            if (!string.IsNullOrEmpty(RelDep) && RelDep != "0" && RelDep != "-1") BasCommon.GetBasRealId(Soft, RelDep, out dep);
            else
            {
                IList<int> deps = new InfoDepGroupDAO().GetExcuteDepIdByHspId(HspId);
                if (deps.Count > 0) dep = deps[0];
            }
            return dep;
        }
        /// <summary>样本类型（0/空：项目的默认样本）</summary>
        static void Sample(int Soft, string RelSampleId, InspFee Fee, out int SampleId, out int SampleFomartId)
        {
            // Default when nothing resolves: the fee's own sample with format 0.
            SampleId = -1; SampleFomartId = 0;
            if (!string.IsNullOrEmpty(RelSampleId) && RelSampleId != "0") BasCommon.GetDictRealId(Soft, RelSampleId, out SampleId, out SampleFomartId);
            // A resolved id of 0 or below also falls back to the fee's sample. The format is reset
            // to 0 there, so no value left by the dictionary lookup is kept.
            if (SampleId <= 0) { SampleId = Fee.SampleId; SampleFomartId = 0; }
        }
        /// <summary>项目在执行科室的分管，须唯一，否则 -1</summary>
        static long ShareId(int ExcuteDepId, long FeeId)
        {
            // Collects the distinct share ids for the fee in that department. Two rows that both
            // point to share 5 count as one and return 5. Shares 5 and 7 return -1 because the
            // tube cannot be chosen.
            IList<long> ids = new SampleShareFeeDAO().GetShareFeeInfo(ExcuteDepId, FeeId).Select(key => key.ShareId).Distinct().ToList();
            return ids.Count.Equals(1) ? ids[0] : -1;
        }
        /// <summary>
        /// Reverse lookups from a local id to this Soft's external id. BasRel takes the relation
        /// type as an argument; SampleRel always uses the inspection-sample dictionary type.
        /// </summary>
        static string BasRel(int Soft, short Type, long Id) { string r; BasCommon.GetBasRelId(Soft, Type, Id, out r); return r; }
        static string SampleRel(int Soft, long Id) { string r; BasCommon.GetDictRelId(Soft, (short)EnumType.dictRelType.inspSample, Id, out r); return r; }
        /// <summary>申请组：本系统标识优先，否则按外部关联ID</summary>
        static InspApplyGroup ApplyGroup(int Soft, string ApplyGroupId, string ExternalId)
        {
            long id = -1;
            // A non-empty ApplyGroupId is always used as the local id, and ExternalId is then
            // ignored. If the text does not parse, TryParse leaves id at 0, so the result is null.
            if (!string.IsNullOrEmpty(ApplyGroupId)) long.TryParse(ApplyGroupId, out id);
            else if (!string.IsNullOrEmpty(ExternalId)) BasCommon.GetInspRealId(Soft, ExternalId, out id);
            // Ids of 0 or below give null; callers report that as 未找到检验申请.
            return id > 0 ? new InspApplyGroupDAO().SearchSingleInspApplyGroup(id) : null;
        }
        /// <summary>外部条码（登记时记下的）或本系统条码对应的条码Id</summary>
        static long BarcodeId(int Soft, string RelBarcodeNo)
        {
            // First tries the external barcode recorded at registration, under the RelBarcode type
            // for this Soft. A result of 0 means no link, and the text is then looked up as a
            // local barcode number.
            long id = new InfInspRelDAO().GetIdByTypeSoftRelId(RelBarcode, Soft, RelBarcodeNo);
            if (id.Equals(0L)) id = new InspBarcodeDAO().GetIdByBarcode(new List<string> { RelBarcodeNo }).FirstOrDefault();
            // FirstOrDefault gives 0 for an empty list, so a barcode found by neither lookup ends
            // as -1.
            return id > 0 ? id : -1;
        }
        /// <summary>同步确认只看近三个月：更早的数据不再同步</summary>
        static DateTime SynchFrom() { return BasCommon.GetCurrentDateTime().AddMonths(-3); }
        /// <summary>已确认同步的本系统ID（InfInspSynch.RelationId）</summary>
        static IList<long> Synched(int Soft, short Type)
        {
            long id;
            // RelationId is stored as text. Rows whose text is not a number are filtered out
            // before long.Parse, so Parse does not throw here. Only confirmations from the
            // three-month SynchFrom window are read.
            return new InfInspSynchDAO().GetInfInspSynchInfo(-1, new List<int> { Soft }, new List<short> { Type }, SynchFrom())
                .Where(key => long.TryParse(key.RelationId, out id)).Select(key => long.Parse(key.RelationId)).ToList();
        }
        /// <summary>
        /// Builds an unsaved patient apply with a fresh serial id. Text fields go through N, and
        /// History starts empty.
        /// </summary>
        static InspApply NewApply(int HspId, int PatientDep, DateTime UpdateTime, string PatientName, short Sex, string IdCard, string IdHspOut, short PatientType, string BedNo,
            string PatientPhone, short CardType, string BirthDate, string PatientId, string PatientIdCard, string Diagnosis, string Remarks, string Address, short Age = -1, short AgeUnit = -1)
        {
            InspApply a = new InspApply();
            a.Id = BasCommon.GetSerialNumber(DataTableCode.InspApply);
            DateTime birth;
            // A birth date that cannot be parsed is stored as 1900-01-01.
            a.BirthDate = DateTime.TryParse(BirthDate, out birth) ? birth : DateTime.Parse("1900-01-01");
            // Age is derived from the birth date only when the caller passes no age, which is the
            // -1 default. RegisterSample passes the received age, so that age is kept even when a
            // birth date is present. With no age and no valid birth date, Age and AgeUnit both
            // stay -1.
            if (Age.Equals(-1) && DateTime.TryParse(BirthDate, out birth))
            {
                PatientAge age = Util.GetAge(birth, HspId);
                Age = age.Age; AgeUnit = age.AgeUnit;
            }
            a.Age = Age; a.AgeUnit = AgeUnit; a.PatientDep = PatientDep; a.UpdateTime = UpdateTime; a.PatientName = N(PatientName); a.Sex = Sex;
            a.IdCard = N(IdCard); a.IdHspOut = N(IdHspOut); a.PatientType = PatientType; a.BedNo = N(BedNo); a.PatientPhone = N(PatientPhone); a.CardType = CardType;
            a.PatientId = N(PatientId); a.PatientIdCard = N(PatientIdCard); a.Diagnosis = N(Diagnosis); a.Remarks = N(Remarks); a.Address = N(Address); a.History = "";
            return a;
        }
        /// <summary>
        /// Fills a new apply group from the fee. An empty FeeName falls back to the fee's name. A
        /// negative price falls back to the fee's price, so -1 takes Fee.InspPrice while 0 is kept.
        /// Log ids start at -1, and callers overwrite the ones they create.
        /// </summary>
        static InspApplyGroup NewGroup(long ApplyId, InspFee Fee, string FeeName, decimal InspPrice, short Fast, short Status, string Remarks, DateTime ExcuteTime)
        {
            InspApplyGroup g = new InspApplyGroup();
            g.Id = BasCommon.GetSerialNumber(DataTableCode.InspApplyGroup);
            g.ApplyId = ApplyId; g.FeeId = Fee.Id; g.FeeName = string.IsNullOrEmpty(FeeName) ? Fee.FeeName : FeeName; g.InspPrice = InspPrice < 0 ? Fee.InspPrice : InspPrice;
            g.FastFlag = Fast; g.Status = Status; g.Remarks = N(Remarks); g.ExcuteTime = ExcuteTime; g.BrightMorning = DateTime.Parse("2000-01-01 00:00");
            g.SupportFree = 0; g.ScienceFlag = 0; g.NosignLogId = -1; g.ExcuteLogId = -1; g.FeeLogId = -1;
            return g;
        }
        static InspOpenLog NewOpenLog(long ApplyGroupId, int DepId, long OpenId, string OpenName, DateTime OpenTime)
        {
            return new InspOpenLog { Id = BasCommon.GetSerialNumber(DataTableCode.InspOpenLog), ApplyGroupId = ApplyGroupId, Content = "", DepId = DepId, ExternalId = "", OpenId = OpenId, OpenName = OpenName, OpenTime = OpenTime, OpenType = 0 };
        }
        /// <summary>
        /// FeeType uses the codes read back by FeeStatus: 0 paid, 1 unpaid, 2 refunded.
        /// </summary>
        static HisFeeLog NewFeeLog(long ApplyGroupId, int DepId, long OperId, string OperName, DateTime CreateTime, short FeeType, string InvoiceNo, string ExternalId = "", string Content = "")
        {
            return new HisFeeLog { Id = BasCommon.GetSerialNumber(DataTableCode.HisFeeLog), ApplyGroupId = ApplyGroupId, Content = N(Content), CreateTime = CreateTime, DepId = DepId, ExternalId = N(ExternalId), FeeType = FeeType, InvoiceNo = N(InvoiceNo), OperId = OperId, OperName = OperName };
        }
        /// <summary>
        /// Every barcode-group link made here has OperateStatus set to the 申请 value and Status 1.
        /// </summary>
        static InspBarcodeGroup NewBarcodeGroup(long BarcodeId, long ApplyGroupId, int DepId, long OperId, string OperName)
        {
            return new InspBarcodeGroup { Id = BasCommon.GetSerialNumber(DataTableCode.InspBarcodeGroup), BarcodeId = BarcodeId, ApplyGroupId = ApplyGroupId, DepId = DepId, OperateId = OperId, OperateName = OperName, OperateStatus = (short)OperateDo.申请, Status = 1 };
        }
        /// <summary>
        /// The barcode text is generated by BasCommon from the hospital, patient type and share.
        /// Collect, deliver and sign references start at -1 until logs are attached.
        /// </summary>
        static InspBarcode NewBarcode(int HspId, short PatientType, long ShareId, int SampleId, int SampleFomartId, int ExcuteDep, string IdHspOut, short Status)
        {
            InspBarcode b = new InspBarcode();
            b.Id = BasCommon.GetSerialNumber(DataTableCode.InspBarcode);
            b.Barcode = BasCommon.GetBarcode(HspId, 0, 0, PatientType, ShareId);
            b.PrintFlag = 0; b.Status = Status; b.SampleShareId = ShareId; b.SampleId = SampleId; b.SampleFomartId = SampleFomartId; b.ExcuteDep = ExcuteDep;
            b.IdHspOut = N(IdHspOut); b.PatientType = PatientType; b.SignDep = -1; b.SignLogId = -1; b.CollectLogId = -1; b.DeliverLogId = -1;
            return b;
        }
        /// <summary>中心价格（医嘱在中心医院 CenterHsp 有折扣价时）</summary>
        static void CenterPrice(IList<CenterApplyPrice> Prices, int HspId, InspApplyGroup Group, int ExcuteDepId)
        {
            long centerFeeId = -1;
            // The center hospital id comes from the CenterHsp app setting. A missing setting reads
            // as null, which Convert.ToInt32 turns into 0.
            int centerHspId = Convert.ToInt32(ConfigurationManager.AppSettings["CenterHsp"]);
            decimal price = CenterTool.GetCenterPrice(HspId, Group.FeeId, ExcuteDepId, ref centerFeeId, ref centerHspId);
            // -1 means no mapping or no discount, and nothing is added. A found price is stored
            // with count 1 next to the group's own price, so both prices are kept.
            if (price.Equals(-1)) return;
            Prices.Add(new CenterApplyPrice { Id = BasCommon.GetSerialNumber(DataTableCode.CenterApplyPrice), ApplyGroupId = Group.Id, CenterHspId = centerHspId, DictFeeId = centerFeeId, HspId = HspId, Price = price, Count = 1, Status = 1, InspPrice = Group.InspPrice });
        }
        /// <summary>医院/时间/条码/外部条码（中心登记的，或样本登记记下的，Soft -1 不限系统）范围内已确认的报告，外部条码补全</summary>
        static IList<GetReportInfoByInterFace> Reports(int HspId, string BeginTime, string EndTime, string Barcode, string RelBarcodeNo, int Soft = -1)
        {
            DateTime begin, end;
            // Missing or invalid bounds default to 2000-01-01 and now, so an empty range covers
            // all reports up to now.
            if (!DateTime.TryParse(BeginTime, out begin)) begin = DateTime.Parse("2000-01-01");
            if (!DateTime.TryParse(EndTime, out end)) end = BasCommon.GetCurrentDateTime();
            IList<long> barcodeIds = null;
            // A local barcode narrows the query to its ids. An unknown barcode returns an empty
            // list at once instead of running an unfiltered search.
            if (!string.IsNullOrEmpty(Barcode))
            {
                barcodeIds = new InspBarcodeDAO().GetIdByBarcode(new List<string> { Barcode });
                if (barcodeIds.Count.Equals(0)) return new List<GetReportInfoByInterFace>();
            }
            InfInspRelDAO relDAO = new InfInspRelDAO();
            // The fetch level follows how far back the begin time lies. The status list {2} is
            // what limits results to confirmed reports.
            IList<GetReportInfoByInterFace> list = new ReportBarcodeDAO().GetReportInfoByInterFace(Limit(begin), begin.ToString(F), end.ToString(F), "", -1, "", "", -1, null, HspId, "", "", "",
                null, null, -1, -1, -1, new List<short> { 2 }, null, barcodeIds, null, null);
            if (!string.IsNullOrEmpty(RelBarcodeNo))
            {
                // An external barcode matches a report when it equals the report's own RelBarcode,
                // or when the report's barcode is linked to it in InfInspRel under Soft. A Soft of
                // -1 allows any system.
                IList<long> relIds = relDAO.GetListIdByTypeSoftRelId("All", RelBarcode, Soft, new List<string> { RelBarcodeNo }).Select(key => key.Id).ToList();
                list = list.Where(key => RelBarcodeNo.Equals(key.RelBarcode) || relIds.Contains(key.BarcodeId)).ToList();
            }
            // Reports still without an external barcode get the first linked one, or an empty
            // string, so callers do not receive null here.
            foreach (GetReportInfoByInterFace item in list.Where(key => string.IsNullOrEmpty(key.RelBarcode)))
                item.RelBarcode = relDAO.GetInfInspRelInfo(item.BarcodeId, new List<short> { RelBarcode }, Soft.Equals(-1) ? null : new List<int> { Soft }).Select(key => key.RelId).FirstOrDefault() ?? "";
            return list;
        }
        static IList<Stream> Pdf(IEnumerable<long> ReportIds)
        {
            string barcode, patientName, prefix;
            // Renders the given report ids through PrintTool.ReportPdf and returns the resulting
            // streams.
            return PrintTool.ReportPdf(ReportIds.ToList(), "", 0, -1, -1, "", -1, out barcode, out patientName, out prefix, 1);
        }
        #endregion

        #region 申请、收费、执行
        /// <summary>
        /// 提交检测信息：一个外部检验项目生成申请组，能同管的并入病人未送检的条码，否则新条码
        /// </summary>
        public static ReturnDTO SubmitApply(int Soft, RequestSubmitApply Info)
        {
            ReturnDTO ret = new ReturnDTO();
            InfInspRelDAO relDAO = new InfInspRelDAO();
            // Submits are idempotent on the external LIS id. If that id is already linked as an
            // apply group for this Soft, success is returned without writing, so a retried submit
            // creates no duplicate.
            if (!relDAO.CheckInfInspRelExists(-1, new List<short> { RelApplyGroup }, new List<int> { Soft }, new List<string> { Info.RelLisId }).Equals(0))
            {
                ret.State = 1; ret.Message = "提交成功";
                return ret;
            }
            // Hospital, opener and confirmer are resolved before the fee. If the order has no
            // local fee, the method stops with 医嘱无效.
            int hspId = Hsp(Soft, Info.RelHspId), openDepId, confirmDepId, sampleId, sampleFomartId;
            long openId, confirmId, feeId;
            string openName, confirmName;
            DepUser(Soft, Info.RelOpenDepId, Info.RelOpenId, Info.OpenName, out openDepId, out openId, out openName);
            DepUser(Soft, Info.RelConfirmDepId, Info.RelConfirmId, Info.ConfirmName, out confirmDepId, out confirmId, out confirmName);
            BasCommon.GetBasRealId(Soft, S(Info.RelFeeId), out feeId);
            InspFee fee = new InspFeeDAO().SearchSingleInspFeeById(feeId);
            if (fee == null) { ret.Message = "医嘱无效"; return ret; }
            int excuteDepId = ExcuteDep(Soft, Info.RelExcuteDepId, hspId);
            Sample(Soft, Info.RelSampleId, fee, out sampleId, out sampleFomartId);
            // The share is looked up for the resolved department and fee. A result of -1 (no
            // share, or several) aborts with state -3 before any row is built.
            long shareId = ShareId(excuteDepId, feeId);
            if (shareId.Equals(-1)) { ret.State = -3; ret.Message = "无共管信息或者无对应的组合项目"; return ret; }
            DateTime openTime = T(Info.RelOpenTime);

            //同管合并：同病人未送检、同执行科室/样本/分管/加急且未含本项目的条码
            InspApply apply = null;
            long barcodeId = -1;
            SampleShare share = new SampleShareDAO().SearchSingleSampleShare(shareId);
            // Merging into an existing tube needs the patient's outpatient or inpatient number. It
            // is skipped when the share is marked single-only (OnlySingle 1).
            if (!string.IsNullOrEmpty(Info.IdHspOut) && (share == null || !share.OnlySingle.Equals(1)))
            {
                // The patient's candidate barcode rows are grouped per barcode. A barcode matches
                // when its first row has the same department, sample, format, share and urgency,
                // and no row already carries this fee. A different order of the same tube type
                // therefore joins that tube; a repeat of the same order does not.
                var hit = new InspBarcodeDAO().ShareBarcode(Info.IdHspOut, Info.PatientType, null).GroupBy(key => key.BarcodeId)
                    .FirstOrDefault(g => g.First().ExcuteDepId.Equals(excuteDepId) && g.First().SampleId.Equals(sampleId) && g.First().SampleFomartId.Equals(sampleFomartId)
                        && g.First().SampleShareId.Equals(shareId) && g.First().FastFlag.Equals(Info.Fast) && !g.Any(key => key.FeeId.Equals(feeId)));
                if (hit != null)
                {
                    // The merge only happens if the barcode's apply is found. The new group is
                    // then placed under that existing apply and barcode.
                    apply = new InspApplyDAO().SearchSingleInspApplyByBarcodeId(hit.Key);
                    if (apply != null) barcodeId = hit.Key;
                }
            }
            // newApply decides whether the apply row is inserted. For a merge, null is passed, so
            // only the new group, its logs and its link rows are added.
            bool newApply = apply == null;
            if (newApply) apply = NewApply(hspId, openDepId, openTime, Info.PatientName, Info.Sex, Info.IdCard, Info.IdHspOut, Info.PatientType, Info.BedNo, Info.PatientPhone,
                Info.CardType, Info.BirthDate, Info.PatientId, Info.PatientIdCard, Info.Diagnosis, Info.Remarks, Info.Address);

            //体检（2）记执行，其余记收费
            bool excute = Info.PatientType.Equals(2);
            // Physical-exam patients (type 2) start as executed, with an execution log. Everyone
            // else starts as fee-paid, with a fee log of type 0 that carries the invoice number.
            // Exactly one of the two log lists gets an entry.
            InspApplyGroup group = NewGroup(apply.Id, fee, Info.FeeName, Info.InspPrice, Info.Fast, excute ? GroupExcute : GroupFee, Info.Remarks, openTime);
            InspOpenLog openLog = NewOpenLog(group.Id, openDepId, openId, openName, openTime);
            // The group must point at its opener log before insertion; the log's serial id already
            // exists, so no database round trip is needed.
            group.OpenerLogId = openLog.Id;
            IList<HisExcuteLog> excuteLogs = new List<HisExcuteLog>();
            IList<HisFeeLog> feeLogs = new List<HisFeeLog>();
            if (excute)
            {
                // ExcuteType 0 is the sample-collection type that Excute uses to advance groups.
                HisExcuteLog log = new HisExcuteLog { Id = BasCommon.GetSerialNumber(DataTableCode.HisExcuteLog), ApplyGroupId = group.Id, Content = "", CreateTime = openTime, DepId = confirmDepId, ExcuteType = 0, ExternalId = "", OperId = confirmId, OperName = confirmName };
                excuteLogs.Add(log);
                group.ExcuteLogId = log.Id;
            }
            else
            {
                HisFeeLog log = NewFeeLog(group.Id, confirmDepId, confirmId, confirmName, openTime, 0, Info.InvoiceNo);
                feeLogs.Add(log);
                group.FeeLogId = log.Id;
            }
            IList<InspBarcode> barcodes = new List<InspBarcode>();
            // A new barcode is created only when no merge target was found; barcodeId then takes
            // its id for the link row below.
            if (barcodeId.Equals(-1))
            {
                InspBarcode barcode = NewBarcode(hspId, Info.PatientType, shareId, sampleId, sampleFomartId, excuteDepId, Info.IdHspOut, BarcodeNew);
                barcodes.Add(barcode);
                barcodeId = barcode.Id;
            }
            IList<CenterApplyPrice> prices = new List<CenterApplyPrice>();
            // A center price row is added only if a discount exists; otherwise prices stays empty.
            CenterPrice(prices, hspId, group, excuteDepId);
            // This link row is what the duplicate check at the top finds when the same RelLisId is
            // submitted again.
            IList<InfInspRel> rels = new List<InfInspRel> { new InfInspRel { Id = group.Id, RelId = Info.RelLisId, Type = RelApplyGroup, SoftId = Soft, CreateTime = BasCommon.GetCurrentDateTime() } };
            // All rows go to one InsertInspApplyAllV2 call, and its return value becomes State; 1
            // is reported as 提交成功.
            ret.State = new InspApplyDAO().InsertInspApplyAllV2(newApply ? apply : null, new List<InspApplyGroup> { group }, new List<InspOpenLog> { openLog }, barcodes,
                new List<InspBarcodeGroup> { NewBarcodeGroup(barcodeId, group.Id, openDepId, openId, openName) }, excuteLogs, feeLogs, rels, prices);
            ret.Message = ret.State.Equals(1) ? "提交成功" : "提交失败";
            return ret;
        }

        static ReturnDTO FeeChange(int Soft, InspApplyGroup Group, string ExternalId, string OperName, string OperId, string Content, short FeeType, string InvoiceNo, string DepId)
        {
            ReturnDTO ret = new ReturnDTO();
            // Shared by ConfirmFee and ChangeFeeStatus, which differ only in how the group is
            // found and which inputs they forward.
            if (Group == null) { ret.Message = "未找到检验申请"; return ret; }
            int dep; long oper; string name;
            DepUser(Soft, DepId, OperId, OperName, out dep, out oper, out name);
            HisFeeLog log = NewFeeLog(Group.Id, dep, oper, name, BasCommon.GetCurrentDateTime(), FeeType, InvoiceNo, ExternalId, Content);
            //0 已缴费 1 未缴费 2 退费；采集后不能再改
            InspApplyGroup update = new InspApplyGroup { Id = Group.Id, FeeLogId = log.Id, Status = FeeType.Equals(0) ? GroupFee : FeeType.Equals(1) ? GroupApply : GroupCancel };
            // A paid notice for an executed group sets Status to -1 instead of GroupFee, so this
            // path does not ask for a move from executed back to fee-paid.
            if (FeeType.Equals(0) && Group.Status.Equals(GroupExcute)) update.Status = -1;
            // The DAO receives the allowed current states (applied, fee-paid, executed). A result
            // other than 1, such as for a group already collected, is reported as 申请当前状态不能修改收费.
            ret.State = new HisFeeLogDAO().FeeChange(log, update, new List<short> { GroupApply, GroupFee, GroupExcute });
            ret.Message = ret.State.Equals(1) ? "操作成功" : "申请当前状态不能修改收费";
            return ret;
        }
        /// <summary>
        /// 确认交费：记收费日志并改申请组收费状态
        /// </summary>
        public static ReturnDTO ConfirmFee(int Soft, string ApplyGroupId, string ExternalId, string OperName, string OperId, string Content, short FeeStatus, string InvoiceNo, string DepId)
        {
            // The local ApplyGroupId is tried first; ExternalId is used only when it is empty, and
            // it is also stored on the fee log.
            return FeeChange(Soft, ApplyGroup(Soft, ApplyGroupId, ExternalId), ExternalId, OperName, OperId, Content, FeeStatus, InvoiceNo, DepId);
        }
        /// <summary>
        /// 更新报告缴费状态（按外部申请ID）
        /// </summary>
        public static ReturnDTO ChangeFeeStatus(string RelApplyId, short FeeState, string RelDepId, string RelUserId, string RelFeeExecId, string InvoiceNo, int Soft)
        {
            // The group is found by external apply id only. RelFeeExecId becomes the fee log's
            // external id, and the operator name is passed empty.
            return FeeChange(Soft, ApplyGroup(Soft, "", RelApplyId), RelFeeExecId, "", RelUserId, "", FeeState, InvoiceNo, RelDepId);
        }
        /// <summary>
        /// 获取缴费状态：Message 为收费类型（0 已缴费 1 未缴费 2 退费）
        /// </summary>
        public static ReturnDTO FeeStatus(string RelApplyId, int Soft)
        {
            ReturnDTO ret = new ReturnDTO();
            InspApplyGroup group = ApplyGroup(Soft, "", RelApplyId);
            if (group == null) { ret.Message = "未找到检验申请"; return ret; }
            // A FeeLogId of 0 or below is not looked up. For example, a group that is only applied
            // (FeeLogId -1) reports Message "1", meaning unpaid.
            HisFeeLog log = group.FeeLogId > 0 ? new HisFeeLogDAO().SearchSingleHisFeeLog(group.FeeLogId) : null;
            // State is 1 whenever the group exists; the fee type itself is carried in Message as
            // text.
            ret.State = 1;
            ret.Message = (log == null ? (short)1 : log.FeeType).ToString();
            return ret;
        }
        /// <summary>
        /// 项目执行：记执行日志（0 样本采集把未执行的申请置已执行）
        /// </summary>
        public static ReturnDTO Excute(int Soft, string ApplyGroupId, string ExternalId, string OperName, string OperId, string Content, short ExcuteType, string DepId)
        {
            ReturnDTO ret = new ReturnDTO();
            InspApplyGroup group = ApplyGroup(Soft, ApplyGroupId, ExternalId);
            if (group == null) { ret.Message = "未找到检验申请"; return ret; }
            int dep; long oper; string name;
            DepUser(Soft, DepId, OperId, OperName, out dep, out oper, out name);
            HisExcuteLog log = new HisExcuteLog { Id = BasCommon.GetSerialNumber(DataTableCode.HisExcuteLog), ApplyGroupId = group.Id, Content = N(Content), CreateTime = BasCommon.GetCurrentDateTime(), DepId = dep, ExcuteType = ExcuteType, ExternalId = N(ExternalId), OperId = oper, OperName = name };
            InspApplyGroup update = new InspApplyGroup { Id = group.Id, ExcuteLogId = log.Id };
            // Only type 0 (sample collection) changes the state, and only from applied or fee-paid
            // to executed. Other types just add the log and relink ExcuteLogId.
            if (ExcuteType.Equals(0) && (group.Status.Equals(GroupApply) || group.Status.Equals(GroupFee))) update.Status = GroupExcute;
            // The state read above is passed as the only allowed current state for the update.
            ret.State = new HisExcuteLogDAO().ExcuteChange(log, update, new List<short> { group.Status });
            ret.Message = ret.State.Equals(1) ? "操作成功" : "执行失败";
            return ret;
        }
        /// <summary>
        /// 申请组的患者类型
        /// </summary>
        public static short ApplyPatientType(string RelApplyGroupId, int Soft, int HIPId)
        {
            long id;
            // Resolves through the same apply-group relation that SubmitApply writes and that
            // SynchKeyCallBack writes for Apply confirmations.
            BasCommon.GetInspRealId(Soft, RelApplyGroupId, out id);
            return new InspApplyDAO().GetPatientType(id);
        }
        /// <summary>
        /// 报告加收费用的患者类型（外部ID 由 SynchKeyCallBack 记下，否则按本系统ID）
        /// </summary>
        public static short ReportFeePatientType(string RelReportFeeId, int Soft, int HIPId)
        {
            long id;
            // The relation type is RelKey plus AddFee, 10 + 7 = 17. This matches what
            // SynchKeyCallBack writes for AddFee confirmations that carried an external id.
            BasCommon.GetInspRealId(Soft, (short)(RelKey + (short)SynchType.AddFee), RelReportFeeId, out id);
            return new ReportFeeLogDAO().ReportFeePatientType(id);
        }
        #endregion

        #region 样本登记、采集、送检、冷链
        /// <summary>
        /// 样本登记：外部条码的已采集送检样本连同项目、收费一并登记，返回本系统条码
        /// </summary>
        public static ReturnDTO RegisterSample(int Soft, RequestRegisterSample Info)
        {
            ReturnDTO ret = new ReturnDTO();
            // Registration is idempotent on the external barcode. An existing barcode link for
            // this Soft returns success with no new rows, and Message is then 提交成功, not a local
            // barcode.
            if (!new InfInspRelDAO().CheckInfInspRelExists(-1, new List<short> { RelBarcode }, new List<int> { Soft }, new List<string> { Info.RelBarcode }).Equals(0))
            {
                ret.State = 1; ret.Message = "提交成功";
                return ret;
            }
            // At least one order is required; fees[0] decides the sample and share for the whole
            // tube.
            if (Info.listRegisterSampleFeeData == null || Info.listRegisterSampleFeeData.Count.Equals(0)) { ret.Message = "申请单信息不能为空"; return ret; }
            int hspId = Hsp(Soft, Info.RelHspId), sampleId, sampleFomartId, collectDep, deliverDep;
            long collectId, deliverId;
            string collectName, deliverName;
            InspFeeDAO feeDAO = new InspFeeDAO();
            IList<InspFee> fees = new List<InspFee>();
            // Every order must resolve to a local fee before anything is built; the first failure
            // returns its external id in the message.
            foreach (RegisterSampleFeeData item in Info.listRegisterSampleFeeData)
            {
                long feeId;
                BasCommon.GetBasRealId(Soft, S(item.RelFeeId), out feeId);
                InspFee fee = feeDAO.SearchSingleInspFeeById(feeId);
                if (fee == null) { ret.Message = "项目无效:" + item.RelFeeId; return ret; }
                fees.Add(fee);
            }
            int excuteDepId = ExcuteDep(Soft, Info.RelExcuteDepId, hspId);
            Sample(Soft, Info.RelSampleId, fees[0], out sampleId, out sampleFomartId);
            // The share comes from the first fee, and every order in the request is placed in that
            // one tube.
            long shareId = ShareId(excuteDepId, fees[0].Id);
            if (shareId.Equals(-1)) { ret.State = -3; ret.Message = "无共管信息或者无对应的组合项目"; return ret; }
            DepUser(Soft, Info.RelCollectDepId, Info.RelCollectId, Info.CollectName, out collectDep, out collectId, out collectName);
            DepUser(Soft, Info.RelDeliverDepId, Info.RelDeliverId, Info.DeliverName, out deliverDep, out deliverId, out deliverName);
            DateTime collectTime = T(Info.CollectTime), deliverTime = T(Info.DeliverTime);
            // Delivery is decided by the raw text. A deliver time that is present, even one that
            // cannot be parsed and so becomes now, sets the tube to in-delivery and the groups to
            // delivering. Without it they stay collected.
            bool delivered = !string.IsNullOrEmpty(Info.DeliverTime);

            var first = Info.listRegisterSampleFeeData[0];
            int openDep0; long open0; string openName0;
            // The apply's department and update time come from the first order's opener and open
            // time.
            DepUser(Soft, first.RelOpenDepId, first.RelOpenId, first.OpenName, out openDep0, out open0, out openName0);
            // The received age is passed on, so NewApply derives the age from the birth date only
            // when Info.Age is -1.
            InspApply apply = NewApply(hspId, openDep0, T(first.OpenTime), Info.PatientName, Info.Sex, Info.IdCard, Info.IdHspOut, Info.PatientType, Info.BedNo, Info.PatientPhone,
                Info.CardType, Info.BirthDate, Info.PatientId, Info.PatientIdCard, Info.Diagnosis, Info.Remarks, "", Info.Age, Info.AgeUnit);
            InspBarcode barcode = NewBarcode(hspId, Info.PatientType, shareId, sampleId, sampleFomartId, excuteDepId, Info.IdHspOut, delivered ? BarcodeDeliver : BarcodeCollect);
            InspCollectLog collectLog = new InspCollectLog { Id = BasCommon.GetSerialNumber((short)ISerialNumber.inspCollectLog), BarcodeId = barcode.Id, CollectType = 0, Content = "", CreateTime = collectTime, DepId = collectDep, OperId = collectId, OperName = collectName };
            // A deliver log is built even when no deliver time was given; its time then falls back
            // to now through T.
            InspDeliverLog deliverLog = new InspDeliverLog { Id = BasCommon.GetSerialNumber(BasCommon.DeliverLog), BarcodeId = barcode.Id, DeliverType = BasCommon.DeliverType.Deliver, Content = "", CreateTime = deliverTime, DepId = deliverDep, OperId = deliverId, OperName = deliverName };
            barcode.CollectLogId = collectLog.Id; barcode.CollectTime = collectTime; barcode.DeliverLogId = deliverLog.Id;

            IList<InspApplyGroup> groups = new List<InspApplyGroup>();
            IList<InspOpenLog> openLogs = new List<InspOpenLog>();
            IList<InspBarcodeGroup> barcodeGroups = new List<InspBarcodeGroup>();
            IList<HisFeeLog> feeLogs = new List<HisFeeLog>();
            IList<CenterApplyPrice> prices = new List<CenterApplyPrice>();
            // Creates one group per order, all with urgency 0, each with its own opener log, a fee
            // log of type 0 and a link to the single barcode. For example, three orders give three
            // groups, three open logs, three fee logs and one barcode.
            for (int i = 0; i < fees.Count; i++)
            {
                RegisterSampleFeeData item = Info.listRegisterSampleFeeData[i];
                int openDep, confirmDep; long openId, confirmId; string openName, confirmName;
                DepUser(Soft, item.RelOpenDepId, item.RelOpenId, item.OpenName, out openDep, out openId, out openName);
                DepUser(Soft, item.RelConfirmDepId, item.RelConfirmId, item.ConfirmName, out confirmDep, out confirmId, out confirmName);
                InspApplyGroup group = NewGroup(apply.Id, fees[i], item.FeeName, item.InspPrice, 0, delivered ? GroupDeliver : GroupCollect, Info.Remarks, T(item.OpenTime));
                InspOpenLog openLog = NewOpenLog(group.Id, openDep, openId, openName, T(item.OpenTime));
                HisFeeLog feeLog = NewFeeLog(group.Id, confirmDep, confirmId, confirmName, T(item.ConfirmTime), 0, "");
                group.OpenerLogId = openLog.Id; group.FeeLogId = feeLog.Id;
                groups.Add(group); openLogs.Add(openLog); feeLogs.Add(feeLog);
                barcodeGroups.Add(NewBarcodeGroup(barcode.Id, group.Id, openDep, openId, openName));
                CenterPrice(prices, hspId, group, excuteDepId);
            }
            // Links the local barcode to the external one; BarcodeId and Reports find samples
            // through this row later.
            InfInspRel rel = new InfInspRel { Id = barcode.Id, RelId = Info.RelBarcode, Type = RelBarcode, SoftId = Soft, CreateTime = BasCommon.GetCurrentDateTime() };
            string error;
            // A single DAO call saves everything, with an empty execution log list and a blank
            // sign log. On success Message carries the new local barcode text; otherwise it
            // carries the DAO error.
            ret.State = new InspBarcodeDAO().RegisterSample(apply, barcode, prices, groups, openLogs, barcodeGroups, new List<HisExcuteLog>(), feeLogs,
                collectLog, deliverLog, new InspSignLog(), rel, out error);
            ret.Message = ret.State.Equals(1) ? barcode.Barcode : "登记失败" + error;
            return ret;
        }
        /// <summary>
        /// 标本采集信息回写：按外部条码改申请单的病人信息
        /// </summary>
        public static ReturnDTO<IList<ReturnUpdateSampleInfo>> UpdateSampleInfo(int Soft, List<RequestUpdateSampleInfo> listInfo, string RelHspId)
        {
            ReturnDTO<IList<ReturnUpdateSampleInfo>> ret = new ReturnDTO<IList<ReturnUpdateSampleInfo>> { Obj = new List<ReturnUpdateSampleInfo>() };
            // The hospital id is used only for age calculation; without RelHspId it is -1.
            int hspId = string.IsNullOrEmpty(RelHspId) ? -1 : Hsp(Soft, RelHspId);
            InspApplyDAO applyDAO = new InspApplyDAO();
            foreach (RequestUpdateSampleInfo info in listInfo)
            {
                // External barcodes recorded at registration are tried first, then local barcode
                // numbers.
                long barcodeId = BarcodeId(Soft, info.RelBarcode);
                InspApply apply = barcodeId > 0 ? applyDAO.SearchSingleInspApplyByBarcodeId(barcodeId) : null;
                // Each barcode is handled on its own. An unknown one gets its own message, and the
                // loop goes on with the rest.
                if (apply == null) { ret.Obj.Add(new ReturnUpdateSampleInfo(info.RelBarcode, "未找到条码")); continue; }
                //未传的字段（null）不改
                InspApply update = new InspApply
                {
                    Id = apply.Id, UpdateTime = BasCommon.GetCurrentDateTime(), PatientName = info.PatientName, Sex = info.Sex, IdCard = info.IdCard, IdHspOut = info.IdHspOut,
                    PatientType = info.PatientType, BedNo = info.BedNo, PatientPhone = info.PatientPhone, CardType = info.CardType, PatientId = info.PatientId,
                    PatientIdCard = info.PatientIdCard, Diagnosis = info.Diagnosis, Remarks = info.Remarks, Address = null, AccurateDiagnosisDetail = null
                };
                DateTime birth;
                // A parsable birth date updates the birth date and the derived age together.
                if (DateTime.TryParse(info.BirthDate, out birth))
                {
                    PatientAge age = Util.GetAge(birth, hspId);
                    update.BirthDate = birth; update.Age = age.Age; update.AgeUnit = age.AgeUnit;
                }
                // A positive age from the caller overrides the derived one. For example, a birth
                // date giving 30 years together with Age 29 stores 29.
                if (info.Age > 0) { update.Age = info.Age; update.AgeUnit = info.AgeUnit; }
                string error;
                // Each barcode gets its own update call, so updates that already succeeded stay in
                // place when a later barcode fails.
                int state = applyDAO.UpdateInspApply(update, new List<ReportSample>(), new List<string>(), out error);
                ret.Obj.Add(new ReturnUpdateSampleInfo(info.RelBarcode, state.Equals(1) ? "成功" : "更新失败" + error));
            }
            // State is 1 only when every barcode reports 成功. An empty input list also gives 1,
            // because All is true for no elements.
            ret.State = ret.Obj.All(key => key.Message.Equals("成功")) ? 1 : -1;
            ret.Message = ret.State.Equals(1) ? "更新成功" : "部分条码更新失败";
            return ret;
        }
        /// <summary>
        /// 标本确认采集：条码置已采集，申请组置已采集，记采集日志
        /// </summary>
        public static ReturnDTO SureCollection(int Soft, IList<string> Barcode, string RelDepId, string RelUserId)
        {
            ReturnDTO ret = new ReturnDTO();
            // A null list is treated as empty, and unknown barcode texts simply yield no ids.
            IList<long> ids = Barcode == null ? new List<long>() : new InspBarcodeDAO().GetIdByBarcode(Barcode);
            if (ids.Count.Equals(0)) { ret.Message = "未找到条码"; return ret; }
            int dep; long oper; string name;
            DepUser(Soft, RelDepId, RelUserId, "", out dep, out oper, out name);
            DateTime now = BasCommon.GetCurrentDateTime();
            IList<InspBarcode> barcodes = new List<InspBarcode>();
            IList<InspCollectLog> logs = new List<InspCollectLog>();
            foreach (long id in ids)
            {
                // All logs share one timestamp and operator. Every found barcode is set to
                // collected, whatever its current status.
                InspCollectLog log = new InspCollectLog { Id = BasCommon.GetSerialNumber((short)ISerialNumber.inspCollectLog), BarcodeId = id, CollectType = 0, Content = "", CreateTime = now, DepId = dep, OperId = oper, OperName = name };
                logs.Add(log);
                barcodes.Add(new InspBarcode { Id = id, Status = BarcodeCollect, CollectLogId = log.Id, CollectTime = now });
            }
            InspApplyGroupDAO groupDAO = new InspApplyGroupDAO();
            // Groups linked to these barcodes move to collected only from fee-paid or executed; a
            // group that is still only applied is left out.
            IList<InspApplyGroup> groups = new InspBarcodeGroupDAO().GetApplyGroupIdByBarcode(ids).Select(key => groupDAO.SearchSingleInspApplyGroup(key))
                .Where(key => key != null && (key.Status.Equals(GroupFee) || key.Status.Equals(GroupExcute))).Select(key => new InspApplyGroup { Id = key.Id, Status = GroupCollect }).ToList();
            // When no group qualifies, nothing is written, even though barcodes were found.
            if (groups.Count.Equals(0)) { ret.Message = "没有待采集的申请"; return ret; }
            string error;
            ret.State = new InspBarcodeDAO().Collection(barcodes, logs, new List<InspDeliverLog>(), groups, out error);
            ret.Message = ret.State.Equals(1) ? "采集成功" : "采集失败" + error;
            return ret;
        }
        /// <summary>
        /// 标本确认送检：生成送检批次（冷链箱关联），条码置送检中，申请组置送检中，记送检日志
        /// </summary>
        public static ReturnDTO SureDeliver(int Soft, IList<string> Barcode, string RelDepId, string RelUserId, string ColdId, int HspId)
        {
            ReturnDTO ret = new ReturnDTO();
            InspBarcodeDAO barcodeDAO = new InspBarcodeDAO();
            IList<long> ids = Barcode == null ? new List<long>() : barcodeDAO.GetIdByBarcode(Barcode);
            if (ids.Count.Equals(0)) { ret.Message = "转运信息不能为空"; return ret; }
            int dep; long oper; string name;
            DepUser(Soft, RelDepId, RelUserId, "", out dep, out oper, out name);
            DateTime now = BasCommon.GetCurrentDateTime();
            // Each call creates one batch with its own batch barcode. The sign fields are
            // prefilled with the delivering department and no signer.
            InspBatch batch = new InspBatch
            {
                Id = BasCommon.GetSerialNumber(BasCommon.InspBatch), Barcode = BasCommon.GetBarcode(HspId, HospitalStat.BarcodeText.InspBatch, 0), DeliverDepId = dep, DeliverOperId = oper,
                DeliverOperName = name, DeliverTime = now, Description = "", GenerateType = BasCommon.EnumInspBatch.GenerateType.ByInspBarcode, Type = BasCommon.InspBatchState.Generated,
                SignCreateTime = now, SignDepId = dep, SignOperId = -1L, SignOperName = "", HspId = HspId
            };
            IList<ColdBatchRel> colds = new List<ColdBatchRel>();
            // A cold box number adds one link row between the batch and that box.
            if (!string.IsNullOrEmpty(ColdId)) colds.Add(new ColdBatchRel { Id = BasCommon.GetSerialNumber(BasCommon.ColdBatchRel), BatchId = batch.Id, ColdNumber = ColdId, Status = BasCommon.ColdBatchRelState.New });
            IList<InspBarcode> barcodes = new List<InspBarcode>();
            IList<InspDeliverLog> logs = new List<InspDeliverLog>();
            IList<InspBatchBarcode> batchBarcodes = new List<InspBatchBarcode>();
            foreach (long id in ids)
            {
                InspDeliverLog log = new InspDeliverLog { Id = BasCommon.GetSerialNumber(BasCommon.DeliverLog), BarcodeId = id, DeliverType = BasCommon.DeliverType.Deliver, Content = "", CreateTime = now, DepId = dep, OperId = oper, OperName = name };
                logs.Add(log);
                InspBarcode barcode = new InspBarcode { Id = id, DeliverLogId = log.Id };
                // Only barcodes that are currently collected move to in-delivery. The others still
                // get a deliver log and a batch entry but keep their status.
                if (barcodeDAO.SearchSingleInspBarcode(id, "", "Cache").Status.Equals(BarcodeCollect)) barcode.Status = BarcodeDeliver;
                barcodes.Add(barcode);
                batchBarcodes.Add(new InspBatchBarcode { Id = BasCommon.GetSerialNumber(BasCommon.InspBatchBarcode), BatchId = batch.Id, BarcodeId = id, Description = "", Status = BasCommon.EnumInspBatchBarcode.GenerateType.ByInspBarcode });
            }
            InspApplyGroupDAO groupDAO = new InspApplyGroupDAO();
            // Groups move to delivering only from collected.
            IList<InspApplyGroup> groups = new InspBarcodeGroupDAO().GetApplyGroupIdByBarcode(ids).Where(key => groupDAO.SearchSingleInspApplyGroup(key).Status.Equals(GroupCollect))
                .Select(key => new InspApplyGroup { Id = key, Status = GroupDeliver }).ToList();
            ret.State = barcodeDAO.Deliver(barcodes, logs, groups, batchBarcodes, new List<InspBatch> { batch }, colds, new List<CenterRegister>(), new List<InspCollectLog>());
            // On success the batch barcode is returned in Message, so the caller can label the
            // shipment.
            ret.Message = ret.State.Equals(1) ? batch.Barcode : "送检失败";
            return ret;
        }
        /// <summary>
        /// PAD提交冷链箱温湿度、位置
        /// </summary>
        public static ReturnDTO UpdateCold(int Soft, int HspId, string Address, string ColdNumber, DateTime CreateTime, decimal Humidity, decimal Latitude, decimal Longitude, decimal Temperature)
        {
            ColdLog log = new ColdLog { Id = BasCommon.GetSerialNumber(SerialColdLog), ColdNumber = N(ColdNumber), CreateTime = CreateTime, Humidity = Humidity, HspId = HspId, Latitude = Latitude, Longitude = Longitude, Temperature = Temperature, Address = N(Address) };
            ColdLogDAO dao = new ColdLogDAO();
            // The insert's result is not read; success is judged by counting the new id
            // afterwards, where 1 means the row is present.
            dao.InsertColdLog(log);
            ReturnDTO ret = new ReturnDTO();
            ret.State = dao.SearchColdLogCount(new List<long> { log.Id }).Equals(1) ? 1 : -1;
            ret.Message = ret.State.Equals(1) ? "提交成功" : "提交失败";
            return ret;
        }
        /// <summary>
        /// 同检合并：按执行科室、样本、分管、加急把项目分到各管
        /// </summary>
        public static ReturnDTO<IList<ApplyShareData>> GetApplyShare(int HIPId, int Soft, List<RequestGetApplyShare> listInfo)
        {
            ReturnDTO<IList<ApplyShareData>> ret = new ReturnDTO<IList<ApplyShareData>>();
            IList<ApplyShareData> tubes = new List<ApplyShareData>();
            // keys[i] holds the department, sample, format and share of tubes[i]; the two lists
            // are kept in step by index.
            var keys = new List<Tuple<int, int, int, long>>();
            InspFeeDAO feeDAO = new InspFeeDAO();
            SampleShareDAO shareDAO = new SampleShareDAO();
            // A null list gives an empty result with State 1.
            foreach (RequestGetApplyShare item in listInfo ?? new List<RequestGetApplyShare>())
            {
                long feeId; int sampleId, sampleFomartId;
                BasCommon.GetBasRealId(Soft, S(item.RelFeeId), out feeId);
                InspFee fee = feeDAO.SearchSingleInspFeeById(feeId);
                // Any invalid order or missing share aborts the whole call, and no tubes are
                // returned.
                if (fee == null) { ret.Message = item.RelFeeId + "|医嘱无效"; return ret; }
                int excuteDepId = ExcuteDep(Soft, item.RelExcuteDepId, HIPId);
                Sample(Soft, item.RelSampleId, fee, out sampleId, out sampleFomartId);
                long shareId = ShareId(excuteDepId, feeId);
                if (shareId.Equals(-1)) { ret.State = -3; ret.Message = item.RelFeeId + "|无共管信息或者无对应的组合项目"; return ret; }
                SampleShare share = shareDAO.SearchSingleSampleShare(shareId);
                var key = Tuple.Create(excuteDepId, sampleId, sampleFomartId, shareId);
                // A single-only share always opens a new tube. Otherwise the first tube with the
                // same key and urgency that does not yet hold this order id is reused. For
                // example, orders A and B with equal keys share tube 1, and a second A opens tube
                // 2.
                int at = share != null && share.OnlySingle.Equals(1) ? -1 : Enumerable.Range(0, tubes.Count)
                    .Where(i => keys[i].Equals(key) && tubes[i].Fast.Equals(item.Fast) && !tubes[i].RelFeeId.Contains(item.RelFeeId)).DefaultIfEmpty(-1).First();
                if (at < 0)
                {
                    keys.Add(key);
                    // The department and sample shown for a tube are the external ids from the
                    // first order placed in it.
                    tubes.Add(new ApplyShareData { No = tubes.Count + 1, SampleShareId = shareId, ShareName = share == null ? "" : share.ShareName, RelExcuteDepId = item.RelExcuteDepId, RelSampleId = item.RelSampleId, Fast = item.Fast, RelFeeId = new List<string>(), FeeName = new List<string>() });
                    at = tubes.Count - 1;
                }
                tubes[at].RelFeeId.Add(item.RelFeeId);
                tubes[at].FeeName.Add(string.IsNullOrEmpty(item.FeeName) ? fee.FeeName : item.FeeName);
            }
            ret.State = 1;
            ret.Obj = tubes;
            return ret;
        }
        #endregion

        #region 同步拉取与确认
        /// <summary>
        /// 检验申请同步：本系统开出、尚未确认同步的申请
        /// </summary>
        public static IList<SynchApplyData> SynchApplyInfo(int Soft, int HIPId)
        {
            // Pulls the hospital's apply groups and passes the confirmed Apply ids to the query.
            // Groups applied before the three-month window are dropped. Local department, doctor
            // and fee ids are translated to this Soft's external ids.
            return new InspApplyDAO().GetApplyInfoHis(HIPId, Synched(Soft, (short)SynchType.Apply)).Where(key => key.ApplyTime >= SynchFrom()).Select(key => new SynchApplyData
            {
                ApplyGroupId = key.ApplyGroupId, PatientId = key.PatientId, IdHspOut = key.IdHspOut, PatientType = key.PatientType, RelApplyDep = BasRel(Soft, (short)infBasRelType.dept, key.ApplyDep),
                RelApplyDocId = BasRel(Soft, (short)infBasRelType.user, key.ApplyDocId), ApplyTime = key.ApplyTime.ToString(F), RelFeeId = BasRel(Soft, (short)infBasRelType.feeItemId, key.FeeId),
                InspPrice = key.InspPrice, RelExcuteDep = BasRel(Soft, (short)infBasRelType.dept, key.ExcuteDep)
            }).ToList();
        }
        /// <summary>
        /// 取消的申请（外部申请组）
        /// </summary>
        public static IList<SynchData> SynchCancelInfo(int Soft, int HIPId)
        {
            // Lists cancelled groups (state 0) that have an external apply link, pairing the local
            // group id with the external id.
            return new InfInspRelDAO().GetInspRelByApplyGroupId(new List<short> { GroupCancel }, Soft, (short)SynchType.Cancel).Select(key => new SynchData(key.Id, key.RelId)).ToList();
        }
        /// <summary>
        /// 已打印条码的申请（外部申请组）
        /// </summary>
        public static IList<SynchData> SynchPrintInfo(int Soft, int HIPId)
        {
            return new InfInspRelDAO().GetInspRelByApplyGroupId(null, Soft, (short)SynchType.Print, 1).Select(key => new SynchData(key.Id, key.RelId)).ToList();
        }
        /// <summary>
        /// 采集完成（采集费用）
        /// </summary>
        public static IList<SynchCollectData> SynchCollectInfo(int Soft, int HIPId)
        {
            // Lists collected barcodes with their fee info; local department and user ids are
            // translated to external ones.
            return new InspCollectLogDAO().GetInspCollectFeeInfo(HIPId, Soft).Select(key => new SynchCollectData
            {
                BarcodeId = key.BarcodeId, PatientId = key.PatientId, IdHspOut = key.IdHspOut, PatientType = key.PatientType, RelPatientDep = BasRel(Soft, (short)infBasRelType.dept, key.PatientDep),
                RelOpenId = BasRel(Soft, (short)infBasRelType.user, key.OpenId), OpenTime = key.OpenTime.ToString(F), FeeInfo = key.FeeInfo,
                RelCollectDep = BasRel(Soft, (short)infBasRelType.dept, key.CollectDep), RelCollectId = BasRel(Soft, (short)infBasRelType.user, key.CollectId)
            }).ToList();
        }
        /// <summary>
        /// 退单（取消/退费的外部申请组）
        /// </summary>
        public static IList<SynchRefundData> SynchRefundInfo(int Soft, int HIPId)
        {
            // Lists refunds, restricted to cancelled groups (state 0), together with the id of
            // their no-sign record.
            return new InfInspSynchDAO().GetNoSignInfo(HIPId, Soft, new List<short> { GroupCancel }).Select(key => new SynchRefundData { RelId = key.RelId, NoSignId = key.NoSignId, PatientType = key.PatientType }).ToList();
        }
        /// <summary>
        /// 已签收待确费（外部申请组）
        /// </summary>
        public static IList<SynchSignData> SynchSignFeeInfo(int Soft, int HIPId)
        {
            // Lists groups in the signed state whose sign record has the sample-sign type 0.
            return new InfInspSynchDAO().GetSignFeeInfo(HIPId, Soft, new List<short> { GroupSign }, SignTypeSign).Select(key => new SynchSignData { RelId = key.RelId, SignId = key.SignId, PatientType = key.PatientType }).ToList();
        }
        /// <summary>
        /// Shared mapping for add-fee and delete-fee rows. Each local department, user, fee and
        /// sample id is turned into this Soft's external id, and times are formatted with F.
        /// </summary>
        static SynchFeeData FeeData(int Soft, long Id, string PatientId, string IdHspOut, short PatientType, int ApplyDep, long ApplyDocId, DateTime ApplyTime, decimal InspPrice, long InspFeeId,
            short Number, long ExcuteDocId, int ExcuteDep, DateTime CreateTime, int SampleId)
        {
            return new SynchFeeData
            {
                Id = Id, PatientId = PatientId, IdHspOut = IdHspOut, PatientType = PatientType, RelApplyDep = BasRel(Soft, (short)infBasRelType.dept, ApplyDep),
                RelApplyDocId = BasRel(Soft, (short)infBasRelType.user, ApplyDocId), ApplyTime = ApplyTime.ToString(F), InspPrice = InspPrice, RelFeeId = BasRel(Soft, (short)infBasRelType.feeItemId, InspFeeId),
                Number = Number, RelExcuteDocId = BasRel(Soft, (short)infBasRelType.user, ExcuteDocId), RelExcuteDep = BasRel(Soft, (short)infBasRelType.dept, ExcuteDep), CreateTime = CreateTime.ToString(F),
                RelSampleId = SampleRel(Soft, SampleId)
            };
        }
        /// <summary>
        /// 报告加收项目
        /// </summary>
        public static IList<SynchFeeData> SynchInspAddFeeInfo(int Soft, int HIPId)
        {
            // Follows the same pattern as SynchApplyInfo: the confirmed AddFee ids are passed, and
            // rows older than three months are dropped.
            return new ReportFeeLogDAO().GetReportAddFeeInfo(HIPId, Synched(Soft, (short)SynchType.AddFee)).Where(k => k.CreateTime >= SynchFrom()).Select(k => FeeData(Soft, k.Id, k.PatientId, k.IdHspOut, k.PatientType, k.ApplyDep, k.ApplyDocId,
                k.ApplyTime, k.InspPrice, k.InspFeeId, k.Number, k.ExcuteDocId, k.ExcuteDep, k.CreateTime, k.SampleId)).ToList();
        }
        /// <summary>
        /// 报告减项
        /// </summary>
        public static IList<SynchFeeData> SynchInspDelFeeInfo(int Soft, int HIPId)
        {
            // Same as the add-fee pull, using the DelFee confirmations and the report's delete-fee
            // rows.
            return new ReportFeeLogDAO().GetReportDelFeeInfo(HIPId, Synched(Soft, (short)SynchType.DelFee)).Where(k => k.CreateTime >= SynchFrom()).Select(k => FeeData(Soft, k.Id, k.PatientId, k.IdHspOut, k.PatientType, k.ApplyDep, k.ApplyDocId,
                k.ApplyTime, k.InspPrice, k.InspFeeId, k.Number, k.ExcuteDocId, k.ExcuteDep, k.CreateTime, k.SampleId)).ToList();
        }
        /// <summary>
        /// 签收同步信息
        /// </summary>
        public static IList<GetSignSynchInfoData> SynchSignInfo(int Soft, short PatientType)
        {
            return new InfInspSynchDAO().GetSignSynchInfo(PatientType, Soft).Select(key => new GetSignSynchInfoData { Barcode = key.Barcode, SignLogId = key.SignLogId, SignType = key.SignType }).ToList();
        }
        /// <summary>
        /// 软件检测：该类型已关联的外部ID
        /// </summary>
        public static IList<string> InspRelInfo(int Soft, short Type)
        {
            return new InfInspRelDAO().GetListRelIdByTypeSoftId(Type, Soft);
        }
        /// <summary>
        /// 同步确认：记下已同步的本系统ID
        /// </summary>
        public static ReturnDTO SynchCallBack(int Soft, short Type, IList<string> Id)
        {
            // Ids that do not parse become 0 and are then dropped by SynchKeyCallBack's
            // positive-id filter.
            return SynchKeyCallBack(Soft, Type, (Id ?? new List<string>()).Select(key => { long id; long.TryParse(key, out id); return new SynchKeyData { Id = id }; }).ToList());
        }
        /// <summary>
        /// 同步确认（带外部数据ID）：记下已同步的本系统ID，及对方的数据ID（本系统ID 尚无外部关联时）
        /// </summary>
        public static ReturnDTO SynchKeyCallBack(int Soft, short Type, IList<SynchKeyData> Key)
        {
            InfInspRelDAO relDAO = new InfInspRelDAO();
            DateTime now = BasCommon.GetCurrentDateTime();
            // Confirmed ids are read once. The loop also checks the rows built so far, so an id
            // repeated in one call is written only once.
            IList<long> done = Synched(Soft, Type);
            IList<InfInspSynch> synchs = new List<InfInspSynch>();
            IList<InfInspRel> rels = new List<InfInspRel>();
            // Ids of 0 or below are ignored.
            foreach (SynchKeyData key in (Key ?? new List<SynchKeyData>()).Where(k => k.Id > 0))
            {
                if (!done.Contains(key.Id) && !synchs.Any(k => k.RelationId.Equals(key.Id.ToString())))
                    synchs.Add(new InfInspSynch { Id = BasCommon.GetSerialNumber(SerialInfInspSynch), SoftId = Soft, Type = Type, RelationId = key.Id.ToString(), CreateTime = now });
                // An external id is stored only when the local id has no relation row of any type
                // yet. Apply confirmations use type 0, the same as submitted groups; for example,
                // AddFee uses 10 + 7 = 17.
                if (!string.IsNullOrEmpty(key.RelId) && !rels.Any(k => k.Id.Equals(key.Id)) && relDAO.CheckInfInspRelExists(key.Id, null, null, null).Equals(0))
                    rels.Add(new InfInspRel { Id = key.Id, RelId = key.RelId, Type = Type.Equals((short)SynchType.Apply) ? RelApplyGroup : (short)(RelKey + Type), SoftId = Soft, CreateTime = now });
            }
            // Both inserts run even when their lists are empty, and State is set to 1 without
            // reading their results.
            new InfInspSynchDAO().InsertInfInspSynch(synchs);
            relDAO.InsertInfInspRel(rels);
            ReturnDTO ret = new ReturnDTO();
            ret.State = 1;
            ret.Message = "确认成功";
            return ret;
        }
        #endregion

        #region 报告
        /// <summary>
        /// 报告结果同步
        /// </summary>
        public static IList<ResultInfo> SynchResultInfo(int Soft, int HIPId, string BeginTime, string EndTime, string RelBarcodeNo, string Barcode)
        {
            ReportBarcodeDAO dao = new ReportBarcodeDAO();
            // Each report's items join its left and right result lists; the fetch level for those
            // reads comes from that report's own test time.
            return Reports(HIPId, BeginTime, EndTime, Barcode, RelBarcodeNo, Soft).Select(key =>
            {
                string limit = Limit(key.InspTime);
                return new ResultInfo
                {
                    ReportId = key.Id, Barcode = key.Barcode, RelBarcode = key.RelBarcode, PatientName = key.PatientName, Sex = key.Sex, Age = key.Age, AgeUnit = key.AgeUnit, IdHspOut = key.IdHspOut,
                    PatientType = key.PatientType, BedNo = key.BedNo, SampleName = key.SampleName, ApplyTime = key.ApplyTime.ToString(F), InspTime = key.InspTime.ToString(F),
                    ReportTime = key.ReportTime.ToString(F), InspName = key.InspName, ReportName = key.ReportName, CommentContent = key.CommentContent,
                    Items = dao.ReportResultLeft(key.Id, limit).Concat(dao.ReportResultRight(key.Id, limit)).Select(r => new ResultItem
                    {
                        ItemId = r.ItemId, ItemName = r.ItemName, ItemEname = r.ItemEname, Result = r.Result, ItemUnit = r.ItemUnit, Bound = BasCommon.ToBoundJson(Newtonsoft.Json.JsonConvert.DeserializeObject<List<MachineScopeBound>>(r.Bound ?? "")), ResultStatus = r.ResultStatus, ResultDes = r.ResultDes
                    }).ToList()
                };
            }).ToList();
        }
        /// <summary>
        /// PDF报告（合成一个PDF）
        /// </summary>
        public static HttpResponseMessage ReportPdf(int HIPId, string BeginTime, string EndTime, string Barcode, string RelBarcodeNo)
        {
            // Soft is not passed, so external barcodes from any system match. All reports go into
            // one PDF response, and none found gives 404.
            IList<long> ids = Reports(HIPId, BeginTime, EndTime, Barcode, RelBarcodeNo).Select(key => key.Id).ToList();
            if (ids.Count.Equals(0)) return new HttpResponseMessage(HttpStatusCode.NotFound);
            return CrystalReportPrint.HttpResponseMessage(Pdf(ids), "");
        }
        /// <summary>
        /// 图片报告（每条码的报告页转 JPEG，打包 zip）
        /// </summary>
        public static HttpResponseMessage ReportImage(int HIPId, string BeginTime, string EndTime, string Barcode, string RelBarcodeNo)
        {
            Dictionary<string, Stream> files = new Dictionary<string, Stream>();
            // Reports are grouped by local barcode, or by report id when the barcode is empty.
            // Each group renders to its own images, named key_1.jpeg, key_2.jpeg and so on.
            foreach (var barcode in Reports(HIPId, BeginTime, EndTime, Barcode, RelBarcodeNo).GroupBy(key => string.IsNullOrEmpty(key.Barcode) ? key.Id.ToString() : key.Barcode))
            {
                IList<Stream> pictures = new List<Stream>();
                PdfToPicture.RenderPage(Pdf(barcode.Select(key => key.Id)), ref pictures);
                int n = 1;
                foreach (Stream s in pictures) files.Add(barcode.Key + "_" + n++ + ".jpeg", s);
            }
            // Returns 404 when nothing was rendered; otherwise all images are packed into one zip
            // download.
            if (files.Count.Equals(0)) return new HttpResponseMessage(HttpStatusCode.NotFound);
            return Tools.ExportZip(Tools.PackageManyZip(files), "报告Image.zip");
        }
        /// <summary>
        /// 时间段内有已确认报告的外部条码
        /// </summary>
        public static IList<string> GetRelBarcodeList(int HIPId, string BeginTime, string EndTime)
        {
            // Returns the distinct, non-empty external barcodes of confirmed reports in the range,
            // from any system.
            return Reports(HIPId, BeginTime, EndTime, "", "").Select(key => key.RelBarcode).Where(key => !string.IsNullOrEmpty(key)).Distinct().ToList();
        }
        #endregion
    }
}
