/*
 * Builds printable lab report PDFs for a batch of report ids and returns them as in-memory
 * streams, while also writing print logs and print state. ReportPrint only wraps ReportPdf and
 * passes the streams to CrystalReportPrint.HttpResponseMessage. ReportPdf works in two stages.
 * First it picks a storage period from the date held in the smallest id and filters the ids by
 * report status. Then, for each remaining id, it either reuses a stored PDF or fills a RepData
 * ReportDataSet from many DAOs and renders a template. While filling the data set it calls
 * GetItemInfo for related earlier results and Hpv for HPV typing marks. Print logs build up in one
 * list, and that list is written out and cleared after an id only when Print or HelpPrintFlag is
 * 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Net.Http;
using System.IO;
using Data.Model;
using Data.Common;
using Data.DAO;
using Newtonsoft.Json;
using static Data.Common.CacheInfo;

namespace Interface.Utility
{
    /// <summary>
    /// Stateless holder of static helpers: it has no fields, so the only state shared between calls
    /// lives in the local variables of ReportPdf.
    /// </summary>
    class PrintTool
    {
        /// <summary>
        /// stream to memory
        /// </summary>
        /// <param name="instream"></param>
        /// <returns></returns>
        public static MemoryStream StreamToMemoryStream(Stream instream)
        {
            // Copies instream from its current position to the end into a new MemoryStream.
            // Because the copy is done with Write, the returned stream's Position sits at its end,
            // so a consumer that reads from Position gets nothing unless it rewinds first. The
            // input stream is neither closed nor rewound here; the callers dispose it in a using
            // block.
            MemoryStream outstream = new MemoryStream();
            const int bufferLen = 4096;
            byte[] buffer = new byte[bufferLen];
            int count = 0;
            // Read returns 0 only at end of stream. A short read (count smaller than bufferLen)
            // writes just those count bytes, so partial chunks are copied exactly.
            while ((count = instream.Read(buffer, 0, bufferLen)) > 0)
            {
                outstream.Write(buffer, 0, count);
            }
            return outstream;
        }
        /// <summary>
        /// 打印报告单
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="TemplateTime"></param>
        /// <param name="Print"></param>
        /// <param name="UserId"></param>
        /// <param name="DepId"></param>
        /// <param name="RealName"></param>
        /// <param name="HelpPrintFlag"></param>
        /// <returns></returns>
        public static HttpResponseMessage ReportPrint(List<long> Id, string TemplateTime,
    short Print, long UserId, int DepId, string RealName, short HelpPrintFlag = -1, short checkStatus = 1)
        {
            // These locals exist only to satisfy ReportPdf's out parameters; the barcode, patient
            // name and prefix it reports are discarded on this path.
            string Barcode = "";
            string PatientName = "";
            string ReportPrefix = "";
            // ReportPdf reassigns TemplateTime from the smallest id before it ever reads it, so
            // the TemplateTime given by the caller does not change the result. checkStatus is
            // forwarded unchanged, and ReportPdf forces it to 1 when Print is 1.
            IList<System.IO.Stream> streams = ReportPdf(Id, TemplateTime, Print, UserId, DepId, RealName, HelpPrintFlag, out Barcode, out PatientName, out ReportPrefix, checkStatus);
            return CrystalReportPrint.HttpResponseMessage(streams, "");
        }

        /// <summary>
        /// 打印报告单
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="TemplateTime"></param>
        /// <param name="Print"></param>
        /// <param name="UserId"></param>
        /// <param name="DepId"></param>
        /// <param name="RealName"></param>
        /// <param name="HelpPrintFlag"></param>
        /// <returns></returns>
        public static IList<System.IO.Stream> ReportPdf(List<long> Id, string TemplateTime,
           short Print, long UserId, int DepId, string RealName, short HelpPrintFlag, out string Barcode, out string PatientName, out string ReportPrefix, short checkStatus = 1)
        {
            // The out values start empty and are overwritten by every id or patient row that is
            // processed. Callers therefore see the values of the last report handled, or empty
            // strings if every id was filtered out.
            Barcode = "";
            PatientName = "";
            ReportPrefix = "";
            //判断模糊查询表期限
            string ReportBarcodeLog = "All";
            // Sorting puts the oldest id first, since the first six digits of an id are read as
            // yyMMdd. An empty Id list makes the [0] index throw ArgumentOutOfRangeException.
            var TimeId = Id.OrderBy(key => key).ToList();
            long TemplateIdMin = TimeId.ToList()[0];
            // Turns the first six digits of the smallest id into a date string. For example, id
            // 2303150001 gives "23", "03", "15" and so "2023-03-15 00:00". An id with fewer than
            // six digits makes Substring throw, and digits that do not form a real date make
            // DateTime.Parse throw.
            TemplateTime = "20" + TemplateIdMin.ToString().Substring(0, 2) + "-" + TemplateIdMin.ToString().Substring(2, 2) + "-" + TemplateIdMin.ToString().Substring(4, 2) + " 00:00";
            // The age of the oldest report in whole and fractional days, measured from midnight of
            // its date to BasCommon.GetCurrentDateTime().
            TimeSpan ts = BasCommon.GetCurrentDateTime() - DateTime.Parse(TemplateTime);
            // Picks the storage scope name that every DAO call below receives. The bands are under
            // 1 day gives Cache, under 7 gives Week, under 30 gives Month, under 90 gives 3Month,
            // under 365 gives Year, and anything older keeps All. For example, an oldest report
            // dated 10 days ago gives Month. The whole batch uses this one scope, decided by its
            // oldest id.
            if (ts.TotalDays < 1)
            {
                ReportBarcodeLog = "Cache";//当天
            }
            else if (ts.TotalDays < 7)
            {
                ReportBarcodeLog = "Week";//一周
            }
            else if (ts.TotalDays < 30)
            {
                ReportBarcodeLog = "Month"; //一月
            }
            else if (ts.TotalDays < 90)
            {
                ReportBarcodeLog = "3Month"; //三个月
            }
            else if (ts.TotalDays < 365)
            {
                ReportBarcodeLog = "Year"; //一年
            }
            //正式打印只打印已确认的报告
            if (Print.Equals(1))
            {
                // A formal print (Print 1) overrides any checkStatus from the caller, so only
                // confirmed reports (status 2) survive the filter below.
                checkStatus = 1;
            }
            // Status filter for the id lookup. By default it holds only 2. When checkStatus is 0,
            // statuses 0 and 1 are added. Any value other than 0 keeps just {2}.
            IList<short> reportStatus = new List<short>() { 2 };
            if (checkStatus.Equals(0))
            {
                //报告单的条码，报告状态能为0 未审核，1 编辑状态，2 确认状态
                reportStatus.Add(0);
                reportStatus.Add(1);
            }

            // Id is replaced by the ids that pass the status filter in the chosen scope. Ids
            // removed here produce no stream, no print log and no print-state update.
            Id = new ReportBarcodeLogDAO().GetIdByReportBarcode(ReportBarcodeLog, Id, reportStatus).ToList();

            List<string> AnalyseProperty = new List<string>();
            // The list of result streams is named FileStream. Inside this method that name hides
            // the System.IO.FileStream type, which is why the file opens below spell out
            // System.IO.FileStream in full.
            IList<System.IO.Stream> FileStream = new List<System.IO.Stream>();
            // Print log entries are collected here across branches and patient rows. They are
            // written only in the per-id block at the end of the loop, and only when Print or
            // HelpPrintFlag is 1.
            List<InspPrintLog> InspPrintLogs = new List<InspPrintLog>();
            // Each DAO is created once per call and reused for every id in the loop. Some later
            // lookups still create fresh DAO instances inline.
            InfoHspDAO InfoHspDAO = new InfoHspDAO();
            ReportBarcodeDAO ReportBarcodeDAO = new ReportBarcodeDAO();
            InfoUserExtendDAO InfoUserExtendDAO = new InfoUserExtendDAO();
            ReportMicrobeLogDAO ReportMicrobeLogDAO = new ReportMicrobeLogDAO();
            ReportGermLogDAO ReportGermLogDAO = new ReportGermLogDAO();
            ReportMediLogDAO ReportMediLogDAO = new ReportMediLogDAO();
            ReportMarrowLogDAO ReportMarrowLogDAO = new ReportMarrowLogDAO();
            AnimalSampleDAO AnimalSampleDAO = new AnimalSampleDAO();
            ReportSampleDAO ReportSampleDAO = new ReportSampleDAO();
            ReportMarItemLogDAO ReportMarItemLogDAO = new ReportMarItemLogDAO();
            CenterRegisterDAO CenterRegisterDAO = new CenterRegisterDAO();
            ReportPdfLogDAO ReportPdfLogDAO = new ReportPdfLogDAO();
            ReportImageTextLogDAO ReportImageTextLogDAO = new ReportImageTextLogDAO();
            ReportScoreSumDAO ReportScoreSumDAO = new ReportScoreSumDAO();
            ReportItemResultLogDAO ReportItemResultLogDAO = new ReportItemResultLogDAO();
            ReportPathologyDAO ReportPathologyDAO = new ReportPathologyDAO();
            PathologyApplyDAO PathologyApplyDAO = new PathologyApplyDAO();
            InfoDealersDAO InfoDealersDAO = new InfoDealersDAO();
            // Root folder for stored report PDFs, read from appSettings key PdfReport. It is
            // joined with Path.Combine for the dated path, but the stored LocalFile of a PDF log
            // is appended by plain concatenation. One of those two strings must therefore supply
            // the path separator.
            string PdfReport = System.Configuration.ConfigurationManager.AppSettings["PdfReport"];
            


            // Limit is derived from the oldest report date minus three days. For example,
            // 2023-03-15 becomes 2023-03-12 before Util.GetTimeLimit. It is used only for the
            // external barcode lookups (CenterRegisterDAO and InspBarcodeDAO). time.ToString()
            // uses the current culture's date format.
            string Limit = "";
            DateTime time = DateTime.Parse(TemplateTime);
            time = time.AddDays(-3);
            Limit = Util.GetTimeLimit(time.ToString());  
            // Each id takes one of three branches. The first reuses a PDF recorded in the PDF log.
            // The second reuses a PDF file on the dated path when the report status is 2.
            // Otherwise the data set is rebuilt from the database and rendered. The print-state
            // block at the end of the loop body runs for every branch.
            for (int i = 0; i < Id.Count; i++)
            {
                // Status is only consulted by the second branch; the other branches ignore it.
                short Status = ReportBarcodeDAO.GetStatusById(Id[i], ReportBarcodeLog);
                // A non-empty result means a generated PDF was logged for this id, and the first
                // entry's LocalFile is the one read.
                var ReportPdfLogs = ReportPdfLogDAO.GetReportPdfLogInfo(-1, Id[i], ReportBarcodeLog);
                string sId = Id[i].ToString();
                // The value from PdfReport is replaced on the next lines; LocalFile ends up as the
                // dated folder.
                string LocalFile = PdfReport;
                // Each id gets its own date from its first six digits, independent of the batch
                // scope. For example, id 2303150001 maps to
                // PdfReport\Inner\2023-03\2023-03-15\2303150001.pdf.
                string tTemplateTime = "20" + sId.Substring(0, 2) + "-" + sId.Substring(2, 2) + "-" + sId.Substring(4, 2) + " 00:00";
                LocalFile = Path.Combine(PdfReport, "Inner", DateTime.Parse(tTemplateTime).ToString("yyyy-MM"), DateTime.Parse(tTemplateTime).ToString("yyyy-MM-dd"));
                string filePath = Path.Combine(LocalFile, sId + ".pdf");
                // First branch: a logged PDF exists, so its bytes are returned as they are and no
                // data set is built for this id.
                if (ReportPdfLogs.Count > 0)
                {
                    // FileShare.ReadWrite lets the read succeed while another process holds the
                    // file open for writing. FileMode.Open throws FileNotFoundException if the
                    // logged path no longer exists, and that aborts the whole batch.
                    using (Stream stream = new System.IO.FileStream(PdfReport + ReportPdfLogs[0].LocalFile, System.IO.FileMode.Open,
                        System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                    {
                        // Copying into memory lets the using block close the file handle while the
                        // returned stream stays readable by the caller.
                        FileStream.Add(StreamToMemoryStream(stream));
                    }
                    // Sets the out values for this id. InfoHspName[0] throws if no hospital row is
                    // found for the sample's HspId.
                    var ReportSample = new ReportSampleDAO().SearchReportSampleByReportShort(Id[i], ReportBarcodeLog);
                    Barcode = ReportSample.Barcode;
                    PatientName = ReportSample.PatientName;
                    var InfoHspName = InfoHspDAO.SearchInfoHspNameByHspId(ReportSample.HspId);
                    ReportPrefix = InfoHspName[0].ReportPrefix;
                    // One print log entry per reused PDF, tagged with the operator, department and
                    // report id. PrintType 1 and the fixed content text match the entry written
                    // for rendered reports.
                    InspPrintLog InspPrintLog = new InspPrintLog();
                    InspPrintLog.Id = BasCommon.GetSerialNumber((short)150);
                    InspPrintLog.OperId = UserId;
                    InspPrintLog.OperName = RealName;
                    InspPrintLog.PrintType = 1;
                    InspPrintLog.ExternalId = Id[i].ToString();
                    InspPrintLog.DepId = DepId;
                    InspPrintLog.Content = "报告单打印";
                    InspPrintLogs.Add(InspPrintLog);
                }
                else if (File.Exists(Path.Combine(filePath)) && Status.Equals(2))
                {
                    // Second branch: reached only when no PDF log exists, the file exists on the
                    // dated path, and status equals 2. This constructor opens the file with
                    // FileAccess.ReadWrite and FileShare.Read. The file must therefore be writable
                    // and not already open for writing elsewhere, which is stricter than the first
                    // branch.
                    using (Stream stream = new System.IO.FileStream(filePath, System.IO.FileMode.Open))
                    {
                        FileStream.Add(StreamToMemoryStream(stream));
                    }
                    var ReportSample = new ReportSampleDAO().SearchReportSampleByReportShort(Id[i], ReportBarcodeLog);
                    Barcode = ReportSample.Barcode;
                    PatientName = ReportSample.PatientName;
                    var InfoHspName = InfoHspDAO.SearchInfoHspNameByHspId(ReportSample.HspId);
                    ReportPrefix = InfoHspName[0].ReportPrefix;
                    InspPrintLog InspPrintLog = new InspPrintLog();
                    InspPrintLog.Id = BasCommon.GetSerialNumber((short)150);
                    InspPrintLog.OperId = UserId;
                    InspPrintLog.OperName = RealName;
                    InspPrintLog.PrintType = 1;
                    InspPrintLog.ExternalId = Id[i].ToString();
                    InspPrintLog.DepId = DepId;
                    InspPrintLog.Content = "报告单打印";
                    InspPrintLogs.Add(InspPrintLog);
                }
                else
                {
                    // Third branch: the report is rebuilt. A fresh typed data set is created per
                    // id, and every patient row for the id adds rows to it before rendering its
                    // own PDF.
                    RepData.Report.ReportDataSet ReportDataSet = new RepData.Report.ReportDataSet();
                    // PatientInfoPrint can hold several rows. The foreach below renders one PDF
                    // per row, and all rows share this id's Left and Right results and log
                    // lookups.
                    var PatientInfoPrint = ReportBarcodeDAO.PatientInfoPrint(Id[i], ReportBarcodeLog);
                    // Left and Right are the two result columns as stored. They drive the layout
                    // split, the microbe flag and the HPV marks.
                    IList<ReportResult> Left = ReportBarcodeDAO.ReportResultLeft(Id[i], ReportBarcodeLog);
                    IList<ReportResult> Right = ReportBarcodeDAO.ReportResultRight(Id[i], ReportBarcodeLog);
                    //判断是否是微生物
                    short PrintMicrobe = 1;
                    // With no results on either side, the report is treated as microbiology-only.
                    // PrintMicrobe becomes 0, which is passed to the drug-sensitivity query and
                    // into the microbe result row.
                    if (Left.Count.Equals(0) && Right.Count.Equals(0))
                    {
                        PrintMicrobe = 0;
                    }
                    //微生物系统日志表
                    ReportMicrobeLog ReportMicrobeLog = ReportMicrobeLogDAO.SearchSingleReportMicrobeLogByTemplateId(Id[i], ReportBarcodeLog);
                    //骨髓日志表
                    ReportMarrowLog ReportMarrowLog = ReportMarrowLogDAO.SearchSingleReportMarrowLog(-1, Id[i], ReportBarcodeLog);
                    //总提示系统日志表
                    decimal TotalScore = new decimal(-9999);
                    string TotalScoreComments = "";
                    // TotalScore keeps the sentinel -9999 when no score summary exists. Later
                    // steps compare against that sentinel to decide whether to load status counts,
                    // knowledge text and the patient count, and whether to draw the score chart.
                    var ReportScoreSumModel = ReportScoreSumDAO.SearchSingleReportScoreSum(-1, Id[i], ReportBarcodeLog);
                    if (ReportScoreSumModel != null)
                    {
                        TotalScore = ReportScoreSumModel.Score;
                        TotalScoreComments = ReportScoreSumModel.Comments;
                    }
                    //病理日志表
                    ReportPathology ReportPathology = ReportPathologyDAO.GetSingleReportPathologyInfo(Id[i], ReportBarcodeLog);
                    //动物样本表
                    AnimalSample AnimalSample = AnimalSampleDAO.SearchSingleAnimalSample(-1, ReportBarcodeLog, Id[i]);
                    //图文系统日志表
                    ReportImageTextLog ReportImageTextLog = ReportImageTextLogDAO.SearchSingleReportImageTextLog(-1, Id[i], ReportBarcodeLog);
                    //打印骨髓指标报告结果日志表
                    var ReportMarItemLog = ReportMarItemLogDAO.GetReportMarItemLogInfo(-1, Id[i], null, ReportBarcodeLog);
                    //打印药敏系统日志表
                    IList<SearchReportGermLog> ReportGermLog = ReportGermLogDAO.SearchReportGermLog(Id[i], ReportBarcodeLog);
                    //打印药敏结果日志表
                    IList<GetReportMediLogInfoByRBId> ReportMediLog = ReportMediLogDAO.GetReportMediLogInfoByRBId(Id[i], ReportBarcodeLog, -1, PrintMicrobe);
                    //病理检查
                    string PathologyApply = PathologyApplyDAO.SearchSinglePathologyApplyFomart(Id[i], ReportBarcodeLog);
                    string PathologyApplyPrint = "";
                    // PathologyApply is a comma-separated list of sample ids, possibly with a
                    // trailing comma. Formatting only happens when it is non-null and non-empty;
                    // otherwise PathologyApplyPrint stays "".
                    if (PathologyApply != null && !PathologyApply.Equals(""))
                    {
                        // The names list is matched to SampleFomarts by position. Whenever format
                        // j needs a name, names[j] must exist, or the indexer throws
                        // IndexOutOfRangeException.
                        string[] PathologyApplyNames = PathologyApplyDAO.SearchSinglePathologyApplyFomartName(Id[i], ReportBarcodeLog).Split(',');
                        // TrimEnd removes trailing commas, so "12,34," gives [12, 34]. An empty
                        // inner piece such as "12,,34", or any non-numeric piece, makes long.Parse
                        // throw.
                        List<long> SampleIds = PathologyApply.TrimEnd(',').Split(',').ToList().ConvertAll(s => long.Parse(s));
                        string SampleFomart = AnimalSampleDAO.SearchSampleFomart(SampleIds);
                        IList<string> SampleFomarts = SampleFomart.Split(',');
                        for (int j = 0; j < SampleFomarts.Count; j++)
                        {
                            // IndexOf(...) > 0 only matches "其他" after the first character, so a
                            // format that starts with "其他" is not replaced. Separately, a format
                            // with no "-" gets "-" plus its name appended. For example, format "A"
                            // with name "B" becomes "A-B".
                            if (SampleFomarts[j].IndexOf("其他") > 0)
                            {
                                SampleFomarts[j] = SampleFomarts[j].Replace("其他", PathologyApplyNames[j]);
                            }
                            if(SampleFomarts[j].IndexOf("-")==-1)
                            {
                                SampleFomarts[j] =SampleFomarts[j]+"-"+ PathologyApplyNames[j];
                            }
                        }
                        // The adjusted formats are joined back with commas; the result goes into
                        // the pathology info row.
                        PathologyApplyPrint = string.Join(",", SampleFomarts);
                    }
                    //是否显示总提示
                    //短缺测定比例
                    short UpI = 0;
                    short UpII = 0;
                    short DownI = 0;
                    short DownII = 0;
                    //被检测对象例数
                    int Count = 0;
                    //检验知晓数据
                    Dictionary<int, string> DicKnowledge = new Dictionary<int, string>();
                    // The status counts, knowledge text and patient count are loaded only when a
                    // score summary existed. Otherwise the four counts stay 0, the knowledge map
                    // stays empty and Count falls through to the minimum below.
                    if (!TotalScore.Equals(new decimal(-9999)))
                    {
                        //短缺测定比例
                        GetResultStatusInfo ReportItemResultStatus = ReportItemResultLogDAO.GetResultStatusInfo(Id[i], ReportBarcodeLog);
                        // A null status row leaves all four counts at 0.
                        if (ReportItemResultStatus != null)
                        {
                            UpI = ReportItemResultStatus.UpI;
                            UpII = ReportItemResultStatus.UpII;
                            DownI = ReportItemResultStatus.DownI;
                            DownII = ReportItemResultStatus.DownII;
                        }
                        //检验知晓备注
                        var KnowledgeItems = ReportItemResultLogDAO.GetKnowledgeItemByReportBarcodeId(Id[i], ReportBarcodeLog);
                        // Builds item-id to knowledge-text entries for the result rows. The first
                        // item whose JSON parses with a non-null LCYY wins for its ItemId. An item
                        // that failed parsing or had null LCYY adds nothing, so a later duplicate
                        // of the same ItemId is still tried.
                        foreach (var KnowledgeItem in KnowledgeItems)
                        {
                            if (!DicKnowledge.ContainsKey(KnowledgeItem.ItemId))
                            {
                                // Any exception here is swallowed: invalid JSON, null Content, or
                                // a null Knowledge object from empty content. The item then simply
                                // has no knowledge text on the report.
                                try
                                {
                                    // The text is LCYY.Sum followed by Title+Remark of each
                                    // content entry, joined with CRLF. For example, Sum "S" and
                                    // one entry with Title "T" and Remark "R" gives "S\r\nTR".
                                    var Knowledge = Newtonsoft.Json.JsonConvert.DeserializeObject<KnowledgeData>(KnowledgeItem.Content);
                                    if (Knowledge.LCYY != null)
                                    {
                                        List<string> contets = new List<string>();
                                        contets.Add(Knowledge.LCYY.Sum);
                                        for (int j = 0; j < Knowledge.LCYY.Content.Count; j++)
                                        {
                                            var temp = Knowledge.LCYY.Content[j];
                                            contets.Add(temp.Title + temp.Remark);
                                        }
                                        DicKnowledge.Add(KnowledgeItem.ItemId, string.Join("\r\n", contets));
                                    }
                                }
                                catch (Exception)
                                {


                                }

                            }
                        }
                    
                        //被检测对象例数
                         Count = ReportSampleDAO.GetCountByPatientIdCard(Id[i]);
                    }
                    // Count is never printed as 0. A missing score summary, or a lookup that
                    // returns 0, both print 1.
                    if (Count.Equals(0))
                    {
                        Count = 1;
                    }
                    //性别
                    BasDictDAO BasDictDAO = new BasDictDAO();
                    // Dictionary lists loaded once per id and searched by SubClassNo below. Under
                    // their names as they stand: GetGenderType resolves the germ MediResult codes,
                    // GetFeeType the single drug result and the breakpoint formatting,
                    // GetPatientType the drug grouping, GetApplyType the test method, and
                    // GetExportType supplies the pathology image categories.
                    var GetGenderType = BasDictDAO.SearchBasDictByClassNo(1054, 1, null);
                    var GetFeeType = BasDictDAO.SearchBasDictByClassNo(1018, 1, null);
                    var GetPatientType = BasDictDAO.SearchBasDictByClassNo(1055, 1, null);
                    var GetApplyType = BasDictDAO.SearchBasDictByClassNo(1019, 1, null);
                    var GetExportType = BasDictDAO.SearchBasDictByClassNo(1204, 1, null);


                    foreach (var Patient in PatientInfoPrint)
                    {

                        // Layout is a pipe-separated settings string. [0] selects paired layout
                        // when "1", [1] is the base template name, [2] is optional paper-size
                        // JSON, [3] is the split mode and [4] the split index. [5] is the first
                        // value of the pathology row. An index is read only on the path that needs
                        // it, so a short Layout fails only there.
                        string[] Layouts = Patient.Layout.Split('|');
                        //B超号条码
                        var CenterRegisterBarcode = CenterRegisterDAO.GetCenterRegisterBarcode(Limit, null, null, Patient.BarcodeId);
                        //病史转换
                        Util.HistoryData HistoryData = Data.Common.Util.GetHistory(Patient.History);
                        string Dealers = "";
                        var InfoDealers = InfoDealersDAO.SearchInfoDealersByHspId(Patient.ApplyHspID);
                        // Dealers stays "" when the applying hospital has no dealer record.
                        if (InfoDealers != null)
                        {
                            Dealers = InfoDealers.Name;
                        }
                        //检验人签名图片
                        var InspName = (byte[])null;
                        var InspName_Name = "";
                        //检验人签名图片ID
                        var InspNameSign = "";
                        // Inspector signature: an id of -1 skips the lookup and leaves the sign as
                        // "". An empty or null sign, or one without "data:", prints the
                        // inspector's name text. A sign containing "data:" is decoded into an
                        // image and the name stays empty. So exactly one of image or name is
                        // filled, and the checker, sender and applying doctor below follow the
                        // same rule.
                        if (!Patient.InspNameId.Equals(-1))
                        {
                            InspNameSign = InfoUserExtendDAO.SearchInfoUserBySign(Patient.InspNameId);
                        }
                        if (InspNameSign != null)
                        {
                            if (!InspNameSign.IndexOf("data:").Equals(-1))
                            {
                                // The first 22 characters are dropped and the rest is decoded as
                                // Base64. A shorter string makes Remove throw, and invalid Base64
                                // throws FormatException. Neither is caught, so either aborts the
                                // whole batch.
                                InspName = Convert.FromBase64String(InspNameSign.Remove(0, 22));
                            }
                            else
                            {
                                InspName_Name = Patient.InspName;
                            }
                        }
                        else
                        {
                            InspName_Name = Patient.InspName;
                        }
                        //审核人签名图片
                        var CheckName = (byte[])null;
                        var CheckName_Name = "";
                        //审核人签名图片ID
                        string CheckNameSign = "";
                        // Checker signature, resolved exactly as for the inspector: image when the
                        // sign contains "data:", otherwise the checker name.
                        if (!Patient.CheckNameId.Equals(-1))
                        {
                            CheckNameSign = InfoUserExtendDAO.SearchInfoUserBySign(Patient.CheckNameId);
                        }
                        if (CheckNameSign != null)
                        {
                            if (!CheckNameSign.IndexOf("data:").Equals(-1))
                            {
                                CheckName = Convert.FromBase64String(CheckNameSign.Remove(0, 22));
                            }
                            else
                            {
                                CheckName_Name = Patient.CheckName;
                            }
                        }
                        else
                        {
                            CheckName_Name = Patient.CheckName;
                        }
                        //签发人签名图片
                        var SendName = (byte[])null;
                        var SendName_Name = "";
                        //签发人签名图片ID
                        string SendNameSign = "";
                        // Sender signature, same rule: image when the sign contains "data:",
                        // otherwise the sender name.
                        if (!Patient.SendNameId.Equals(-1))
                        {
                            SendNameSign = InfoUserExtendDAO.SearchInfoUserBySign(Patient.SendNameId);
                        }
                        if (SendNameSign != null)
                        {
                            if (!SendNameSign.IndexOf("data:").Equals(-1))
                            {
                                SendName = Convert.FromBase64String(SendNameSign.Remove(0, 22));
                            }
                            else
                            {
                                SendName_Name = Patient.SendName;
                            }
                        }
                        else
                        {
                            SendName_Name = Patient.SendName;
                        }
                        //送检医生签名图片
                        var ApplyDocSign = (byte[])null;
                        var ApplyDoc_Name = "";
                        //送检医生签名图片ID
                        string ApplyDoc_SignId = "";
                        // Applying doctor signature, same rule. Its name is later blanked in the
                        // patient row when it equals "未知".
                        if (!Patient.ApplyDocId.Equals(-1))
                        {
                            ApplyDoc_SignId = InfoUserExtendDAO.SearchInfoUserBySign(Patient.ApplyDocId);
                        }

                        if (ApplyDoc_SignId != null)
                        {
                            if (!ApplyDoc_SignId.IndexOf("data:").Equals(-1))
                            {
                                ApplyDocSign = Convert.FromBase64String(ApplyDoc_SignId.Remove(0, 22));
                            }
                            else
                            {
                                ApplyDoc_Name = Patient.ApplyDoc;
                            }
                        }
                        else
                        {
                            ApplyDoc_Name = Patient.ApplyDoc;
                        }

                        //实验室前缀（报告单编码前缀）
                        var InfoHspName = InfoHspDAO.SearchInfoHspNameByHspId(Patient.HspId);
                        ReportPrefix = InfoHspName[0].ReportPrefix;
                        //送检省市县
                        IList<InfoHspNameByCity> HspName = InfoHspDAO.SearchInfoHspNameCityByHspId(Patient.ApplyHspID);
                        // Age text exactly "200岁" prints as "不详". This age, together with DepName
                        // and ApplyDoc_Name blanked when they equal "未知", feeds the positional
                        // 患者信息 row. That row's argument order must match the typed data set's
                        // generated column order.
                        string Age = Patient.Age.Equals("200岁") ? "不详" : Patient.Age;
                        if (AnimalSample != null)
                        {
                            // For animal samples the age is rebuilt from AgeDisplay JSON, and
                            // parts that are not positive are omitted. For example, Year 2, Month
                            // 3, Day 0 gives "2岁3月". All parts zero gives "不详".
                            Util.AgeDisplayData ageDisplay = JsonConvert.DeserializeObject<Util.AgeDisplayData>(AnimalSample.AgeDisplay);
                            string DayUnit = ageDisplay.Day > 0 ? ageDisplay.Day.ToString() + "天" : "";
                            string MonthUnit = ageDisplay.Month > 0 ? ageDisplay.Month.ToString() + "月" : "";
                            string YearUnit = ageDisplay.Year > 0 ? ageDisplay.Year.ToString() + "岁" : "";
                            Age = YearUnit + MonthUnit + DayUnit;
                            if (Age == "")
                            {
                                Age = "不详";
                            }
                        }




                        //患者数据集合
                        ReportDataSet.患者信息.Add患者信息Row(Patient.PatientName, Patient.Sex, Age, Patient.SampleName, Patient.TemplateNumber,
                            Patient.DepName.Equals("未知") ? "" : Patient.DepName, Patient.BedNo, Patient.IdHspOut, Patient.Diagnosis,
                            ApplyDoc_Name.Equals("未知") ? "" : ApplyDoc_Name, Patient.CreateTime, Patient.ReportTime, InspName_Name, CheckName_Name,
                            Patient.CommentContent, Patient.PatientType, Patient.MachineName, Patient.Id.ToString(), Patient.SignTime,
                            InspName, CheckName, ApplyDocSign, Patient.FeeName, Patient.ApplyTime, Patient.CollectName, Patient.CollectTime,
                            Patient.Surface, Patient.Skill, Patient.PatientId, Patient.IdCard, Patient.SampleFomartName, SendName_Name, SendName,
                            Patient.DeliverName, Patient.DeliverTime, HistoryData.Phi, HistoryData.Allergy, HistoryData.Pmh, HistoryData.Family,
                            TotalScoreComments, TotalScore.ToString(), UpI, UpII, DownI, DownII, Count.ToString());

                        // ExternalBarcode stays "" unless exactly one barcode rule matches. In
                        // that case its ReportHsp replaces the lab name in the other-info row.
                        string ExternalBarcode = "";
                        //获取外部条码
                        if (CenterRegisterBarcode != null)
                        {
                            // When a center registration exists, its barcode becomes the out
                            // Barcode and its remarks replace the patient's own remarks in the
                            // other-info row.
                            Barcode = CenterRegisterBarcode.Barcode;

                            //患者其他信息
                            ReportDataSet.患者其他信息.Add患者其他信息Row(Patient.PatientIdCard, Patient.PatientPhone, Patient.History, CenterRegisterBarcode.Remarks, Patient.SampleStatus);
                            ReportDataSet.外部条码.Add外部条码Row(CenterRegisterBarcode.Barcode, CenterRegisterBarcode.RelBarcode);

                            // Rules are looked up by the registration's hospital and center
                            // hospital. Zero or several matches both leave ExternalBarcode empty.
                            IList<CenterBarcodeRules> CenterBarcodeRulesItem = new CenterBarcodeRulesDAO().GetCenterBarcodeRulesInfo(null, new List<int> { CenterRegisterBarcode.HspId }, -1, new List<int> { CenterRegisterBarcode.CenterHspId }, null, null, "", 1);
                            if (CenterBarcodeRulesItem.Count.Equals(1))
                            {
                                ExternalBarcode = CenterBarcodeRulesItem[0].ReportHsp;
                            }
                        }
                        else
                        {
                            // BarcodeId -1 writes an empty external barcode row and leaves the out
                            // Barcode as it was, possibly from an earlier id or patient row.
                            if (Patient.BarcodeId.Equals(-1))
                            {
                                ReportDataSet.外部条码.Add外部条码Row("", "");
                            }
                            else
                            {
                                // The barcode is looked up within Limit. When nothing is found,
                                // Barcode becomes "" and the row carries an empty barcode.
                                var InspBarcode = new InspBarcodeDAO().SearchSingleInspBarcode(Patient.BarcodeId, "", Limit);
                                if (InspBarcode == null)
                                {
                                    Barcode = "";
                                }
                                else
                                {
                                    Barcode = InspBarcode.Barcode;
                                }
                                ReportDataSet.外部条码.Add外部条码Row(Barcode, "");
                            }
                            // Without a center registration, the other-info row uses the patient's
                            // own Remarks.
                            ReportDataSet.患者其他信息.Add患者其他信息Row(Patient.PatientIdCard, Patient.PatientPhone, Patient.History, Patient.Remarks, Patient.SampleStatus);
                        }
                        PatientName = Patient.PatientName;
                        //微生物结果
                        if (ReportMicrobeLog != null)
                        {
                            // One microbe row per patient row when a microbe log exists. An empty
                            // MachineGroupName falls back to the patient's GroupNameAll; a null
                            // one would throw on Equals.
                            ReportDataSet.微生物结果.Add微生物结果Row(Patient.Id.ToString(), ReportMicrobeLog.Property, ReportMicrobeLog.GermResult, ReportMicrobeLog.MicrobePurpose, PrintMicrobe, ReportMicrobeLog.MachineGroupName.Equals("") ? Patient.GroupNameAll : ReportMicrobeLog.MachineGroupName, ReportMicrobeLog.MachineBarcode);
                        }
                        //微生物结果打印
                        //细菌结果
                        int GermId = 1;
                        foreach (var single in ReportGermLog)
                        {
                            //报告结果1
                            string MediResultPrint = "";
                            var GetMediType = new List<string>();
                            // MediResult and MediResult1 are each resolved by SubClassNo and count
                            // only on exactly one match. Both matching, as "X" and "Y", gives
                            // "X,Y". Only the second matching gives "Y", and neither gives "".
                            GetMediType = GetGenderType.Where(key => key.SubClassNo.Equals(single.MediResult)).Select(key => key.SubClassName).ToList();
                            if (GetMediType.Count.Equals(1))
                            {
                                MediResultPrint = GetMediType[0];
                            }
                            //报告结果2
                            var GetMediType1 = GetGenderType.Where(key => key.SubClassNo.Equals(single.MediResult1)).Select(key => key.SubClassName).ToList();
                            if (GetMediType1.Count.Equals(1))
                            {
                                if (MediResultPrint != "")
                                {
                                    MediResultPrint = MediResultPrint + "," + GetMediType1[0];
                                }
                                else
                                {
                                    MediResultPrint = GetMediType1[0];
                                }
                            }
                            //微生物细菌结果
                            ReportDataSet.微生物细菌结果.Add微生物细菌结果Row(Patient.Id.ToString(), single.GermId.ToString(), single.GermMediSum, single.DangerFlag.Equals(1) ? "高危" : "", MediResultPrint, single.GermAmount, single.GermName, single.GermEngName, GermId.ToString());
                            // DangerFlag 1 prints "高危", anything else prints "". The display
                            // counter then advances.
                            GermId++;
                        }

                        //微生物药敏结果
                        int MediId = 1;
                        foreach (var single in ReportMediLog)
                        {
                            //报告结果
                            string MediResult;
                            // A FlagNatural of 1 prints the fixed text "天然耐药" without any lookup.
                            // Otherwise the code is resolved, and zero or several matches print
                            // "".
                            if (!single.FlagNatural.Equals(1))
                            {
                                var GetMediType=GetFeeType.Where(key => key.SubClassNo.Equals(single.SingleMediResult)).Select(key => key.SubClassName).ToList();
                                if (GetMediType.Count.Equals(1))
                                {
                                    MediResult = GetMediType[0];
                                }
                                else
                                {
                                    MediResult = "";
                                }
                            }
                            else 
                            { 
                            MediResult="天然耐药";
                            }
                            //抗菌药物类型
                            string Method;
                            // Group and method names are resolved the same way: exactly one
                            // dictionary match or an empty string.
                            var GetMedicineGroup = GetPatientType.Where(key => key.SubClassNo.Equals(single.Grouping)).Select(key => key.SubClassName).ToList();
                            if (GetMedicineGroup.Count.Equals(1))
                            {
                                Method = GetMedicineGroup[0];
                            }
                            else
                            {
                                Method = "";
                            }
                            //判断方法
                            string theMethod;
                            var GetMethod = GetApplyType.Where(key => key.SubClassNo.Equals(single.Method)).Select(key => key.SubClassName).ToList();
                            if (GetMethod.Count.Equals(1))
                            {
                                theMethod = GetMethod[0];
                            }
                            else
                            {
                                theMethod = "";
                            }
                             
                               // The breakpoint JSON in Bound is parsed to BreakpointInfoV2 and
                               // formatted together with the GetFeeType list. Invalid JSON throws
                               // here and is not caught.
                               ReportDataSet.微生物药敏结果.Add微生物药敏结果Row(Patient.Id.ToString(), single.GermId.ToString(), single.MediId.ToString(), theMethod, single.CommentContent, MediResult, Method, single.MediName, single.MediEngName, single.TestResult, MediId.ToString(), Data.Common.BasCommon.ToBoundMediJson(JsonConvert.DeserializeObject<List<Data.Common.CacheInfo.BreakpointInfoV2>>(single.Bound), GetFeeType), single.Description, single.Paper); 
                                MediId++;
                           }

                        // The eight marrow tables are cleared before refilling, so they hold only
                        // the current patient row's marrow values when its PDF is rendered.
                        if ((ReportMarrowLog != null))
                        {
                            ReportDataSet.其他细胞.Clear();
                            ReportDataSet.化学染色.Clear();
                            ReportDataSet.单核细胞.Clear();
                            ReportDataSet.巨核细胞.Clear();
                            ReportDataSet.浆细胞.Clear();
                            ReportDataSet.淋巴细胞.Clear();
                            ReportDataSet.粒细胞系统.Clear();
                            ReportDataSet.红细胞系统.Clear();
                            ReportDataSet.骨髓结果.Clear();

                            ReportDataSet.骨髓结果.Add骨髓结果Row(Patient.Id.ToString(), ReportMarrowLog.GroupName, ReportMarrowLog.MarrowDec, ReportMarrowLog.BloodDec);

                            // Each table gets one detached row, filled by the switch and added
                            // after it. A table whose items never appear still gets a row with
                            // every value column unset, keyed by the report id.
                            RepData.Report.ReportDataSet.其他细胞Row ReportDataSetcell = ReportDataSet.其他细胞.New其他细胞Row();
                            RepData.Report.ReportDataSet.化学染色Row ReportDataSetchemical = ReportDataSet.化学染色.New化学染色Row();
                            RepData.Report.ReportDataSet.单核细胞Row ReportDataSetmonocyte = ReportDataSet.单核细胞.New单核细胞Row();
                            RepData.Report.ReportDataSet.巨核细胞Row ReportDataSetmegakaryocytic = ReportDataSet.巨核细胞.New巨核细胞Row();
                            RepData.Report.ReportDataSet.浆细胞Row ReportDataSetplasma_cell = ReportDataSet.浆细胞.New浆细胞Row();
                            RepData.Report.ReportDataSet.淋巴细胞Row ReportDataSet_lymphocyte = ReportDataSet.淋巴细胞.New淋巴细胞Row();
                            RepData.Report.ReportDataSet.粒细胞系统Row ReportDataSetgranule = ReportDataSet.粒细胞系统.New粒细胞系统Row();
                            RepData.Report.ReportDataSet.红细胞系统Row ReportDataSeterythroid = ReportDataSet.红细胞系统.New红细胞系统Row();

                            // 报告ID links every marrow row to the patient's report id string, which
                            // matches the id used in the other tables.
                            ReportDataSetcell.报告ID = Patient.Id.ToString();
                            ReportDataSetchemical.报告ID = Patient.Id.ToString();
                            ReportDataSetmonocyte.报告ID = Patient.Id.ToString();
                            ReportDataSetmegakaryocytic.报告ID = Patient.Id.ToString();
                            ReportDataSetplasma_cell.报告ID = Patient.Id.ToString();
                            ReportDataSet_lymphocyte.报告ID = Patient.Id.ToString();
                            ReportDataSetgranule.报告ID = Patient.Id.ToString();
                            ReportDataSeterythroid.报告ID = Patient.Id.ToString();



                            // The item id picks the target column, and ids not listed are skipped
                            // because there is no default. Most cells take X from BloodResult, S
                            // from MarrowResult, P from Mean and F from StandardDev. For ids
                            // 1100000004 to 1100000010 the assignment is the other way round: S
                            // gets BloodResult and X gets MarrowResult.
                            foreach (var single in ReportMarItemLog)
                            {
                                switch (single.ItemId)
                                {

                                    case 1000000660://原始血细胞
                                        ReportDataSetcell.原始血细胞X = single.BloodResult;
                                        ReportDataSetcell.原始血细胞S = single.MarrowResult;
                                        ReportDataSetcell.原始血细胞P = single.Mean;
                                        ReportDataSetcell.原始血细胞F = single.StandardDev;
                                        break;
                                    case 1000000694://组织细胞
                                        ReportDataSetcell.组织细胞X = single.BloodResult;
                                        ReportDataSetcell.组织细胞S = single.MarrowResult;
                                        ReportDataSetcell.组织细胞P = single.Mean;
                                        ReportDataSetcell.组织细胞F = single.StandardDev;
                                        break;
                                    case 1000000695://组织嗜碱细胞
                                        ReportDataSetcell.组织嗜碱细胞X = single.BloodResult;
                                        ReportDataSetcell.组织嗜碱细胞S = single.MarrowResult;
                                        ReportDataSetcell.组织嗜碱细胞P = single.Mean;
                                        ReportDataSetcell.组织嗜碱细胞F = single.StandardDev;
                                        break;
                                    case 1000000696://分类不明确细胞
                                        ReportDataSetcell.分类不明确X = single.BloodResult;
                                        ReportDataSetcell.分类不明确S = single.MarrowResult;
                                        ReportDataSetcell.分类不明确P = single.Mean;
                                        ReportDataSetcell.分类不明确F = single.StandardDev;
                                        break;
                                    case 1000000683://粒系/红系
                                        ReportDataSetcell._粒系_红系X = single.BloodResult;
                                        ReportDataSetcell._粒系_红系S = single.MarrowResult;
                                        ReportDataSetcell._粒系_红系P = single.Mean;
                                        ReportDataSetcell._粒系_红系F = single.StandardDev;
                                        break;

                                    //其他细胞
                                    case 1000000013:
                                        // Single-value cells use BloodResult when it is non-empty
                                        // and otherwise MarrowResult. A null BloodResult would
                                        // throw on Equals.
                                        ReportDataSetcell.HGB = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        break;
                                    case 1000000020:
                                        ReportDataSetcell.PLT = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        break;
                                    case 1000000083:
                                        ReportDataSetcell.WBC = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        break;
                                    case 1000000438:
                                        ReportDataSetcell.RBC = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        break;
                                    case 1000000541:
                                        ReportDataSetcell.RC = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        break;
                                    case 1100000001:
                                        ReportDataSetcell.网状细胞X = single.BloodResult;
                                        ReportDataSetcell.网状细胞S = single.MarrowResult;
                                        ReportDataSetcell.网状细胞P = single.Mean;
                                        ReportDataSetcell.网状细胞F = single.StandardDev;
                                        break;
                                    case 1100000002:
                                        ReportDataSetcell.内皮细胞X = single.BloodResult;
                                        ReportDataSetcell.内皮细胞S = single.MarrowResult;
                                        ReportDataSetcell.内皮细胞P = single.Mean;
                                        ReportDataSetcell.内皮细胞F = single.StandardDev;
                                        break;
                                    case 1100000003:
                                        ReportDataSetcell.巨核细胞X = single.BloodResult;
                                        ReportDataSetcell.巨核细胞S = single.MarrowResult;
                                        ReportDataSetcell.巨核细胞P = single.Mean;
                                        ReportDataSetcell.巨核细胞F = single.StandardDev;
                                        break;
                                    case 1100000004:
                                        ReportDataSetcell._吞噬细胞_骨髓_S = single.BloodResult;
                                        ReportDataSetcell._吞噬细胞_骨髓_X = single.MarrowResult;
                                        ReportDataSetcell._吞噬细胞_骨髓_P = single.Mean;
                                        ReportDataSetcell._吞噬细胞_骨髓_F = single.StandardDev;
                                        break;
                                    case 1100000005:
                                        ReportDataSetcell.组织嗜酸细胞S = single.BloodResult;
                                        ReportDataSetcell.组织嗜酸细胞X = single.MarrowResult;
                                        ReportDataSetcell.组织嗜酸细胞P = single.Mean;
                                        ReportDataSetcell.组织嗜酸细胞F = single.StandardDev;
                                        break;
                                    case 1100000006:
                                        ReportDataSetcell.脂肪细胞S = single.BloodResult;
                                        ReportDataSetcell.脂肪细胞X = single.MarrowResult;
                                        ReportDataSetcell.脂肪细胞P = single.Mean;
                                        ReportDataSetcell.脂肪细胞F = single.StandardDev;
                                        break;
                                    case 1100000008:
                                        ReportDataSetcell.肿瘤细胞S = single.BloodResult;
                                        ReportDataSetcell.肿瘤细胞X = single.MarrowResult;
                                        ReportDataSetcell.肿瘤细胞P = single.Mean;
                                        ReportDataSetcell.肿瘤细胞F = single.StandardDev;
                                        break;
                                    case 1100000009:
                                        ReportDataSetcell.分裂细胞S = single.BloodResult;
                                        ReportDataSetcell.分裂细胞X = single.MarrowResult;
                                        ReportDataSetcell.分裂细胞P = single.Mean;
                                        ReportDataSetcell.分裂细胞F = single.StandardDev;
                                        break;
                                    case 1100000010:
                                        ReportDataSetcell.退化细胞S = single.BloodResult;
                                        ReportDataSetcell.退化细胞X = single.MarrowResult;
                                        ReportDataSetcell.退化细胞P = single.Mean;
                                        ReportDataSetcell.退化细胞F = single.StandardDev;
                                        break;
                                    case 1100000011://骨髓有核细胞计数
                                        // The nucleated cell total takes MarrowResult directly,
                                        // with no fallback to BloodResult.
                                        ReportDataSetcell.骨髓有核细胞总数 = single.MarrowResult;
                                        ReportDataSetcell.骨髓有核细胞总数P = single.Mean;
                                        break;
                                    case 1100000012://血片白细胞数（/0.5μl）
                                        ReportDataSetcell.血片白细胞数 = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        ReportDataSetcell.血片白细胞数P = single.Mean;
                                        break;
                                    case 1100000013://骨髓片有核细胞数（/1000无核红细胞）
                                        ReportDataSetcell.骨髓片有核细胞数 = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        ReportDataSetcell.骨髓片有核细胞数P = single.Mean;
                                        break;
                                    case 1100000014://粒系总数
                                        ReportDataSetcell.粒系总数 = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        ReportDataSetcell.粒系总数P = single.Mean;
                                        break;
                                    case 1100000015://红系总数
                                        ReportDataSetcell.红系总数 = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        ReportDataSetcell.红系总数P = single.Mean;
                                        break;
                                    case 1100000016://血片有核细胞（/0.5μl）
                                        // The smear nucleated cell value takes BloodResult only,
                                        // with no fallback to MarrowResult.
                                        ReportDataSetcell.血片有核细胞 = single.BloodResult;
                                        break;
                                    //化学染色
                                    case 1000000702:
                                        // Chemical stain values use the same fallback rule:
                                        // BloodResult unless it is empty, then MarrowResult.
                                        ReportDataSetchemical.NAP积分值 = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        break;
                                    case 1000000703:
                                        ReportDataSetchemical.NAP阳性率 = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        break;
                                    case 1000000704:
                                        ReportDataSetchemical.POX反应 = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        break;
                                    case 1000000705:
                                        ReportDataSetchemical.PAS反应 = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        break;
                                    case 1000000706:
                                        ReportDataSetchemical.细胞内铁 = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        break;
                                    case 1000000707:
                                        ReportDataSetchemical.细胞外铁 = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        break;
                                    case 1000000708:
                                        ReportDataSetchemical.NAE反应 = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        break;
                                    case 1000000709:
                                        ReportDataSetchemical._NAE_NaF反应 = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        break;
                                    case 1100000020:
                                        ReportDataSetchemical.NAP阳性指数 = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        break;
                                    case 1100000021:
                                        ReportDataSetchemical.POX阳性率 = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        break;
                                    case 1100000022:
                                        ReportDataSetchemical.POX阳性指数 = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        break;
                                    case 1100000023:
                                        ReportDataSetchemical.PAS阳性率 = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        break;
                                    case 1100000024:
                                        ReportDataSetchemical.PAS阳性指数 = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        break;
                                    //单核细胞
                                    case 1000000688:
                                        // Monocyte, megakaryocyte, plasma cell, lymphocyte,
                                        // granulocyte and erythroid cells below use the usual
                                        // X/S/P/F mapping from blood, marrow, mean and standard
                                        // deviation.
                                        ReportDataSetmonocyte.原始单核细胞X = single.BloodResult;
                                        ReportDataSetmonocyte.原始单核细胞S = single.MarrowResult;
                                        ReportDataSetmonocyte.原始单核细胞P = single.Mean;
                                        ReportDataSetmonocyte.原始单核细胞F = single.StandardDev;
                                        break;
                                    case 1000000689:
                                        ReportDataSetmonocyte.幼稚单核细胞X = single.BloodResult;
                                        ReportDataSetmonocyte.幼稚单核细胞S = single.MarrowResult;
                                        ReportDataSetmonocyte.幼稚单核细胞P = single.Mean;
                                        ReportDataSetmonocyte.幼稚单核细胞F = single.StandardDev;
                                        break;
                                    case 1000000690:
                                        ReportDataSetmonocyte.成熟单核细胞X = single.BloodResult;
                                        ReportDataSetmonocyte.成熟单核细胞S = single.MarrowResult;
                                        ReportDataSetmonocyte.成熟单核细胞P = single.Mean;
                                        ReportDataSetmonocyte.成熟单核细胞F = single.StandardDev;
                                        break;
                                    //巨核细胞
                                    case 1000000697:
                                        ReportDataSetmegakaryocytic.原始巨核细胞X = single.BloodResult;
                                        ReportDataSetmegakaryocytic.原始巨核细胞S = single.MarrowResult;
                                        ReportDataSetmegakaryocytic.原始巨核细胞P = single.Mean;
                                        ReportDataSetmegakaryocytic.原始巨核细胞F = single.StandardDev;
                                        break;
                                    case 1000000698:
                                        ReportDataSetmegakaryocytic.幼稚巨核细胞X = single.BloodResult;
                                        ReportDataSetmegakaryocytic.幼稚巨核细胞S = single.MarrowResult;
                                        ReportDataSetmegakaryocytic.幼稚巨核细胞P = single.Mean;
                                        ReportDataSetmegakaryocytic.幼稚巨核细胞F = single.StandardDev;
                                        break;
                                    case 1000000699:
                                        ReportDataSetmegakaryocytic.颗粒型巨核细胞X = single.BloodResult;
                                        ReportDataSetmegakaryocytic.颗粒型巨核细胞S = single.MarrowResult;
                                        ReportDataSetmegakaryocytic.颗粒型巨核细胞P = single.Mean;
                                        ReportDataSetmegakaryocytic.颗粒型巨核细胞F = single.StandardDev;
                                        break;
                                    case 1000000700:
                                        ReportDataSetmegakaryocytic.产板型巨核细胞X = single.BloodResult;
                                        ReportDataSetmegakaryocytic.产板型巨核细胞S = single.MarrowResult;
                                        ReportDataSetmegakaryocytic.产板型巨核细胞P = single.Mean;
                                        ReportDataSetmegakaryocytic.产板型巨核细胞F = single.StandardDev;
                                        break;
                                    case 1000000701:
                                        ReportDataSetmegakaryocytic.裸核型巨核细胞X = single.BloodResult;
                                        ReportDataSetmegakaryocytic.裸核型巨核细胞S = single.MarrowResult;
                                        ReportDataSetmegakaryocytic.裸核型巨核细胞P = single.Mean;
                                        ReportDataSetmegakaryocytic.裸核型巨核细胞F = single.StandardDev;
                                        break;
                                    case 1100000017:
                                        // These three megakaryocyte counts are single values with
                                        // the BloodResult-else-MarrowResult rule.
                                        ReportDataSetmegakaryocytic.成熟有血小板巨核细胞 = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        break;
                                    case 1100000018:
                                        ReportDataSetmegakaryocytic.成熟无血小板巨核细胞 = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        break;
                                    case 1100000019:
                                        ReportDataSetmegakaryocytic.巨核细胞全片数 = single.BloodResult.Equals("") ? single.MarrowResult : single.BloodResult;
                                        break;
                                    //浆细胞
                                    case 1000000691:
                                        ReportDataSetplasma_cell.原始浆细胞X = single.BloodResult;
                                        ReportDataSetplasma_cell.原始浆细胞S = single.MarrowResult;
                                        ReportDataSetplasma_cell.原始浆细胞P = single.Mean;
                                        ReportDataSetplasma_cell.原始浆细胞F = single.StandardDev;
                                        break;
                                    case 1000000692:
                                        ReportDataSetplasma_cell.幼稚浆细胞X = single.BloodResult;
                                        ReportDataSetplasma_cell.幼稚浆细胞S = single.MarrowResult;
                                        ReportDataSetplasma_cell.幼稚浆细胞P = single.Mean;
                                        ReportDataSetplasma_cell.幼稚浆细胞F = single.StandardDev;
                                        break;
                                    case 1000000693:
                                        ReportDataSetplasma_cell.成熟浆细胞X = single.BloodResult;
                                        ReportDataSetplasma_cell.成熟浆细胞S = single.MarrowResult;
                                        ReportDataSetplasma_cell.成熟浆细胞P = single.Mean;
                                        ReportDataSetplasma_cell.成熟浆细胞F = single.StandardDev;
                                        break;
                                    //淋巴细胞
                                    case 1000000684:
                                        ReportDataSet_lymphocyte.原始淋巴细胞X = single.BloodResult;
                                        ReportDataSet_lymphocyte.原始淋巴细胞S = single.MarrowResult;
                                        ReportDataSet_lymphocyte.原始淋巴细胞P = single.Mean;
                                        ReportDataSet_lymphocyte.原始淋巴细胞F = single.StandardDev;
                                        break;
                                    case 1000000685:
                                        ReportDataSet_lymphocyte.幼稚淋巴细胞X = single.BloodResult;
                                        ReportDataSet_lymphocyte.幼稚淋巴细胞S = single.MarrowResult;
                                        ReportDataSet_lymphocyte.幼稚淋巴细胞P = single.Mean;
                                        ReportDataSet_lymphocyte.幼稚淋巴细胞F = single.StandardDev;
                                        break;
                                    case 1000000686:
                                        ReportDataSet_lymphocyte.成熟淋巴细胞X = single.BloodResult;
                                        ReportDataSet_lymphocyte.成熟淋巴细胞S = single.MarrowResult;
                                        ReportDataSet_lymphocyte.成熟淋巴细胞P = single.Mean;
                                        ReportDataSet_lymphocyte.成熟淋巴细胞F = single.StandardDev;
                                        break;
                                    case 1000000687:
                                        ReportDataSet_lymphocyte.异形淋巴细胞X = single.BloodResult;
                                        ReportDataSet_lymphocyte.异形淋巴细胞S = single.MarrowResult;
                                        ReportDataSet_lymphocyte.异形淋巴细胞P = single.Mean;
                                        ReportDataSet_lymphocyte.异形淋巴细胞F = single.StandardDev;
                                        break;
                                    //粒细胞系统
                                    case 1000000661://原始粒细胞
                                        ReportDataSetgranule.原始粒细胞X = single.BloodResult;
                                        ReportDataSetgranule.原始粒细胞S = single.MarrowResult;
                                        ReportDataSetgranule.原始粒细胞P = single.Mean;
                                        ReportDataSetgranule.原始粒细胞F = single.StandardDev;
                                        break;
                                    case 1000000662://早幼粒细胞
                                        ReportDataSetgranule.早幼粒细胞X = single.BloodResult;
                                        ReportDataSetgranule.早幼粒细胞S = single.MarrowResult;
                                        ReportDataSetgranule.早幼粒细胞P = single.Mean;
                                        ReportDataSetgranule.早幼粒细胞F = single.StandardDev;
                                        break;
                                    case 1000000663://中性中幼粒细胞
                                        ReportDataSetgranule.中性中幼粒细胞X = single.BloodResult;
                                        ReportDataSetgranule.中性中幼粒细胞S = single.MarrowResult;
                                        ReportDataSetgranule.中性中幼粒细胞P = single.Mean;
                                        ReportDataSetgranule.中性中幼粒细胞F = single.StandardDev;
                                        break;
                                    case 1000000664://中性晚幼粒细胞
                                        ReportDataSetgranule.中性晚幼粒细胞X = single.BloodResult;
                                        ReportDataSetgranule.中性晚幼粒细胞S = single.MarrowResult;
                                        ReportDataSetgranule.中性晚幼粒细胞P = single.Mean;
                                        ReportDataSetgranule.中性晚幼粒细胞F = single.StandardDev;
                                        break;
                                    case 1000000665://中性杆状核粒细胞
                                        ReportDataSetgranule.中性杆状核粒细胞X = single.BloodResult;
                                        ReportDataSetgranule.中性杆状核粒细胞S = single.MarrowResult;
                                        ReportDataSetgranule.中性杆状核粒细胞P = single.Mean;
                                        ReportDataSetgranule.中性杆状核粒细胞F = single.StandardDev;
                                        break;
                                    case 1000000671://中性分叶核粒细胞
                                        ReportDataSetgranule.中性分叶核粒细胞X = single.BloodResult;
                                        ReportDataSetgranule.中性分叶核粒细胞S = single.MarrowResult;
                                        ReportDataSetgranule.中性分叶核粒细胞P = single.Mean;
                                        ReportDataSetgranule.中性分叶核粒细胞F = single.StandardDev;
                                        break;
                                    case 1000000667://嗜酸晚幼粒细胞
                                        ReportDataSetgranule.嗜酸晚幼粒细胞X = single.BloodResult;
                                        ReportDataSetgranule.嗜酸晚幼粒细胞S = single.MarrowResult;
                                        ReportDataSetgranule.嗜酸晚幼粒细胞P = single.Mean;
                                        ReportDataSetgranule.嗜酸晚幼粒细胞F = single.StandardDev;
                                        break;
                                    case 1000000668://嗜酸中幼粒细胞
                                        ReportDataSetgranule.嗜酸中幼粒细胞X = single.BloodResult;
                                        ReportDataSetgranule.嗜酸中幼粒细胞S = single.MarrowResult;
                                        ReportDataSetgranule.嗜酸中幼粒细胞P = single.Mean;
                                        ReportDataSetgranule.嗜酸中幼粒细胞F = single.StandardDev;
                                        break;
                                    case 1000000669://嗜酸杆状核粒细胞
                                        ReportDataSetgranule.嗜酸杆状核粒细胞X = single.BloodResult;
                                        ReportDataSetgranule.嗜酸杆状核粒细胞S = single.MarrowResult;
                                        ReportDataSetgranule.嗜酸杆状核粒细胞P = single.Mean;
                                        ReportDataSetgranule.嗜酸杆状核粒细胞F = single.StandardDev;
                                        break;
                                    case 1000000670://嗜酸分叶核粒细胞
                                        ReportDataSetgranule.嗜酸分叶核粒细胞X = single.BloodResult;
                                        ReportDataSetgranule.嗜酸分叶核粒细胞S = single.MarrowResult;
                                        ReportDataSetgranule.嗜酸分叶核粒细胞P = single.Mean;
                                        ReportDataSetgranule.嗜酸分叶核粒细胞F = single.StandardDev;
                                        break;
                                    case 1000000672://嗜碱分叶核粒细胞
                                        ReportDataSetgranule.嗜碱分叶核粒细胞X = single.BloodResult;
                                        ReportDataSetgranule.嗜碱分叶核粒细胞S = single.MarrowResult;
                                        ReportDataSetgranule.嗜碱分叶核粒细胞P = single.Mean;
                                        ReportDataSetgranule.嗜碱分叶核粒细胞F = single.StandardDev;
                                        break;
                                    case 1000000673://嗜碱杆状核粒细胞
                                        ReportDataSetgranule.嗜碱杆状核粒细胞X = single.BloodResult;
                                        ReportDataSetgranule.嗜碱杆状核粒细胞S = single.MarrowResult;
                                        ReportDataSetgranule.嗜碱杆状核粒细胞P = single.Mean;
                                        ReportDataSetgranule.嗜碱杆状核粒细胞F = single.StandardDev;
                                        break;
                                    case 1000000674://嗜碱中幼粒细胞
                                        ReportDataSetgranule.嗜碱中幼粒细胞X = single.BloodResult;
                                        ReportDataSetgranule.嗜碱中幼粒细胞S = single.MarrowResult;
                                        ReportDataSetgranule.嗜碱中幼粒细胞P = single.Mean;
                                        ReportDataSetgranule.嗜碱中幼粒细胞F = single.StandardDev;
                                        break;
                                    case 1000000675://嗜碱晚幼粒细胞
                                        ReportDataSetgranule.嗜碱晚幼粒细胞X = single.BloodResult;
                                        ReportDataSetgranule.嗜碱晚幼粒细胞S = single.MarrowResult;
                                        ReportDataSetgranule.嗜碱晚幼粒细胞P = single.Mean;
                                        ReportDataSetgranule.嗜碱晚幼粒细胞F = single.StandardDev;
                                        break;
                                    //红细胞系统
                                    case 1000000676://原始红细胞
                                        ReportDataSeterythroid.原始红细胞X = single.BloodResult;
                                        ReportDataSeterythroid.原始红细胞S = single.MarrowResult;
                                        ReportDataSeterythroid.原始红细胞P = single.Mean;
                                        ReportDataSeterythroid.原始红细胞F = single.StandardDev;
                                        break;
                                    case 1000000677://早幼红细胞
                                        ReportDataSeterythroid.早幼红细胞X = single.BloodResult;
                                        ReportDataSeterythroid.早幼红细胞S = single.MarrowResult;
                                        ReportDataSeterythroid.早幼红细胞P = single.Mean;
                                        ReportDataSeterythroid.早幼红细胞F = single.StandardDev;
                                        break;
                                    case 1000000678://中幼红细胞
                                        ReportDataSeterythroid.中幼红细胞X = single.BloodResult;
                                        ReportDataSeterythroid.中幼红细胞S = single.MarrowResult;
                                        ReportDataSeterythroid.中幼红细胞P = single.Mean;
                                        ReportDataSeterythroid.中幼红细胞F = single.StandardDev;
                                        break;
                                    case 1000000679://晚幼红细胞
                                        ReportDataSeterythroid.晚幼红细胞X = single.BloodResult;
                                        ReportDataSeterythroid.晚幼红细胞S = single.MarrowResult;
                                        ReportDataSeterythroid.晚幼红细胞P = single.Mean;
                                        ReportDataSeterythroid.晚幼红细胞F = single.StandardDev;
                                        break;
                                    case 1000000680://巨早幼
                                        ReportDataSeterythroid.巨早幼红细胞X = single.BloodResult;
                                        ReportDataSeterythroid.巨早幼红细胞S = single.MarrowResult;
                                        ReportDataSeterythroid.巨早幼红细胞P = single.Mean;
                                        ReportDataSeterythroid.巨早幼红细胞F = single.StandardDev;
                                        break;
                                    case 1000000681://巨中幼
                                        ReportDataSeterythroid.巨中幼红细胞X = single.BloodResult;
                                        ReportDataSeterythroid.巨中幼红细胞S = single.MarrowResult;
                                        ReportDataSeterythroid.巨中幼红细胞P = single.Mean;
                                        ReportDataSeterythroid.巨中幼红细胞F = single.StandardDev;
                                        break;
                                    case 1000000682://巨晚幼
                                        ReportDataSeterythroid.巨晚幼红细胞X = single.BloodResult;
                                        ReportDataSeterythroid.巨晚幼红细胞S = single.MarrowResult;
                                        ReportDataSeterythroid.巨晚幼红细胞P = single.Mean;
                                        ReportDataSeterythroid.巨晚幼红细胞F = single.StandardDev;
                                        break;


                                }
                            }
                            // The filled rows are added only after the loop, so each marrow table
                            // receives exactly one row per patient row.
                            ReportDataSet.其他细胞.Add其他细胞Row(ReportDataSetcell);
                            ReportDataSet.化学染色.Add化学染色Row(ReportDataSetchemical);
                            ReportDataSet.单核细胞.Add单核细胞Row(ReportDataSetmonocyte);
                            ReportDataSet.巨核细胞.Add巨核细胞Row(ReportDataSetmegakaryocytic);
                            ReportDataSet.浆细胞.Add浆细胞Row(ReportDataSetplasma_cell);
                            ReportDataSet.淋巴细胞.Add淋巴细胞Row(ReportDataSet_lymphocyte);
                            ReportDataSet.粒细胞系统.Add粒细胞系统Row(ReportDataSetgranule);
                            ReportDataSet.红细胞系统.Add红细胞系统Row(ReportDataSeterythroid);


                        }

                     

                        // Layouts[0] of "1" lays results out as paired left/right rows. Any other
                        // value lists all results in one column.
                        if (Layouts[0].Equals("1"))
                        {
                            IList<ReportResult> SplitLeft = null;
                            IList<ReportResult> SplitRight = null;
                            // Mode "2" keeps the stored Left and Right columns unchanged.
                            if (Layouts[3].Equals("2"))
                            {
                                SplitLeft = Left;
                                SplitRight = Right;
                            }

                            else if (Layouts[3].Equals("0"))
                            {
                                // Mode "0" joins Left then Right and deals the items out
                                // alternately. For example, Left [a,b,c] and Right [d,e] give left
                                // a,c,e and right b,d. CountLeft holds Right.Count and CountRight
                                // holds Left.Count, names as they stand.
                                SplitLeft = new List<ReportResult>();
                                SplitRight = new List<ReportResult>();
                                int CountLeft = Right.Count;
                                int CountRight = Left.Count;
                                int CountAll = CountLeft + CountRight;
                                for (int i1 = 0; i1 < CountAll; i1++)
                                {
                                    ReportResult ReportResult = new ReportResult();
                                    if (i1 < CountRight)
                                    {
                                        ReportResult = Left[i1];
                                    }
                                    else
                                    {
                                        ReportResult = Right[i1 - CountRight];
                                    }
                                    if ((i1 % 2).Equals(0))
                                    {
                                        SplitLeft.Add(ReportResult);
                                    }
                                    else
                                    {
                                        SplitRight.Add(ReportResult);
                                    }
                                }
                            }
                            else
                            {
                                // Any other mode puts the first Split items on the left and the
                                // rest on the right. For example, Split 3 over a,b,c,d,e gives
                                // left a,b,c and right d,e. A Split at or above the total puts
                                // everything left, and 0 or less puts everything right. A
                                // non-integer Layouts[4] makes int.Parse throw.
                                int Split = int.Parse(Layouts[4]);
                                SplitLeft = new List<ReportResult>();
                                SplitRight = new List<ReportResult>();
                                int CountLeft = Right.Count;
                                int CountRight = Left.Count;
                                int CountAll = CountLeft + CountRight;
                                for (int i1 = 0; i1 < CountAll; i1++)
                                {
                                    ReportResult ReportResult = new ReportResult();
                                    if (i1 < CountRight)
                                    {
                                        ReportResult = Left[i1];
                                    }
                                    else
                                    {
                                        ReportResult = Right[i1 - CountRight];
                                    }
                                    if (i1 < Split)
                                    {
                                        SplitLeft.Add(ReportResult);
                                    }
                                    else
                                    {
                                        SplitRight.Add(ReportResult);
                                    }

                                }
                            }

                            // One row is written per position up to the longer side. Left
                            // numbering starts at 1 and right numbering continues after the last
                            // left item. For example, 3 left and 2 right number the left 1 to 3
                            // and the right 4 to 5.
                            int RightCount = SplitRight.Count;
                            int LeftCount = SplitLeft.Count;
                            int LeftRightCount = LeftCount + 1;
                            int LeftIndex = 1;
                            int ItemCount = RightCount;
                            if (LeftCount > RightCount)
                            {
                                ItemCount = LeftCount;
                            }
                            for (int j = 0; j < ItemCount; j++)
                            {
                                ReportResult tempLeft = null;

                                if (j < LeftCount)
                                {
                                    tempLeft = SplitLeft[j];
                                }
                                ReportResult tempRight = null;

                                if (j < RightCount)
                                {
                                    tempRight = SplitRight[j];
                                }

                                // Both sides present fill one row with both halves. Only left
                                // fills the right columns with null and uses 9999 as the right
                                // group order. Only right does the mirror image. Knowledge text
                                // comes from the map built earlier, or "" when an item has none.
                                if (tempLeft != null && tempRight != null)
                                {
                                    ReportDataSet.报告结果.Add报告结果Row((LeftIndex++).ToString(), tempLeft.ItemEname, tempLeft.ItemName
                                        , tempLeft.Result, Data.Common.BasCommon.ToBoundJson(JsonConvert.DeserializeObject<List<MachineScopeBound>>(tempLeft.Bound)),
                                        tempLeft.ItemUnit, tempLeft.Id.ToString(), (LeftRightCount++).ToString(), tempRight.ItemEname, tempRight.ItemName, tempRight.Result,
                                        Data.Common.BasCommon.ToBoundJson(JsonConvert.DeserializeObject<List<MachineScopeBound>>(tempRight.Bound)),
                                        tempRight.ItemUnit,
                                        Data.Common.BasCommon.ToResultStateStr(tempLeft.ResultDes),
                                        Data.Common.BasCommon.ToResultStateStr(tempRight.ResultDes),
                                        tempLeft.MethodName, tempRight.MethodName,
                                        tempLeft.ItemDes, tempRight.ItemDes,
                                        tempLeft.Remarks, tempRight.Remarks,
                                        tempLeft.GroupName, tempRight.GroupName,
                                        tempLeft.GroupOrder, tempRight.GroupOrder, tempLeft.ScoreComments, tempRight.ScoreComments,
                                        Data.Common.BasCommon.GetScopeDescription(JsonConvert.DeserializeObject<List<MachineScopeBound>>(tempLeft.Bound), (int)tempLeft.ResultStatus),
                                        Data.Common.BasCommon.GetScopeDescription(JsonConvert.DeserializeObject<List<MachineScopeBound>>(tempRight.Bound), (int)tempRight.ResultStatus),
                                        DicKnowledge.ContainsKey(tempLeft.ItemId) ? DicKnowledge[tempLeft.ItemId] : "",
                                        DicKnowledge.ContainsKey(tempRight.ItemId) ? DicKnowledge[tempRight.ItemId] : "");
                                }
                                else if (tempLeft != null)
                                {
                                    // The bounds JSON is parsed once here and reused for both the
                                    // bound text and the scope description. Invalid JSON throws
                                    // and is not caught.
                                    var TemplateBound = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MachineScopeBound>>(tempLeft.Bound);
                                    ReportDataSet.报告结果.Add报告结果Row((LeftIndex++).ToString(), tempLeft.ItemEname, tempLeft.ItemName
                                        , tempLeft.Result, Data.Common.BasCommon.ToBoundJson(TemplateBound), tempLeft.ItemUnit, tempLeft.Id.ToString(),
                                         null, null, null, null, null, null,
                                        Data.Common.BasCommon.ToResultStateStr(tempLeft.ResultDes), null, tempLeft.MethodName, null, tempLeft.ItemDes, null, tempLeft.Remarks, null,
                                        tempLeft.GroupName, null, tempLeft.GroupOrder, 9999, tempLeft.ScoreComments, null, Data.Common.BasCommon.GetScopeDescription(TemplateBound, (int)tempLeft.ResultStatus), null,
                                         DicKnowledge.ContainsKey(tempLeft.ItemId) ? DicKnowledge[tempLeft.ItemId] : "",

                                         null);
                                }
                                else
                                {
                                    var TemplateBound = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MachineScopeBound>>(tempRight.Bound);
                                    ReportDataSet.报告结果.Add报告结果Row(null, null, null,
                                        null, null, null, tempRight.Id.ToString()
                                        , (LeftRightCount++).ToString(), tempRight.ItemEname, tempRight.ItemName,
                                        tempRight.Result, Data.Common.BasCommon.ToBoundJson(TemplateBound),
                                        tempRight.ItemUnit, null,
                                        Data.Common.BasCommon.ToResultStateStr(tempRight.ResultDes),
                                          null, tempRight.MethodName,
                                        null, tempRight.ItemDes,
                                        null, tempRight.Remarks,
                                        null, tempRight.GroupName,
                                        9999, tempRight.GroupOrder, null, tempRight.ScoreComments, null,
                                        Data.Common.BasCommon.GetScopeDescription(TemplateBound, (int)tempRight.ResultStatus), null,
                                        DicKnowledge.ContainsKey(tempRight.ItemId) ? DicKnowledge[tempRight.ItemId] : "");
                                }

                            }


                        }
                        else  //直接合并左右两边数据，不分组
                        {
                            // Union drops entries that compare equal under ReportResult's equality
                            // and keeps first-seen order, Left before Right. Rows are numbered
                            // from 1 in that order.
                            IList<ReportResult> TemplateLeftRight = Left.Union(Right).ToList();

                            for (int k = 0; k < TemplateLeftRight.Count; k++)
                            {
                                ReportResult temp = TemplateLeftRight[k];
                                var TemplateBound = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MachineScopeBound>>(temp.Bound);
                                ReportDataSet.报告结果.Add报告结果Row((k + 1).ToString(), temp.ItemEname, temp.ItemName
                                    , temp.Result, Data.Common.BasCommon.ToBoundJson(JsonConvert.DeserializeObject<List<MachineScopeBound>>(temp.Bound)),
                                    temp.ItemUnit, temp.Id.ToString(),
                                    null, null, null, null, null, null,
                                    Data.Common.BasCommon.ToResultStateStr(temp.ResultDes), null, temp.MethodName, null,
                                    temp.ItemDes, null, temp.Remarks, null, temp.GroupName, null, temp.GroupOrder, 9999,
                                    temp.ScoreComments, null, Data.Common.BasCommon.GetScopeDescription(TemplateBound,
                                     (int)temp.ResultStatus), null,
                                     DicKnowledge.ContainsKey(temp.ItemId) ? DicKnowledge[temp.ItemId] : "",
                                    null);
                            }
                        }

                        //相关结果存打印显示
                        IList<GetResultByItemPatientId> GetResult = new List<GetResultByItemPatientId>();
                        // The report's own day comes from the first six digits of the patient id.
                        // That whole day (00:00 to 23:59) is the window given to GetItemInfo.
                        DateTime BeginTime = DateTime.Parse("20" + Patient.Id.ToString().Substring(0, 2) + "-" + Patient.Id.ToString().Substring(2, 2) + "-" + Patient.Id.ToString().Substring(4, 2) + " 00:00");
                        string ItemInfo = GetItemInfo(Patient.MachineId, BeginTime.ToString("yyyy-MM-dd 00:00"), BeginTime.ToString("yyyy-MM-dd 23:59"), Patient.Id, out GetResult);
                        // One summary row holds the packed related-results string, and the
                        // individual related results follow as rows numbered from 1.
                        ReportDataSet.报告相关结果.Add报告相关结果Row(Patient.Id.ToString(), ItemInfo);
                        int OrderIndex = 1;
                        foreach (var single in GetResult)
                        {
                            ReportDataSet.报告相关结果1.Add报告相关结果1Row(OrderIndex.ToString(), single.ItemEName, single.ItemName, single.Result, single.Bound, single.Unit, single.Describe, single.MethodName, single.Description, single.Remarks, single.GroupName, Patient.Id.ToString());
                            OrderIndex++;
                        }

                        //如果判断是HPV60测定（高危型）和HPV61测定（高危型）要判断里面的结果，过滤数据赋值给打印界面
                        if (!Patient.GroupNameAll.ToUpper().IndexOf("HPV").Equals(-1))//暂时处理是否是HPV60测定
                        {
                            // HPV rows are built only when GroupNameAll contains "HPV" in any
                            // letter case. The " " initial values are overwritten by Hpv's out
                            // parameters, which yield 18 marks for the 高 table and 10 for the 低
                            // table.
                            string _16P = " ";
                            string _18P = " ";
                            string _26P = " ";
                            string _31P = " ";
                            string _33P = " ";
                            string _35P = " ";
                            string _39P = " ";
                            string _45P = " ";
                            string _51P = " ";
                            string _52P = " ";
                            string _53P = " ";
                            string _56P = " ";
                            string _58P = " ";
                            string _59P = " ";
                            string _66P = " ";
                            string _68P = " ";
                            string _73P = " ";
                            string _82P = " ";
                            string _6P = " ";
                            string _11P = " ";
                            string _40P = " ";
                            string _42P = " ";
                            string _43P = " ";
                            string _44P = " ";
                            string _54P = " ";
                            string _61P = " ";
                            string _81P = " ";
                            string _83P = " ";
                            Hpv(Left, Right,
                                  out _16P, out _18P, out _26P, out _31P, out _33P, out _35P,
                                  out _39P, out _45P, out _51P, out _52P, out _53P, out _56P,
                                  out _58P, out _59P, out _66P, out _68P, out _73P, out _82P,
                                  out _6P, out _11P, out _40P, out _42P, out _43P, out _44P,
                                  out _54P, out _61P, out _81P, out _83P);
                            ReportDataSet._HPV_高.Add_HPV_高Row(_16P, _18P, _26P, _31P, _33P, _35P,
                                 _39P, _45P, _51P, _52P, _53P, _56P, _58P, _59P, _66P, _68P, _73P, _82P);
                            ReportDataSet._HPV_低.Add_HPV_低Row(_6P, _11P, _40P, _42P, _43P, _44P, _54P, _61P, _81P, _83P);
                        }
                        // ReportImageCount holds up to ten image slots, and ImageCount is the next
                        // free slot. DepDom becomes 1 when a score chart or image results exist
                        // and is written into the other-info row.
                        ReportImageCount ReportImageCount = new ReportImageCount();
                        int DepDom = 0;
                        int DepImage = 0;
                        int ImageCount = 0;
                        //生化系统
                        if (!TotalScore.Equals(new decimal(-9999)))
                        {
                            // The score chart is drawn only when a score exists and GroupIdAll
                            // parses as a single long. A comma-separated group list fails TryParse
                            // and gets no chart.
                            long GroupId = -1;
                            if (long.TryParse(Patient.GroupIdAll, out GroupId))
                            {
                                DepDom = 1;
                                //找雷达图
                                var MachineGroupScore = new MachineGroupScoreDAO().SearchSingleMachineGroupScore(GroupId);
                                // Without a group score setting, the score is clamped to 0..200
                                // and drawn on the MarkBack.png background with an axis from 0 to
                                // 200 in steps of 20. For example, 215 is drawn at 200 and -5 at
                                // 0.
                                if (MachineGroupScore == null)
                                {
                                    if (TotalScore > 200)
                                    {
                                        TotalScore = 200;
                                    }
                                    if (TotalScore < 0)
                                    {
                                        TotalScore = 0;
                                    }
                                    System.IO.Stream GetStreamFile = null;
                                    ChartUtil.GetImageStream("MarkBack.png", ref GetStreamFile);
                                    ZSJCanvas zSJCanvas = new ZSJCanvas(new int[] { 0, 20, 40, 60, 80, 100, 120, 140, 160, 180, 200 }, (float)TotalScore, GetStreamFile);
                                    zSJCanvas.genImage();
                                    byte[] converter = zSJCanvas.saveToBytes();
                                    zSJCanvas.destroy();
                                    // The chart occupies slot 0, and ImageCount moves to 1 so
                                    // image results start in the next slot.
                                    ReportImageCount.Image0 = converter;
                                    DepImage = 1;
                                    ImageCount++;
                                }
                                else
                                {
                                    // With a group score setting, the score is clamped to 0..Total
                                    // and the background file name carries Total; for example,
                                    // Total 100 uses "MarkBack100.png". The axis runs from 40 to
                                    // 100 and values below 40 are drawn at 40.
                                    int Total = MachineGroupScore.Total;
                                    if (TotalScore > Total)
                                    {
                                        TotalScore = Total;
                                    }
                                    if (TotalScore < 0)
                                    {
                                        TotalScore = 0;
                                    }
                                    System.IO.Stream GetStreamFile = null;
                                    ChartUtil.GetImageStream("MarkBack" + Total.ToString() + ".png", ref GetStreamFile);
                                    ZSJCanvas zSJCanvas = new ZSJCanvas(new int[] { 40, 50, 60, 70, 80, 90, 100 }, (float)(TotalScore < 40 ? 40 : TotalScore), GetStreamFile);
                                    zSJCanvas.genImage();
                                    byte[] converter = zSJCanvas.saveToBytes();
                                    zSJCanvas.destroy();
                                    ReportImageCount.Image0 = converter;
                                    DepImage = 1;
                                    ImageCount++;
                                }

                            }


                        }
                        // Delete is true when an image-text log exists. In that case image results
                        // are not compressed, and each one's size is recorded for CreatePDF.
                        bool Delete = false;
                        IList<CrystalReportPrint.ImageSizeData> ImageSize = new List<CrystalReportPrint.ImageSizeData>();
                        IDictionary<int, IList<CrystalReportPrint.ImageSizeData>> ImageSizeClassification = new Dictionary<int, IList<CrystalReportPrint.ImageSizeData>>();
                        if (ReportImageTextLog != null)
                        {
                            Delete = true;
                        }
                        //图像结果
                        var ReportImageResult = ReportBarcodeDAO.ReportImageResult(Patient.Id, ReportBarcodeLog, 1);
                        if (ReportImageResult.Count > 0)
                        {
                            DepDom = 1;
                            for (int img = 0; img < ReportImageResult.Count; img++)
                            {
                                //判断图像结果是点阵图，多张的情况
                                var ImageResult = ReportImageResult[img];
                                // The first 22 characters are dropped and the remainder is
                                // trimmed, cleared of "%" and ",", and has spaces turned into "+".
                                // It is then padded with "=" to a multiple of 4 before Base64
                                // decoding. For example, length 10 gives remainder 2 and is padded
                                // to 12 with "==". A string shorter than 22 characters makes
                                // Remove throw.
                                string Images = ImageResult.Images.Remove(0, 22);
                                string image = Images.Trim().Replace("%", "").Replace(",", "").Replace(" ", "+");
                                if (image.Length % 4 > 0)
                                    image = image.PadRight(image.Length + 4 - image.Length % 4, '=');
                                byte[] imageBytes = Convert.FromBase64String(image);
                                if (!Delete)
                                {
                                    // Without an image-text log, images over 204800 bytes are
                                    // recompressed through ImageTools.CompressedImage. When it
                                    // reports failure, the original bytes are kept.
                                    if (imageBytes.Length > 204800)
                                    {
                                        string newImage = "";
                                        bool Converter = ImageTools.CompressedImage(image, 50, -1, ref newImage);
                                        if (Converter)
                                        {
                                            image = newImage;
                                            imageBytes = Convert.FromBase64String(image);
                                        }
                                    }
                                }
                                if (Delete)
                                {
                                    float height = 0;
                                    float width = 0;
                                    ImageTools.GetImageSize(image, ref height, ref width);
                                    // The size key is "图像A" plus the slot number, for example
                                    // "图像A1" for the first image after a score chart.
                                    ImageSize.Add(new CrystalReportPrint.ImageSizeData { Height = height, Width = width, Key = "图像A" + ImageCount.ToString() });
                                }
                                // Only slots 0 to 9 exist. An eleventh image matches no case and
                                // is dropped, but ImageCount still increases, so the printed image
                                // count can exceed the images shown.
                                switch (ImageCount)
                                {
                                    case 0:
                                        {
                                            ReportImageCount.Image0 = imageBytes;
                                            break;
                                        }

                                    case 1:
                                        {
                                            ReportImageCount.Image1 = imageBytes;
                                            break;
                                        }

                                    case 2:
                                        {
                                            ReportImageCount.Image2 = imageBytes;
                                            break;
                                        }

                                    case 3:
                                        {
                                            ReportImageCount.Image3 = imageBytes;
                                            break;
                                        }

                                    case 4:
                                        {
                                            ReportImageCount.Image4 = imageBytes;
                                            break;
                                        }

                                    case 5:
                                        {
                                            ReportImageCount.Image5 = imageBytes;
                                            break;
                                        }

                                    case 6:
                                        {
                                            ReportImageCount.Image6 = imageBytes;
                                            break;
                                        }

                                    case 7:
                                        {
                                            ReportImageCount.Image7 = imageBytes;
                                            break;
                                        }

                                    case 8:
                                        {
                                            ReportImageCount.Image8 = imageBytes;
                                            break;
                                        }

                                    case 9:
                                        {
                                            ReportImageCount.Image9 = imageBytes;
                                            break;
                                        }


                                }
                                ImageCount++;
                                DepImage = 1;
                            }
                        }
                        // One image row per patient row is always written, even when every slot is
                        // null.
                        ReportDataSet.图像结果.Add图像结果Row(Patient.Id.ToString(),ReportImageCount.Image0, ReportImageCount.Image1,
                            ReportImageCount.Image2, ReportImageCount.Image3,
                            ReportImageCount.Image4, ReportImageCount.Image5,
                            ReportImageCount.Image6, ReportImageCount.Image7,
                            ReportImageCount.Image8, ReportImageCount.Image9
                            );

                       

                        string SendProvince = "";
                        string SendCity = "";
                        string SendHospital = "";
                        // Only the first applying-hospital entry supplies province, city and
                        // hospital name; an empty list leaves them blank.
                        if (!HspName.Count.Equals(0))
                        {
                            SendProvince = HspName[0].Province;
                            SendCity = HspName[0].City;
                            SendHospital = HspName[0].Name;
                        }
                        string IntermediateHospital = "";
                        // The intermediate hospital is the dealer named on the center
                        // registration, or "" when there is no registration or no dealer record.
                        if (CenterRegisterBarcode != null)
                        {
                            var DealersName = new InfoDealersDAO().SearchSingleInfoDealers(CenterRegisterBarcode.DealersId);
                            IntermediateHospital = DealersName == null ? "" : DealersName.Name;
                        }
                        // The other-info row prints the lab's name, unless a single barcode rule
                        // supplied an external name, in which case that name is used instead.
                        ReportDataSet.其他信息.Add其他信息Row(InfoHspName[0].Name, DepDom, InfoHspName[0].Province, SendProvince, SendHospital, ExternalBarcode.Equals("") ? InfoHspName[0].Name : ExternalBarcode, ImageCount.ToString(), IntermediateHospital, SendCity, Dealers);

                        // Layouts[2] optionally holds a JSON list of paper types. The smallest
                        // Size at least equal to the number of Left plus Right results is chosen
                        // and its Type is appended to the template name. For example, 25 results
                        // with sizes 20, 30 and 40 choose 30. No fitting size keeps the base
                        // template.
                        string Template = Layouts[1];
                        if (!Layouts[2].Equals(""))
                        {
                            int ItemSize = Left.Count + Right.Count;
                            var model = JsonConvert.DeserializeObject<IList<PaperType>>(Layouts[2]);
                            model = model.Where(key => key.Size >= ItemSize).OrderBy(key => key.Size).ToList();
                            if (model.Count > 0)
                            {
                                Template = Template + model[0].Type;
                            }
                        }
                        if (AnimalSample != null)
                        {
                            // Animal samples add owner contact, pet type and breed. The breed name
                            // stays "" when no breed record exists.
                            string GetPetType = new BasDictDAO().SearchBasDictByClassNoSubClassNo(1193, (int)AnimalSample.PetType);
                            string GetPetBreedType = "";
                            var DictAnimalBreed = new DictAnimalBreedDAO().SearchSingleDictAnimalBreed(AnimalSample.BreedType);
                            if (DictAnimalBreed != null)
                            {
                                GetPetBreedType = DictAnimalBreed.Name;
                            }
                            ReportDataSet.动物其他信息.Add动物其他信息Row(AnimalSample.Email, AnimalSample.Phone, GetPetType, GetPetBreedType, AnimalSample.PetOwnerName);
                        }
                        //病理信息
                        if (ReportPathology != null)
                        {
                            byte[] Doctor = null;
                            string DoctorName = ReportPathology.DiagnoseUser;
                            // The doctor's signature image is decoded directly as Base64. Any
                            // decoding error is swallowed and the row then carries no image.
                            if (ReportPathology.DiagnoseUserImg != null && ReportPathology.DiagnoseUserImg.Trim() != string.Empty)
                            {
                                try
                                {
                                    Doctor = Convert.FromBase64String(ReportPathology.DiagnoseUserImg);
                                }
                                catch
                                {
                                    Doctor = null;
                                }
                            }
                            ReportDataSet.病理信息.Add病理信息Row(Layouts[5], ReportPathology.History, ReportPathology.Sample, ReportPathology.Organization, ReportPathology.Diagnosis, ReportPathology.Analysis, ReportPathology.Reference, Patient.Id.ToString(), PathologyApplyPrint, DoctorName, Doctor);

                            // One image holder per pathology category from the dictionary. A
                            // duplicate SubClassNo would make Dictionary.Add throw.
                            IDictionary<int, ReportImageCount> PathologyDic = new Dictionary<int, ReportImageCount>();
                            foreach (var single in GetExportType)
                            {
                                PathologyDic.Add(single.SubClassNo, new ReportImageCount());
                                // Files of this category for the current report in the current
                                // scope.
                                var GetDomFilePathologyAllInfo = new DomFilePathologyDAO().GetDomFilePathologyAllInfo(new List<short>() { System.Convert.ToInt16(single.SubClassNo) }, new List<long> { Patient.Id }, ReportBarcodeLog);
                                int Item = 0;
                                foreach (var imgPathology in GetDomFilePathologyAllInfo)
                                {
                                    // Image bytes are loaded from the stored location. Files over
                                    // 204800 bytes are recompressed, and a failed compression
                                    // keeps the original bytes.
                                    byte[] img = Data.Common.ImageTools.GetPictureData(imgPathology.Location);
                                    string images = Convert.ToBase64String(img);
                                    if (img.Length > 204800)
                                    {
                                        string newImage = "";
                                        bool Converter = ImageTools.CompressedImage(images, 50, -1, ref newImage);
                                        if (Converter)
                                        {
                                            images = newImage;
                                            img = Convert.FromBase64String(newImage);
                                        }
                                    }
                                    // The file fills slot Item, up to ten slots. Its caption is
                                    // the file name without its last extension, so "a.b.jpg"
                                    // becomes "a.b" and a name with no "." is kept whole.
                                    switch (Item)
                                    {
                                        case 0:
                                            {
                                                PathologyDic[single.SubClassNo].Image0 = img;
                                                PathologyDic[single.SubClassNo].ImageName0 = imgPathology.FileName.IndexOf('.').Equals(-1) ? imgPathology.FileName : imgPathology.FileName.Substring(0, imgPathology.FileName.LastIndexOf('.'));
                                                break;
                                            }

                                        case 1:
                                            {
                                                PathologyDic[single.SubClassNo].Image1 = img;
                                                PathologyDic[single.SubClassNo].ImageName1 = imgPathology.FileName.IndexOf('.').Equals(-1) ? imgPathology.FileName : imgPathology.FileName.Substring(0, imgPathology.FileName.LastIndexOf('.'));
                                                break;
                                            }

                                        case 2:
                                            {
                                                PathologyDic[single.SubClassNo].Image2 = img;
                                                PathologyDic[single.SubClassNo].ImageName2 = imgPathology.FileName.IndexOf('.').Equals(-1) ? imgPathology.FileName : imgPathology.FileName.Substring(0, imgPathology.FileName.LastIndexOf('.'));
                                                break;
                                            }

                                        case 3:
                                            {
                                                PathologyDic[single.SubClassNo].Image3 = img;
                                                PathologyDic[single.SubClassNo].ImageName3 = imgPathology.FileName.IndexOf('.').Equals(-1) ? imgPathology.FileName : imgPathology.FileName.Substring(0, imgPathology.FileName.LastIndexOf('.'));
                                                break;
                                            }

                                        case 4:
                                            {
                                                PathologyDic[single.SubClassNo].Image4 = img;
                                                PathologyDic[single.SubClassNo].ImageName4 = imgPathology.FileName.IndexOf('.').Equals(-1) ? imgPathology.FileName : imgPathology.FileName.Substring(0, imgPathology.FileName.LastIndexOf('.'));
                                                break;
                                            }

                                        case 5:
                                            {
                                                PathologyDic[single.SubClassNo].Image5 = img;
                                                PathologyDic[single.SubClassNo].ImageName5 = imgPathology.FileName.IndexOf('.').Equals(-1) ? imgPathology.FileName : imgPathology.FileName.Substring(0, imgPathology.FileName.LastIndexOf('.'));
                                                break;
                                            }

                                        case 6:
                                            {
                                                PathologyDic[single.SubClassNo].Image6 = img;
                                                PathologyDic[single.SubClassNo].ImageName6 = imgPathology.FileName.IndexOf('.').Equals(-1) ? imgPathology.FileName : imgPathology.FileName.Substring(0, imgPathology.FileName.LastIndexOf('.'));
                                                break;
                                            }

                                        case 7:
                                            {
                                                PathologyDic[single.SubClassNo].Image7 = img;
                                                PathologyDic[single.SubClassNo].ImageName7 = imgPathology.FileName.IndexOf('.').Equals(-1) ? imgPathology.FileName : imgPathology.FileName.Substring(0, imgPathology.FileName.LastIndexOf('.'));
                                                break;
                                            }

                                        case 8:
                                            {
                                                PathologyDic[single.SubClassNo].Image8 = img;
                                                PathologyDic[single.SubClassNo].ImageName8 = imgPathology.FileName.IndexOf('.').Equals(-1) ? imgPathology.FileName : imgPathology.FileName.Substring(0, imgPathology.FileName.LastIndexOf('.'));
                                                break;
                                            }

                                        case 9:
                                            {
                                                PathologyDic[single.SubClassNo].Image9 = img;
                                                PathologyDic[single.SubClassNo].ImageName9 = imgPathology.FileName.IndexOf('.').Equals(-1) ? imgPathology.FileName : imgPathology.FileName.Substring(0, imgPathology.FileName.LastIndexOf('.'));
                                                break;
                                            }


                                    }
                                    float height = 0;
                                    float width = 0;
                                    ImageTools.GetImageSize(images, ref height, ref width);
                                    // Sizes for categories 1 and 5 are grouped per category. All
                                    // others go into the flat list shared with the image results.
                                    // Keys look like "图像2_0" for the first file of category 2.
                                    if (new List<int> { 1, 5 }.Contains(single.SubClassNo))
                                    {
                                        if (!ImageSizeClassification.ContainsKey(single.SubClassNo))
                                        {
                                            ImageSizeClassification.Add(single.SubClassNo, new List<CrystalReportPrint.ImageSizeData>());
                                        }
                                        ImageSizeClassification[single.SubClassNo].Add(new CrystalReportPrint.ImageSizeData { Height = height, Width = width, Key = "图像" + single.SubClassNo.ToString() + "_" + Item.ToString() });
                                    }
                                    else
                                    {
                                        ImageSize.Add(new CrystalReportPrint.ImageSizeData { Height = height, Width = width, Key = "图像" + single.SubClassNo.ToString() + "_" + Item.ToString() });
                                    }

                                    Item++;
                                }
                                // Count is the number of files found, which can be larger than the
                                // ten slots shown.
                                PathologyDic[single.SubClassNo].Count = GetDomFilePathologyAllInfo.Count;
                            }
                            // Only categories 1 to 5 produce rows; other dictionary entries are
                            // loaded but not printed.
                            foreach (var single in PathologyDic)
                            {
                                switch (single.Key)
                                {
                                    case 1://临床病史
                                        {
                                            ReportDataSet.临床病史.Add临床病史Row(Patient.Id.ToString(), single.Value.Image0, single.Value.Image1, single.Value.Image2, single.Value.Image3, single.Value.Image4, single.Value.Image5, single.Value.Image6, single.Value.Image7, single.Value.Image8, single.Value.Image9, single.Value.Count, single.Value.ImageName0, single.Value.ImageName1, single.Value.ImageName2, single.Value.ImageName3, single.Value.ImageName4, single.Value.ImageName5, single.Value.ImageName6, single.Value.ImageName7, single.Value.ImageName8, single.Value.ImageName9);
                                            break;
                                        }

                                    case 2://组织病例观察
                                        {
                                            ReportDataSet.组织病理学观察.Add组织病理学观察Row(Patient.Id.ToString(), single.Value.Image0, single.Value.Image1, single.Value.Image2, single.Value.Image3, single.Value.Image4, single.Value.Image5, single.Value.Image6, single.Value.Image7, single.Value.Image8, single.Value.Image9, single.Value.Count, single.Value.ImageName0, single.Value.ImageName1, single.Value.ImageName2, single.Value.ImageName3, single.Value.ImageName4, single.Value.ImageName5, single.Value.ImageName6, single.Value.ImageName7, single.Value.ImageName8, single.Value.ImageName9);
                                            break;
                                        }

                                    case 3://诊断结果
                                        {
                                            ReportDataSet.诊断结果.Add诊断结果Row(Patient.Id.ToString(), single.Value.Image0, single.Value.Image1, single.Value.Image2, single.Value.Image3, single.Value.Image4, single.Value.Image5, single.Value.Image6, single.Value.Image7, single.Value.Image8, single.Value.Image9, single.Value.Count, single.Value.ImageName0, single.Value.ImageName1, single.Value.ImageName2, single.Value.ImageName3, single.Value.ImageName4, single.Value.ImageName5, single.Value.ImageName6, single.Value.ImageName7, single.Value.ImageName8, single.Value.ImageName9);
                                            break;
                                        }
                                    case 4://分析和建议
                                        {
                                            ReportDataSet.分析和建议.Add分析和建议Row(Patient.Id.ToString(), single.Value.Image0, single.Value.Image1, single.Value.Image2, single.Value.Image3, single.Value.Image4, single.Value.Image5, single.Value.Image6, single.Value.Image7, single.Value.Image8, single.Value.Image9, single.Value.Count, single.Value.ImageName0, single.Value.ImageName1, single.Value.ImageName2, single.Value.ImageName3, single.Value.ImageName4, single.Value.ImageName5, single.Value.ImageName6, single.Value.ImageName7, single.Value.ImageName8, single.Value.ImageName9);
                                            break;
                                        }

                                    case 5://临床样本观察
                                        {
                                            ReportDataSet.临床样本观察.Add临床样本观察Row(Patient.Id.ToString(), single.Value.Image0, single.Value.Image1, single.Value.Image2, single.Value.Image3, single.Value.Image4, single.Value.Image5, single.Value.Image6, single.Value.Image7, single.Value.Image8, single.Value.Image9, single.Value.Count, single.Value.ImageName0, single.Value.ImageName1, single.Value.ImageName2, single.Value.ImageName3, single.Value.ImageName4, single.Value.ImageName5, single.Value.ImageName6, single.Value.ImageName7, single.Value.ImageName8, single.Value.ImageName9);
                                            break;
                                        }

                                

                                }
                            }
                        }
                        //判断药敏对应PDF
                        if (!ReportDataSet.微生物结果.Rows.Count.Equals(0) && ReportDataSet.报告结果.Rows.Count.Equals(0))
                        {
                            // A report with microbe rows but no result rows prints a microbe-only
                            // template. The first microbe row's 报告性质 of "0" selects the "-阴"
                            // template, and anything else selects "-阳". Image sizes are not passed
                            // on this path.
                            string Property = ReportDataSet.微生物结果.Rows[0]["报告性质"].ToString();
                            if (Property.Equals("0"))
                            {
                                Stream stream = new CrystalReportPrint().CreatePDF(Template + "-阴", ReportDataSet, null, null);
                                FileStream.Add(stream);
                            }
                            else
                            {
                                Stream stream = new CrystalReportPrint().CreatePDF(Template + "-阳", ReportDataSet, null, null);
                                FileStream.Add(stream);
                            }
                        }
                        else
                        {
                            //PDF
                            Stream stream = new CrystalReportPrint().CreatePDF(Template, ReportDataSet, ImageSize, ImageSizeClassification);
                            // The normal path renders the chosen template with both image size
                            // collections so CreatePDF can size the pictures.
                            FileStream.Add(stream);
                        }
                        //临时存储打印日志
                        InspPrintLog InspPrintLog = new InspPrintLog();
                        // One print log entry per rendered patient row, identified by the
                        // patient's report id.
                        InspPrintLog.Id = BasCommon.GetSerialNumber((short)150);
                        InspPrintLog.OperId = UserId;
                        InspPrintLog.OperName = RealName;
                        InspPrintLog.PrintType = 1;
                        InspPrintLog.ExternalId = Patient.Id.ToString();
                        InspPrintLog.DepId = DepId;
                        InspPrintLog.Content = "报告单打印";
                        InspPrintLogs.Add(InspPrintLog);

                    }

                }
                // Runs after every id, whatever branch produced it. Only a formal print or a
                // help-print flag of 1 moves the barcode data into the report tables, updates the
                // print state and writes the collected logs. With the default HelpPrintFlag of -1
                // and Print not 1, nothing is written and the collected logs are dropped when the
                // method returns.
                if (Print.Equals(1) || HelpPrintFlag.Equals(1))
                {
                    // The barcode id of this report in the current scope; it is handed to
                    // PDbaBackBusinessTables together with the report id.
                    long BarcodeId = new ReportBarcodeDAO().GetBarcodeIdByTempldateIdTime(Id[i], ReportBarcodeLog);
                    //当前条码表的BarcodeId 相同的条码表数据转移到报告条码表
                    int Count = new ReportBarcodeLogDAO().PDbaBackBusinessTables(Id[i], BarcodeId);
                    // Print state is updated using the caller's Print and HelpPrintFlag values as
                    // given.
                    new ReportBarcodeDAO().UpdatePrintState(Id[i], Print, HelpPrintFlag);
                    if (InspPrintLogs.Count > 0)
                    {
                        // Logs from this id, plus any kept from earlier ids that did not qualify,
                        // are written together, and the list is cleared so they are not written
                        // twice.
                        new InspApplyDAO().ApplyPrintLog(InspPrintLogs, null);
                        InspPrintLogs.Clear();
                    }

                }
            }
            // The list can be empty when the filter removes every id. Streams from the first two
            // branches are MemoryStreams positioned at their end.
            return FileStream; 
        }
        /// <summary>
        /// 获取相关结果
        /// </summary>
        /// <param name="MachineId"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="TemplateId"></param>
        /// <param name="DealResult">筛选相关结果</param>
        /// <returns></returns>
        public static string GetItemInfo(int MachineId, string BeginTime, string EndTime, long TemplateId, out IList<GetResultByItemPatientId> DealResult)
        {
            // TimeLimit first follows the report day for the group lookup. It is recomputed from
            // the machine's validity period before the results query.
            string TimeLimit = Util.GetTimeLimit(BeginTime);

            DealResult = new List<GetResultByItemPatientId>();
            IList<GetResultByItemPatientId> result = new List<GetResultByItemPatientId>();
            IList<GetMachineCheckItemByGroup> Items = new List<GetMachineCheckItemByGroup>();
            //获取当前患者的主组合ID
            ReportBarcodeDAO ReportBarcodeDAO = new ReportBarcodeDAO();
            MachineGroupCheckDAO MachineGroupCheckDAO = new MachineGroupCheckDAO();
            ReportItemResultDAO ReportItemResultDAO = new ReportItemResultDAO();
            ReportTemplateLogDAO ReportTemplateLogDAO = new ReportTemplateLogDAO();
            DictItemDAO DictItemDAO = new DictItemDAO();
            // Group ids of the report within the report day. A null result skips everything and
            // returns "" with an empty DealResult.
            GetGroupPatientIdById GetGroupPatientId =
                   ReportBarcodeDAO.GetGroupPatientIdById(TemplateId, TimeLimit, BeginTime, EndTime);
            string ReportItemInfo = "";
            // Status descriptions are looked up in this dictionary list by ResultStatus for every
            // related result.
            var BasDict = new BasDictDAO().SearchBasDictByClassNo(1022, 1, null);
            // Item collects the item ids already taken, so each item appears at most once in the
            // output.
            List<int> Item = new List<int>();
            if (GetGroupPatientId != null)
            {
                //根据相关组合去拿组合下的项目
                string GroupId = GetGroupPatientId.GroupIdAll;
                IList<string> GroupIds = new List<string>();
                // GroupIdAll is split on commas, and a single id becomes a one-element list. An
                // empty string gives no groups and so no results.
                if (!GroupId.Equals(""))
                {
                    if (!GroupId.IndexOf(',').Equals(-1))
                    {
                        GroupIds = GroupId.Split(',');
                    }
                    else
                    {
                        GroupIds.Add(GroupId);
                    }
                }
                if (!GroupIds.Count.Equals(0))
                {
                    //获取当前仪器通道下的检验组合对照表
                    Items = MachineGroupCheckDAO.GetMachineCheckItemByGroup(MachineId, GroupIds);
                    if (!Items.Count.Equals(0))
                    {
                        // The machine's validity in days is used only when exactly one setting
                        // exists; otherwise it is 0 and the window starts at the current time. For
                        // example, Validity 30 searches from 30 days before now up to the end of
                        // the report day.
                        var MachineValidity = Data.Common.CacheInfo.GetMachineValidity(MachineId);
                        int Validity = 0;
                        if (MachineValidity.Count.Equals(1))
                        {
                            //此仪器的相关结果有效期
                            Validity = MachineValidity[0].Validity;
                        }
                        DateTime YearMonthDay = DateTime.Now.AddDays(-Validity);//获取当前时间减去相应的时间
                        TimeLimit = Util.GetTimeLimit(YearMonthDay.ToString("yyyy-MM-dd HH:mm"));
                        IList<long> ItemId = Items.Select(key => key.ItemId).ToList();
                        //获取患者PatientKey
                        var ReportSampleNumberByMachineId = new ReportSampleDAO().GetPatientKeyById(TimeLimit, TemplateId);
                        if (ReportSampleNumberByMachineId != null)
                        {
                            //判断患者key，病历号为主键
                            string IdCard = "";//身份证号
                            string BedNo = "";//床号
                            string IdHspOut = "";//住院号
                            string PatientId = "";//病历号
                            short PatientType = -1;//患者类型
                            //获取患者KEY
                            var PatientType_Integer = (short)-1;
                            PatientType_Integer = ReportSampleNumberByMachineId.PatientType;
                            var MachineInfo = new InfoMachineDAO().SearchMachineIdInfo(MachineId);
                            // The configured key names decide which identifiers filter the query.
                            // Fields not named stay "" or -1. For example, keys IdCard and
                            // PatientType set only those two.
                            var PatientKeys = Data.Common.BasCommon.GetPatientKey(PatientType_Integer, MachineInfo.HspId);
                            foreach (var single in PatientKeys)
                            {
                                switch (single)
                                { 
                                    case "IdCard":
                                        IdCard = ReportSampleNumberByMachineId.IdCard;
                                        break;
                                    case "BedNo":
                                        BedNo = ReportSampleNumberByMachineId.BedNo;
                                        break;
                                    case "IdHspOut":
                                        IdHspOut = ReportSampleNumberByMachineId.IdHspOut;
                                        break;
                                    case "PatientId":
                                        PatientId = ReportSampleNumberByMachineId.PatientId;
                                        break;
                                    case "PatientType":
                                        PatientType = PatientType_Integer;
                                        break;

                                }
                            }          
                            // Earlier results of the same items for the same patient keys, from
                            // the validity start up to EndTime.
                            result = ReportItemResultDAO.GetResultByItemPatientId(TimeLimit, YearMonthDay.ToString("yyyy-MM-dd HH:mm"),EndTime,PatientId,IdCard,BedNo,IdHspOut,ItemId,PatientType,-1, "",-1);
                        }
                    }
                }
            }
            ReportItemInfo = "";
            // Newest first, so the first occurrence of each ItemId kept below is its latest
            // result.
            result = result.OrderByDescending(key => key.OperaTime).ToList();
            foreach (GetResultByItemPatientId single in result)
            {
                //排除已经筛选出来的项目
                if (Item.Contains(single.ItemId))
                {
                    continue;
                }
                // First() throws InvalidOperationException when a result's status has no entry in
                // the dictionary list.
                var GetDescribe = Data.Common.BasCommon.ToResultStateStr(BasDict.Where(key => key.SubClassNo.Equals(single.ResultStatus)).Select(key => key.Describe).First());

                // Bound and Describe are rewritten on the result objects themselves before they
                // are returned in DealResult.
                single.Bound = BasCommon.ToBoundJson(JsonConvert.DeserializeObject<List<MachineScopeBound>>(single.Bound));
                single.Describe = GetDescribe;
                DealResult.Add(single);
                Item.Add(single.ItemId);
                if (ReportItemInfo.Equals(""))
                {
                    // Each item is packed as name|result|describe|unit, and items are joined with
                    // "&". For example, two items give "A|1|x|u&B|2|y|v".
                    ReportItemInfo = single.ItemName + "|" + single.Result + "|" + single.Describe + "|" + single.Unit;
                }
                else
                {
                    ReportItemInfo = ReportItemInfo + "&" + single.ItemName + "|" + single.Result + "|" + single.Describe + "|" + single.Unit;
                }
            }
            return ReportItemInfo;
        }
        /// <summary>
        /// 判断HPV
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <param name="_16P"></param>
        /// <param name="_18P"></param>
        /// <param name="_26P"></param>
        /// <param name="_31P"></param>
        /// <param name="_33P"></param>
        /// <param name="_35P"></param>
        /// <param name="_39P"></param>
        /// <param name="_45P"></param>
        /// <param name="_51P"></param>
        /// <param name="_52P"></param>
        /// <param name="_53P"></param>
        /// <param name="_56P"></param>
        /// <param name="_58P"></param>
        /// <param name="_59P"></param>
        /// <param name="_66P"></param>
        /// <param name="_68P"></param>
        /// <param name="_73P"></param>
        /// <param name="_82P"></param>
        /// <param name="_6P"></param>
        /// <param name="_11P"></param>
        /// <param name="_40P"></param>
        /// <param name="_42P"></param>
        /// <param name="_43P"></param>
        /// <param name="_44P"></param>
        /// <param name="_54P"></param>
        /// <param name="_61P"></param>
        /// <param name="_81P"></param>
        /// <param name="_83P"></param>
        public static void Hpv(IList<ReportResult> left, IList<ReportResult> right, out string _16P, out string _18P,
                                     out string _26P, out string _31P,
                                    out string _33P, out string _35P,
                                    out string _39P, out string _45P,
                                    out string _51P, out string _52P,
                                    out string _53P, out string _56P,
                                    out string _58P, out string _59P,
                                    out string _66P, out string _68P,
                                    out string _73P, out string _82P,
                                      out string _6P, out string _11P, out string _40P,
                                    out string _42P, out string _43P, out string _44P,
                                    out string _54P, out string _61P, out string _81P, out string _83P)
        {
            // All 28 marks start as "○". A mark turns to "●" when any matching item is positive,
            // and nothing turns it back, so one positive item decides the mark.
            _16P = "○";
            _18P = "○";
            _26P = "○";
            _31P = "○";
            _33P = "○";
            _35P = "○";
            _39P = "○";
            _45P = "○";
            _51P = "○";
            _52P = "○";
            _53P = "○";
            _56P = "○";
            _58P = "○";
            _59P = "○";
            _66P = "○";
            _68P = "○";
            _73P = "○";
            _82P = "○";
            _6P = "○";
            _11P = "○";
            _40P = "○";
            _42P = "○";
            _43P = "○";
            _44P = "○";
            _54P = "○";
            _61P = "○";
            _81P = "○";
            _83P = "○";
            // Both result columns are scanned together; Union drops entries that compare equal
            // under ReportResult's equality.
            var All = left.Union(right);
            foreach (var single in All)
            {
                // Matching is a substring test on ItemName, so one item can set several marks. For
                // example, a name "HPV16/18" checks both 16 and 18. An item counts as positive
                // when Result contains "阳性" or ResultStatus is 7. A null ItemName or Result
                // throws.
                if (!single.ItemName.IndexOf("16").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _16P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("18").Equals(-1))
                {
                    // Type 18 check, same rule as type 16: substring match on the name, positive
                    // by text or by status 7.
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _18P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("26").Equals(-1))
                {
                    // Each remaining high-risk type below repeats the same test with its own
                    // number string.
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _26P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("31").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _31P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("33").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _33P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("35").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _35P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("39").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _39P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("45").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _45P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("51").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _51P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("52").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _52P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("53").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _53P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("56").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _56P = "●";
                    }
                }
                // The low-risk table below also uses the shared positive test, but each type has
                // its own name pattern.
                if (!single.ItemName.IndexOf("58").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _58P = "●";
                    }
                }

                if (!single.ItemName.IndexOf("59").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _59P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("66").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _66P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("68").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _68P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("73").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _73P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("82").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _82P = "●";
                    }
                }
                //低
                if (!single.ItemName.IndexOf("-6低").Equals(-1))
                {
                    // Type 6 matches "-6低" instead of "6", because a plain "6" would also match
                    // names containing 16, 26, 56 or 66.
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _6P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("11").Equals(-1))
                {
                    // Type 11 uses a plain "11" substring. Any name containing those digits,
                    // low-risk or not, is tested.
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _11P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("40").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _40P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("42").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _42P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("43").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _43P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("44").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _44P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("54").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _54P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("61").Equals(-1))
                {
                    // A name containing "61" matches this check. A name such as "HPV61" would not
                    // set 16 or 18, since only the listed number strings are searched.
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _61P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("81").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _81P = "●";
                    }
                }
                if (!single.ItemName.IndexOf("83").Equals(-1))
                {
                    if (!single.Result.IndexOf("阳性").Equals(-1) || single.ResultStatus.Equals((short)7))
                    {
                        _83P = "●";
                    }
                }

            }
        }
    }
}
