/*
 * Provides the static operations for central registration: signing off a barcode, listing batches
 * and barcodes, building count statistics, searching reports, paging through registered barcodes,
 * and creating, updating or deleting center batches. Most query methods first turn the begin date
 * into a FetchLevel string, either through inline day thresholds or through Util.GetTimeLimit, and
 * pass it with the other filters to a DAO. They then map the DAO rows into output DTOs, formatting
 * dates as "yyyy-MM-dd HH:mm". BarcodeList and SearchBarcodeList fold consecutive rows that share
 * a BarcodeId into one BarcodeInfo carrying a list of fee items. Sign checks the barcode's status,
 * collects the apply groups to move forward, builds a sign log and hands all of it to a single
 * SignSample call. The methods keep no shared state; each call creates its own DAO instances.
 */
using Data.Common;
using Data.DAO;
using Data.Model;
using Interface.Example;
using Interface.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Interface.Service
{
    /// <summary>
    /// 集中登记服务
    /// </summary>
    public partial class CenterRegisterService
    {
        /// <summary>
        /// 签收办理
        /// </summary>
        /// <param name="BarcodeId">条码ID</param>
        /// <param name="SignId">签收人ID</param>
        /// <returns></returns>
        public static ReturnDTO Sign(long BarcodeId, long SignId)
        {
            // State starts at -1, so every early return reports failure unless a branch sets
            // another value.
            ReturnDTO Result = new ReturnDTO();
            Result.State = -1;
            IList<InspApplyGroup> alList = new List<InspApplyGroup>();
            InspSignLog aSignLog = new InspSignLog();
            InspBarcode aInspBarcode = new InspBarcode();
            InspFeeDAO aInspFeeDAO = new InspFeeDAO();
            InspBarcodeDAO aBarcodeDAO = new InspBarcodeDAO();
            InspApplyGroupDAO aInspApplyGroup = new InspApplyGroupDAO();
            // Loads the current barcode record with the "Year" fetch level; its Status and
            // ExcuteDep drive the checks and the sign log below.
            InspBarcode baInspBarcode = aBarcodeDAO.SearchSingleInspBarcode(BarcodeId, "", "Year");
            if (baInspBarcode==null)
            {
                Result.State = -1;
                Result.Message = "当前条码未找到";
                return Result;
            }
            // Status 0 means the barcode has not been handed over yet, so signing is refused.
            if (baInspBarcode.Status == 0)
            {
                Result.State = -1;
                Result.Message = "当前条码未交接";
                return Result;
            }
            // An already-signed barcode (status 3) returns State 1 rather than an error, so
            // signing the same barcode twice is reported as success and writes nothing.
            if(baInspBarcode.Status == 3)
            {
                Result.State = 1;
                Result.Message = "当前条码已签收";
                return Result;
            }
            // 获取条码对应的申请组
            InspBarcodeGroupDAO aInspBarcodeGroupDAO = new InspBarcodeGroupDAO();
            IList<long> BarcodeIdList = new List<long>();
               
            // The DAO takes a list of ids, so the single barcode is wrapped in a one-element list.
            BarcodeIdList.Add(BarcodeId);
            IList<string> FastFeeNameList = new List<string>();
            IList<string> BackFreeList = new List<string>();
            IList<long> aInspGroup = aInspBarcodeGroupDAO.GetApplyGroupIdByBarcode(BarcodeIdList);

            // A barcode linked to no apply group falls through to the "invalid" branch at the end
            // and is never signed.
            if (!aInspGroup.Count.Equals(0))
            {
                foreach (long ApplyGroupId in aInspGroup)
                {
                    // 当前组申请项目状态修改 已接收
                    InspApplyGroup aInspApplyOldGroup = aInspApplyGroup.SearchSingleInspApplyGroup(ApplyGroupId, "Cache");
                    // Only groups in status 4, 5 or 7 are moved to status 6; groups in any other
                    // status are left out of alList and keep their status. The update object
                    // carries only Id and Status.
                    if (aInspApplyOldGroup.Status == 4 || aInspApplyOldGroup.Status == 5 || aInspApplyOldGroup.Status == 7)
                    {
                        InspApplyGroup newInspGroup = new InspApplyGroup();
                        newInspGroup.Id = ApplyGroupId;
                        newInspGroup.Status = 6;
                        alList.Add(newInspGroup);
                        if (aInspApplyOldGroup.FastFlag == 1)
                        {
                            FastFeeNameList.Add(aInspApplyOldGroup.FeeName);
                        }
                        if (aInspApplyOldGroup.SupportFree == 1)
                        {
                            BackFreeList.Add(aInspApplyOldGroup.FeeName);
                        }
                    }
                }
                // aInspBarcode is a sparse update object holding only the fields that signing
                // changes: status 3, the sign department, the log id and the sign time. If every
                // group was skipped above, the barcode is still signed with an empty group list.
                aInspBarcode.Status = 3;
                aInspBarcode.Id = BarcodeId;
                aSignLog.Id = BasCommon.GetSerialNumber(158);
                aSignLog.DepId = baInspBarcode.ExcuteDep;
                aSignLog.BarcodeId = aInspBarcode.Id;
                aSignLog.OperId = SignId;
                aSignLog.OperName = new InfoUserExtendDAO().GetUserNameByUserId(SignId, "");
                aSignLog.SignType = 0;
                aSignLog.Content = "";
                aSignLog.CreateTime = BasCommon.GetCurrentDateTime();
                aSignLog.RefuseType = -1;
                aSignLog.SignBackFlag = 0;
                // The inspection type comes from the fee records of this barcode, read at the
                // "Cache" fetch level.
                aSignLog.InspType = aInspFeeDAO.GetInspTypeByBarcodeId(aInspBarcode.Id, "Cache");
                aInspBarcode.SignDep = baInspBarcode.ExcuteDep;
                aInspBarcode.SignLogId = aSignLog.Id;
                aInspBarcode.SignTime = BasCommon.GetCurrentDateTime();
                // The log, the barcode update and the group status updates are all passed in one
                // call. The returned short becomes the State as is.
                short RstId = aBarcodeDAO.SignSample(aSignLog, aInspBarcode, alList);
                Result.State = RstId;
                // Only -4 is translated, into State -1 with a "status has changed" message. Any
                // other code is returned unchanged as State, with no message.
                switch (RstId)
                {
                    case -4:
                        Result.State = -1;
                        Result.Message = "当前条码状态已变化";
                        break;
                }
                
                
            }
            else
            {
                Result.State = -1;
                Result.Message = "当前条码已无效";
            }
 

            return Result;
        }

        /// <summary>
        /// 批量列表
        /// </summary>
        /// <param name="DeliverUserId">送检人ID</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="ApplyHspId">申请医院ID</param>
        /// <param name="ApplyHspName">申请医院名称</param>
        /// <param name="ApplyHspCode">申请医院编码</param>
        /// <param name="ApplyHspPyName">申请医院简拼</param>
        /// <returns></returns>
        public static IList<BatchInfo> BatchList(long DeliverUserId, string BeginTime,
            string EndTime, int ApplyHspId, string ApplyHspName, string ApplyHspCode, string ApplyHspPyName)
        {
            IList<BatchInfo> aBatchResultList = new List<BatchInfo>();

            InspBatchDAO aBatchDAO = new InspBatchDAO();
            // Age of the begin date in days picks how far back the DAO looks. DateTime.Parse
            // throws if BeginTime cannot be parsed. For example, a begin date 10 days ago gives
            // "Month", 45 days gives "3Month", and 365 days or more keeps "All".
            TimeSpan ts = BasCommon.GetCurrentDateTime() - DateTime.Parse(BeginTime);
            string FetchLevel = "All";
            // Here both the under-1-day case and the under-7-day case choose "Week".
            if (ts.TotalDays < 1)
            {
                FetchLevel = "Week";
            }
            else if (ts.TotalDays < 7)
            {
                FetchLevel = "Week";
            }
            else if (ts.TotalDays < 30)
            {
                FetchLevel = "Month";
            }
            else if (ts.TotalDays < 90)
            {
                FetchLevel = "3Month";
            }
            else if (ts.TotalDays < 365)
            {
                FetchLevel = "Year";
            }
            InspBatchBarcodeDAO aInspBatchBarcodeDAO = new InspBatchBarcodeDAO();
            // Appending the times widens date-only inputs to whole days. BeginTime "X" becomes "X
            // 00:00" and EndTime "Y" becomes "Y 23:59".
            BeginTime = BeginTime + " 00:00";
            EndTime = EndTime + " 23:59";


            IList<SearchInspBatchEasyInfo> aInspBatchEasyInfoList = aBatchDAO.SearchInspBatchEasyInfo(BeginTime, EndTime, FetchLevel,
       DeliverUserId, ApplyHspId, ApplyHspName, ApplyHspCode, ApplyHspPyName);

            foreach (SearchInspBatchEasyInfo item in aInspBatchEasyInfoList)
            {
                // Batches with no samples are left out of the result entirely.
                if (item.SampleCount == 0)
                {
                    continue;
                }
                BatchInfo newBatchInfo = new BatchInfo();
                newBatchInfo.Barcode = item.Barcode;
                newBatchInfo.BatchId = item.BatchId;
                // Both times are formatted to minute precision for display.
                newBatchInfo.DeliverCreateTime = item.DeliverCreateTime.ToString("yyyy-MM-dd HH:mm");
                newBatchInfo.DeliverOperName = item.DeliverOperName;
                newBatchInfo.SignCreateTime = item.SignCreateTime.ToString("yyyy-MM-dd HH:mm");
                newBatchInfo.SignOperName = item.SignOperName;
                newBatchInfo.ApplyHsp = item.ApplyHspName;
                newBatchInfo.ColdNumber = item.ColdNumber;
                newBatchInfo.SampleCount = item.SampleCount;
                aBatchResultList.Add(newBatchInfo);



            }


            return aBatchResultList;
        }
        /// <summary>
        /// 条码列表
        /// </summary>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="BatchId">批次ID</param>
        /// <param name="Status">批次状态</param>
        /// <param name="RegisterUserId">登记人ID</param>
        /// <param name="BarcodeStatus">条码状态</param>
        /// <returns></returns>
        public static IList<BarcodeInfo> BarcodeList(string BeginTime, string EndTime,
              long BatchId, IList<short> Status, long RegisterUserId, short BarcodeStatus)
        {

            IList<BarcodeInfo> aBarcodeInfoList = new List<BarcodeInfo>();

            // Same day thresholds as BatchList, except that a begin date less than one day old
            // selects "Cache". For example, 3 days gives "Week" and 200 days gives "Year".
            TimeSpan ts = BasCommon.GetCurrentDateTime() - DateTime.Parse(BeginTime);
            string FetchLevel = "All";
            if (ts.TotalDays < 1)
            {
                FetchLevel = "Cache";
            }
            else if (ts.TotalDays < 7)
            {
                FetchLevel = "Week";
            }
            else if (ts.TotalDays < 30)
            {
                FetchLevel = "Month";
            }
            else if (ts.TotalDays < 90)
            {
                FetchLevel = "3Month";
            }
            else if (ts.TotalDays < 365)
            {
                FetchLevel = "Year";
            }
            BeginTime = BeginTime + " 00:00";
            EndTime = EndTime + " 23:59";


            // Only the time range, fetch level, register user, batch, status list and barcode
            // status filter this query. The remaining arguments are passed as -1, empty strings
            // and null.
            IList<GetBarcodeInfoByBatch> aInfoList = new InspBatchDAO().GetBarcodeInfoByBatch(BeginTime, EndTime, FetchLevel, RegisterUserId, BatchId, Status, BarcodeStatus, -1, "", "", null, "");

            // BarcodeIdKey holds the id of the last BarcodeInfo created. Rows are merged only
            // while consecutive rows share a BarcodeId, so the query must return each barcode's
            // rows together. For example, rows A, A, B give two entries, and A gets two fee items;
            // rows A, B, A would give three entries.
            string BarcodeIdKey = "";
            foreach (GetBarcodeInfoByBatch item in aInfoList)
            {
                // The very first row always starts a new entry.
                if (BarcodeIdKey.Equals(""))
                {
                    BarcodeInfo tBarcodeInfo=new BarcodeInfo();
                     tBarcodeInfo.Age = item.Age;
                     tBarcodeInfo.AgeUnit = item.AgeUnit;
                     tBarcodeInfo.Barcode = item.Barcode;
                     tBarcodeInfo.BarcodeId = item.BarcodeId;
                     tBarcodeInfo.PatientName = item.PatientName;
                     tBarcodeInfo.RelBarcode = item.RelBarcode;
                     tBarcodeInfo.SampleName = item.SampleName;
                     tBarcodeInfo.Sex = item.Sex;
                     tBarcodeInfo.FeeInfo = new List<BarcodeFeeInfo>();
                     tBarcodeInfo.BarcodeStatus = item.BarcodeStatus;
                     tBarcodeInfo.BarcodeStatusName = item.BarcodeStatusName;
                     tBarcodeInfo.ApplyHspId = item.ApplyHspId;
                     tBarcodeInfo.ApplyHspName = item.ApplyHspName;
                     tBarcodeInfo.CreateName = item.CreateName;
                     tBarcodeInfo.IdHspOut = item.IdHspOut;
                     tBarcodeInfo.PatientType = item.PatientType;
                     tBarcodeInfo.BedNo = item.BedNo;
                     tBarcodeInfo.PatientPhone = item.PatientPhone;
                     tBarcodeInfo.BirthDate = item.BirthDate.ToString("yyyy-MM-dd HH:mm");
                     tBarcodeInfo.PatientIdCard = item.PatientIdCard;
                     tBarcodeInfo.Diagnosis = item.Diagnosis;
                     tBarcodeInfo.Remarks = item.Remarks;
                     tBarcodeInfo.CollectTime = item.CollectTime.ToString("yyyy-MM-dd HH:mm");
                    tBarcodeInfo.OpenName=item.OpenName.Equals("未知")?"":item.OpenName;
                    tBarcodeInfo.OpenDepName = item.OpenDepName.Equals("未知") ? "" : item.OpenDepName;
                     tBarcodeInfo.ChargeMethod = item.ChargeMethod;
                    tBarcodeInfo.PatientTypeName = item.PatientTypeName;
                    tBarcodeInfo.RecordName = item.RecordName;


                    aBarcodeInfoList.Add(tBarcodeInfo);
                    BarcodeIdKey = item.BarcodeId.ToString();

                }
                else
                {
                    // A row with a different BarcodeId starts a new entry; a row with the same id
                    // only adds a fee item below.
                    if (!BarcodeIdKey.Equals(item.BarcodeId.ToString()))
                    {
                        BarcodeInfo tBarcodeInfo = new BarcodeInfo();
                        tBarcodeInfo.Age = item.Age;
                        tBarcodeInfo.AgeUnit = item.AgeUnit;
                        tBarcodeInfo.Barcode = item.Barcode;
                        tBarcodeInfo.BarcodeId = item.BarcodeId;
                        tBarcodeInfo.PatientName = item.PatientName;
                        tBarcodeInfo.RelBarcode = item.RelBarcode;
                        tBarcodeInfo.SampleName = item.SampleName;
                        tBarcodeInfo.Sex = item.Sex;
                        tBarcodeInfo.FeeInfo = new List<BarcodeFeeInfo>();
                        tBarcodeInfo.BarcodeStatus = item.BarcodeStatus;
                        tBarcodeInfo.BarcodeStatusName = item.BarcodeStatusName;
                        tBarcodeInfo.ApplyHspId = item.ApplyHspId;
                        tBarcodeInfo.ApplyHspName = item.ApplyHspName;
                        tBarcodeInfo.CreateName = item.CreateName;
                        tBarcodeInfo.IdHspOut = item.IdHspOut;
                        tBarcodeInfo.PatientType = item.PatientType;
                        tBarcodeInfo.BedNo = item.BedNo;
                        tBarcodeInfo.PatientPhone = item.PatientPhone;
                        tBarcodeInfo.BirthDate = item.BirthDate.ToString("yyyy-MM-dd HH:mm");
                        tBarcodeInfo.PatientIdCard = item.PatientIdCard;
                        tBarcodeInfo.Diagnosis = item.Diagnosis;
                        tBarcodeInfo.Remarks = item.Remarks;
                        tBarcodeInfo.CollectTime = item.CollectTime.ToString("yyyy-MM-dd HH:mm");
                        tBarcodeInfo.OpenName = item.OpenName;
                        tBarcodeInfo.OpenDepName = item.OpenDepName;
                        tBarcodeInfo.ChargeMethod = item.ChargeMethod;
                        tBarcodeInfo.PatientTypeName = item.PatientTypeName;
                        tBarcodeInfo.RecordName = item.RecordName;

                        aBarcodeInfoList.Add(tBarcodeInfo);
                        BarcodeIdKey = item.BarcodeId.ToString();

                    }

                }
                // Each row, including the one that just created an entry, appends its fee to the
                // last entry. That entry is always the one for the current row's barcode.
                aBarcodeInfoList[aBarcodeInfoList.Count - 1].FeeInfo.Add(new BarcodeFeeInfo { FeeName = item.FeeName, InspPrice = item.InspPrice,Status=item.Status,StatusName=item.StatusName,DisPrice=item.DisPrice });

            }





            return aBarcodeInfoList;
        }


        /// <summary>
        /// 登记统计
        /// </summary>
        /// <param name="requestStatistics">统计参数</param>
        /// <returns></returns>
        public static IList<StatisticsData> RegisterStatistics(RequestStatistics requestStatistics)
        {
            IList<StatisticsData> aStatisticsList = new List<StatisticsData>();
            CenterRegisterDAO aCenterRegisterDAO = new CenterRegisterDAO();

            long RegisterUserId = requestStatistics.RegisterUserId;
            string BeginTime = requestStatistics.BeginTime;
            string EndTime = requestStatistics.EndTime;
            int CenterHspId = requestStatistics.CenterHspId;
            string FetchLevel = "All";
            // The fetch level comes from Util.GetTimeLimit on the begin date and overrides the
            // initial "All".
            FetchLevel = Util.GetTimeLimit(requestStatistics.BeginTime);
            // Type selects the grouping. An unknown or null Type matches no case and yields an
            // empty list.
            switch (requestStatistics.Type)
            {

                case "ApplyHsp":
                    // The DAO takes a select expression and a group-by column. Each returned
                    // Hashtable is read by the alias given here ("APPLY_HSP") and by "COUNT".
                    IList<Hashtable> aIList = aCenterRegisterDAO.GetStatByBarcode("d.NAME as APPLY_HSP",
                    FetchLevel, "ApplyHsp", RegisterUserId, BeginTime, EndTime, CenterHspId, "d.NAME");

                    foreach (Hashtable item in aIList)
                    {
                        StatisticsData data = new StatisticsData();
                        // Convert.ToInt32 accepts the numeric type the database returns for COUNT.
                        // ToString on a missing group-name key would throw.
                        data.SampleCount = Convert.ToInt32(item["COUNT"]);
                        data.TypeName = item["APPLY_HSP"].ToString();
                        aStatisticsList.Add(data);

                    }
                    break;
                case "SampleType":
                    IList<Hashtable> bIList = aCenterRegisterDAO.GetStatByBarcode("c.NAME as SAMPLE_TYPE",
                    FetchLevel, "SampleType", RegisterUserId, BeginTime, EndTime, CenterHspId, "c.NAME");
                    foreach (Hashtable item in bIList)
                    {
                        StatisticsData data = new StatisticsData();
                        data.SampleCount = Convert.ToInt32(item["COUNT"]);
                        data.TypeName = item["SAMPLE_TYPE"].ToString();
                        aStatisticsList.Add(data);

                    }
                    break;
                // Fee statistics use GetStatByFee rather than GetStatByBarcode, and read the group
                // name from the "FEE_NAME" key.
                case "Fee":
                    IList<Hashtable> cIList = aCenterRegisterDAO.GetStatByFee("e.FEE_NAME",
            FetchLevel, "Fee", RegisterUserId, BeginTime, EndTime, CenterHspId, "e.FEE_NAME");

                    foreach (Hashtable item in cIList)
                    {
                        StatisticsData data = new StatisticsData();
                        data.SampleCount = Convert.ToInt32(item["COUNT"]);
                        data.TypeName = item["FEE_NAME"].ToString();
                        aStatisticsList.Add(data);

                    }
                    break;

            }


            return aStatisticsList;
        }
        /// <summary>
        /// 报告列表统计
        /// </summary>
        /// <param name="requestSearchReport">查询参数</param>
        /// <returns></returns>
        public static IList<ReportData> SearchReport(RequestSearchReport requestSearchReport)
        {
            IList<ReportData> aReportDataList = new List<ReportData>();
            string FetchLevel = "All";
            FetchLevel = Util.GetTimeLimit(requestSearchReport.BeginTime);
            IList<int> aHsp = new List<int>();

            // First finds the hospitals linked to the requesting user as a salesman with status 1,
            // without any name, code or pinyin filter.
            IList<GetInfoHspSalesmanInfo> aIInfoHspSales = new InfoHspSalesmanDAO().GetInfoHspSalesmanInfo(-1, new List<short>() { 1 }, null, requestSearchReport.RegisterUserId, "", "", "");
            aHsp = aIInfoHspSales.Select(key => key.HspId).ToList();
            // A user with no salesman hospitals falls back to the hospitals of the user's own
            // departments. If that is also empty, it falls back to every status-1 hospital that
            // matches the name, code and pinyin filters. The department fallback does not apply
            // those filters.
            if (aHsp.Count.Equals(0))
            {
                aHsp = new InfoDepDAO().GetHspIdByUserId(requestSearchReport.RegisterUserId);
                if (aHsp.Count.Equals(0))
                {
                    IList<InfoHsp> aHspInfo = new InfoHspDAO().GetInfoHspInfo(null, new List<short>() { 1 }, null, null, null, requestSearchReport.ApplyHspName, requestSearchReport.ApplyHspCode, requestSearchReport.ApplyHspPyName);
                    aHsp = aHspInfo.Select(key => key.Id).ToList();


                }
            }
            else {
                // For a salesman, the same lookup is repeated with the name, code and pinyin
                // filters, which narrows the list to the matching linked hospitals.
                IList<GetInfoHspSalesmanInfo> aInfo1 = new InfoHspSalesmanDAO().GetInfoHspSalesmanInfo(-1, new List<short>() { 1 }, null, requestSearchReport.RegisterUserId, requestSearchReport.ApplyHspName, requestSearchReport.ApplyHspCode, requestSearchReport.ApplyHspPyName);
                aHsp = aInfo1.Select(key => key.HspId).ToList();
            }
            // When no hospital remains, the report query is skipped and an empty list is returned.
            if (!aHsp.Count.Equals(0))
            {
                
               // Reports are limited to the hospital ids in aHsp and filtered by patient name,
               // time range and center hospital.
               IList<GetReportInfoByCenter> aReportInfoByList = new ReportBarcodeLogDAO().GetReportInfoByCenter(FetchLevel,
                       requestSearchReport.PatientName,
                       requestSearchReport.BeginTime, requestSearchReport.EndTime, requestSearchReport.CenterHspId,
                       "", aHsp);


               foreach (GetReportInfoByCenter item in aReportInfoByList)
               {
                   ReportData aReportData = new ReportData();
                   aReportData.Age = item.Age;
                   aReportData.AgeUnit = item.AgeUnit;
                   aReportData.Barcode = item.Barcode;
                   aReportData.PatientName = item.PatientName;
                   aReportData.ReportNo = item.ReportNo;
                   // The report time is formatted to minute precision, like the other list outputs
                   // in this file.
                   aReportData.ReportTime = item.ReportTime.ToString("yyyy-MM-dd HH:mm");
                   aReportData.SampleName = item.SampleName;
                   aReportData.Sex = item.Sex;
                    aReportData.ApplyHspName = item.ApplyHspName;
                    aReportData.FeeName = item.FeeName;
                   aReportDataList.Add(aReportData);
               }
            }
            return aReportDataList;
        }

        /// <summary>
        /// 登记列表统计
        /// </summary> 
        /// <returns></returns>
        public static PageContent<BarcodeInfo> SearchBarcodeList(RequestSearchBarcodeList requestSearchBarcodeList)
        {
            PageContent<BarcodeInfo> aResult = new PageContent<BarcodeInfo>();
             InspBatchDAO aInspBatchDAO=new InspBatchDAO();
             string FetchLevel = "All";
             FetchLevel = Util.GetTimeLimit(requestSearchBarcodeList.BeginTime);
             // Returns every barcode id that matches the filters, not just one page. Its count
             // becomes the total reported to the caller.
             IList<long> Ids = aInspBatchDAO.GetBarcodeInfoByBatchWhere(requestSearchBarcodeList.BeginTime, 
                 requestSearchBarcodeList.EndTime, FetchLevel, 
                 requestSearchBarcodeList.RegisterUserId,
                 requestSearchBarcodeList.BarcodeStatus,
                 requestSearchBarcodeList.ApplyHspId,
                 requestSearchBarcodeList.ApplyHspName,
                 requestSearchBarcodeList.Barcode,null,
                 requestSearchBarcodeList.ApplyPyHspName,
                 requestSearchBarcodeList.PatientName,
                 requestSearchBarcodeList.AreaId,
                 requestSearchBarcodeList.DictFeeId,
                requestSearchBarcodeList.RecordName,
                requestSearchBarcodeList.AreaName,
                requestSearchBarcodeList.AppyDocId,
                requestSearchBarcodeList.ChargeMethod,
                requestSearchBarcodeList.AppyDoc
                 );
            // PageIndex is 1-based. For example, PageIndex 3 with PageSize 20 skips 40 ids and
            // takes the next 20. PageIndex 0 gives a negative skip, which LINQ's Skip treats as
            // zero.
            IList<long> IdList = Ids.Skip((requestSearchBarcodeList.PageIndex-1) * requestSearchBarcodeList.PageSize).Take(requestSearchBarcodeList.PageSize).ToList();


             // A page past the end yields no ids, so this branch is skipped and total is reported
             // as 0 even when Ids is not empty.
             if(!IdList.Count.Equals(0 )){
                 IList<GetBarcodeInfoByBatch> InfoList = new List<GetBarcodeInfoByBatch>();
                   // Since a page holds at most PageSize ids, chunking only happens when PageSize
                   // is above 1000. Ids are then fetched 800 at a time. For example, 1700 ids run
                   // with i = 0, 800 and 1600, making calls of 800, 800 and 100 ids.
                   if (IdList.Count>1000)
                 {
                     int i=0;
                     int totalcount=IdList.Count;
                     do { 
                      var trialist= IdList.Skip(i).Take(800);
                      // Union appends each chunk's rows after the earlier ones, so rows stay
                      // grouped by barcode as long as the DAO returns each chunk grouped. The
                      // other filters are disabled with -1, null and empty strings because the id
                      // list already selects the rows.
                      InfoList = InfoList.Union(aInspBatchDAO.GetBarcodeInfoByBatch(requestSearchBarcodeList.BeginTime, requestSearchBarcodeList.EndTime, FetchLevel, -1, -1, null, -1,-1,"","",trialist.ToList(),"")).ToList();
                         i=i+800;
                     } while (totalcount>i);
                 }
                   else
                   {
                       InfoList = aInspBatchDAO.GetBarcodeInfoByBatch(requestSearchBarcodeList.BeginTime, requestSearchBarcodeList.EndTime,
                     FetchLevel, -1, -1, null, -1, -1,
                     "", "", IdList, "");
                   }





                 IList<BarcodeInfo> aBarcodeInfoList = new List<BarcodeInfo>();

                 // Same consecutive-row grouping as in BarcodeList: rows must arrive grouped by
                 // BarcodeId, or a barcode appears more than once.
                 string BarcodeIdKey = "";
                foreach (GetBarcodeInfoByBatch item in InfoList)
                 {
                     if (BarcodeIdKey.Equals(""))
                     {
                         BarcodeInfo tBarcodeInfo = new BarcodeInfo();
                         tBarcodeInfo.Age = item.Age;
                         tBarcodeInfo.AgeUnit = item.AgeUnit;
                         tBarcodeInfo.Barcode = item.Barcode;
                         tBarcodeInfo.BarcodeId = item.BarcodeId;
                         tBarcodeInfo.PatientName = item.PatientName;
                         tBarcodeInfo.RelBarcode = item.RelBarcode;
                         tBarcodeInfo.SampleName = item.SampleName;
                         tBarcodeInfo.Sex = item.Sex;
                         tBarcodeInfo.FeeInfo = new List<BarcodeFeeInfo>();
                         tBarcodeInfo.BarcodeStatus = item.BarcodeStatus;
                         tBarcodeInfo.BarcodeStatusName = item.BarcodeStatusName;
                         tBarcodeInfo.ApplyHspId = item.ApplyHspId;
                         tBarcodeInfo.ApplyHspName = item.ApplyHspName;
                         tBarcodeInfo.CreateName = item.CreateName;
                         tBarcodeInfo.IdHspOut = item.IdHspOut;
                         tBarcodeInfo.PatientType = item.PatientType;
                         tBarcodeInfo.BedNo = item.BedNo;
                         tBarcodeInfo.PatientPhone = item.PatientPhone;
                         tBarcodeInfo.BirthDate = item.BirthDate.ToString("yyyy-MM-dd HH:mm");
                         tBarcodeInfo.PatientIdCard = item.PatientIdCard;
                         tBarcodeInfo.Diagnosis = item.Diagnosis;
                         tBarcodeInfo.Remarks = item.Remarks;
                         tBarcodeInfo.CollectTime = item.CollectTime.ToString("yyyy-MM-dd HH:mm");
                         tBarcodeInfo.OpenName = item.OpenName;
                         tBarcodeInfo.OpenDepName = item.OpenDepName;
                         tBarcodeInfo.ChargeMethod = item.ChargeMethod;
                         tBarcodeInfo.PatientTypeName = item.PatientTypeName;
                         tBarcodeInfo.RecordName = item.RecordName;
                         tBarcodeInfo.RegisterTime = item.RegisterTime.ToString("yyyy-MM-dd HH:mm");
                         IList<long> ImgeContentId = new List<long>();
                         // Image ids are first looked up by the row's RegisterId. Only if none are
                         // found are they looked up by barcode text. This costs one or two DAO
                         // calls per barcode on the page.
                         ImgeContentId = new CenterRegisterImgeDAO().GetCenterRegisterImgeIdInfo(-1, item.RegisterId, FetchLevel, -1);
                         if (ImgeContentId.Count.Equals(0)) {
                             ImgeContentId = new CenterRegisterImgeDAO().GetCenterRegisterImgeIdInfoByBarcode(FetchLevel,item.Barcode);
                         }
                         tBarcodeInfo.ImgeContentId = ImgeContentId;
                         tBarcodeInfo.DisPrice = 0;
                         aBarcodeInfoList.Add(tBarcodeInfo);
                         BarcodeIdKey = item.BarcodeId.ToString();

                     }
                     else
                     {
                         if (!BarcodeIdKey.Equals(item.BarcodeId.ToString()))
                         {
                             BarcodeInfo tBarcodeInfo = new BarcodeInfo();
                             tBarcodeInfo.Age = item.Age;
                             tBarcodeInfo.AgeUnit = item.AgeUnit;
                             tBarcodeInfo.Barcode = item.Barcode;
                             tBarcodeInfo.BarcodeId = item.BarcodeId;
                             tBarcodeInfo.PatientName = item.PatientName;
                             tBarcodeInfo.RelBarcode = item.RelBarcode;
                             tBarcodeInfo.SampleName = item.SampleName;
                             tBarcodeInfo.Sex = item.Sex;
                             tBarcodeInfo.FeeInfo = new List<BarcodeFeeInfo>();
                             tBarcodeInfo.BarcodeStatus = item.BarcodeStatus;
                             tBarcodeInfo.BarcodeStatusName = item.BarcodeStatusName;
                             tBarcodeInfo.ApplyHspId = item.ApplyHspId;
                             tBarcodeInfo.ApplyHspName = item.ApplyHspName;
                             tBarcodeInfo.CreateName = item.CreateName;
                             tBarcodeInfo.IdHspOut = item.IdHspOut;
                             tBarcodeInfo.PatientType = item.PatientType;
                             tBarcodeInfo.BedNo = item.BedNo;
                             tBarcodeInfo.PatientPhone = item.PatientPhone;
                             tBarcodeInfo.BirthDate = item.BirthDate.ToString("yyyy-MM-dd HH:mm");
                             tBarcodeInfo.PatientIdCard = item.PatientIdCard;
                             tBarcodeInfo.Diagnosis = item.Diagnosis;
                             tBarcodeInfo.Remarks = item.Remarks;
                             tBarcodeInfo.CollectTime = item.CollectTime.ToString("yyyy-MM-dd HH:mm");
                             tBarcodeInfo.OpenName = item.OpenName;
                             tBarcodeInfo.OpenDepName = item.OpenDepName;
                             tBarcodeInfo.ChargeMethod = item.ChargeMethod;
                             tBarcodeInfo.PatientTypeName = item.PatientTypeName;
                             tBarcodeInfo.RecordName = item.RecordName;
                             tBarcodeInfo.RegisterTime = item.RegisterTime.ToString("yyyy-MM-dd HH:mm");
                             IList<long> ImgeContentId = new List<long>();
                             ImgeContentId = new CenterRegisterImgeDAO().GetCenterRegisterImgeIdInfo(-1, item.RegisterId, FetchLevel, -1);
                             if (ImgeContentId.Count.Equals(0))
                             {
                                 ImgeContentId = new CenterRegisterImgeDAO().GetCenterRegisterImgeIdInfoByBarcode(FetchLevel, item.Barcode);
                             }
                             tBarcodeInfo.ImgeContentId = ImgeContentId;
                             tBarcodeInfo.DisPrice = 0;
                             aBarcodeInfoList.Add(tBarcodeInfo);
                             BarcodeIdKey = item.BarcodeId.ToString();

                         }

                     }
                     // This runs for every row, including the one that created the entry, so no
                     // fee row is missed in the sum.
                     aBarcodeInfoList[aBarcodeInfoList.Count - 1].DisPrice += item.DisPrice;
                     aBarcodeInfoList[aBarcodeInfoList.Count - 1].FeeInfo.Add(new BarcodeFeeInfo { FeeName = item.FeeName, InspPrice = item.InspPrice, Status = item.Status, StatusName = item.StatusName, DisPrice = item.DisPrice });

                 }
                  aResult.rows=aBarcodeInfoList;
                  aResult.total = Ids.Count;
             }
             else
             {
                 aResult.rows = new List<BarcodeInfo>();
                 aResult.total = 0;
             }


             return aResult;
        }


          /// <summary>
        /// 集中批次列表
        /// </summary>
        /// <param name="RegisterUserId">登记人ID</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="CenterBatchId">集中批次ID</param>
        /// <param name="ApplyHspId">申请医院ID</param>
        /// <param name="Barcode">条码</param>
        /// <returns></returns>
        public static IList<CenterBatchInfo> CenterBatchList(long RegisterUserId, string BeginTime, string EndTime, long CenterBatchId, int ApplyHspId, string Barcode)
        {
            string FetchLevel = "Cache";
            // The "Cache" start value is always replaced by Util.GetTimeLimit before the search
            // runs.
            FetchLevel = Util.GetTimeLimit(BeginTime);
            return new CenterBatchDAO().SeachCenterBatchInfo(RegisterUserId, BeginTime, EndTime, CenterBatchId, FetchLevel, ApplyHspId, Barcode);
        }

        /// <summary>
        /// 增加或修改批次
        /// </summary>
        /// <param name="CenterHspId">集中中心ID</param>
        /// <param name="ApplyHspId">床旁医院ID</param>
        /// <param name="CenterBatchId">集中批次ID</param>
        /// <param name="ColdNumber">冷链编号</param>
        /// <param name="CreateId">创建人ID</param>
        /// <returns></returns>
        public static ReturnDTO UpdateCenterBatch(int CenterHspId, int ApplyHspId, long CenterBatchId, string ColdNumber, long CreateId)
        {
            ReturnDTO result = new ReturnDTO();
            // -1 means "create a new batch". Any other id must refer to an existing batch that is
            // not yet registered.
            if (!CenterBatchId.Equals(-1))
            {
                CenterBatch aCenterBatch = new CenterBatchDAO().SearchSingleCenterBatch(CenterBatchId, "Cache");
                // A missing batch returns State -1 with no message.
                if (aCenterBatch == null)
                {
                    result.State = -1;
                    return result;
                }
                // A BatchId other than -1 means the center batch is already linked to a
                // registration batch, so it can no longer be edited.
                if (!aCenterBatch.BatchId.Equals(-1))
                {
                    result.State = -1;
                    result.Message = "当前批次已经登记";
                    return result;
                }
            }
            // A null cold-chain number is stored as an empty string.
            if (ColdNumber == null)
            {
                ColdNumber = "";
            }
            CenterBatchDAO aCenterBatchDAO = new CenterBatchDAO();
            CenterBatch newCenterBatch = new CenterBatch();
            newCenterBatch.ApplyHspId = ApplyHspId;
            // The hospital name is copied from the hospital record for ApplyHspId.
            // SearchSingleInfoHsp must find that record, or reading Name fails.
            newCenterBatch.ApplyHspName = new InfoHspDAO().SearchSingleInfoHsp(ApplyHspId).Name;
            newCenterBatch.ColdNumber = ColdNumber;
            newCenterBatch.CreateId = CreateId;
            newCenterBatch.CreateName = new InfoUserExtendDAO().GetUserNameByUserId(CreateId, "");
            newCenterBatch.UpdateTime = BasCommon.GetCurrentDateTime();
            newCenterBatch.CenterHspId = CenterHspId;
            // Status 1 is written on both the insert path and the update path.
            newCenterBatch.Status = 1;
            if (CenterBatchId.Equals(-1))
            {
                // A new id is drawn from BasCommon's serial number source. After the insert, State
                // is the result of the existence check on that id, not a value from the insert.
                newCenterBatch.Id = BasCommon.GetSerialNumber(408);
                aCenterBatchDAO.InsertCenterBatch(newCenterBatch);
                result.State = aCenterBatchDAO.CheckCenterBatchExists(newCenterBatch.Id, null, null, -1);
            }
            else
            {
                newCenterBatch.Id = CenterBatchId;
                // For an update, State is whatever UpdateCenterBatch returns for the rebuilt
                // record.
                result.State = aCenterBatchDAO.UpdateCenterBatch(newCenterBatch);
            }
            // Message carries the batch id on both paths, whatever the State is.
            result.Message = newCenterBatch.Id.ToString();
            return result;
        }

        /// <summary>
        /// 删除批次
        /// </summary>
        /// <param name="CenterBatchId">集中批次ID</param>
        /// <returns></returns>
        public static ReturnDTO DelCenterBatch(long CenterBatchId)
        {
            ReturnDTO result = new ReturnDTO();
            // The batch must exist and must not be registered yet, with the same checks as in
            // UpdateCenterBatch.
            CenterBatch aCenterBatch = new CenterBatchDAO().SearchSingleCenterBatch(CenterBatchId, Constant.FetchLevel_CACHE);
            if (aCenterBatch == null)
            {
                result.State = -1;
                return result;
            }
            if (!aCenterBatch.BatchId.Equals(-1))
            {
                result.State = -1;
                result.Message = "当前批次已经登记";
                return result;
            }
            IList<long> aIList = new List<long>();
            // Collects the ids of this batch's center barcode groups that are still in the
            // unregistered status.
            IList<CenterBarcodeGroup> aICenterBarcodeList = new CenterBarcodeGroupDAO().GetCenterBarcodeGroupInfo(-1L, CenterBatchId, new List<short>() { Constant.CENTER_BARCODE_CENTER_BARCODE_STATUS_UNREGISTERED }, null, null, Constant.FetchLevel_CACHE);

            aIList = aICenterBarcodeList.Select(key => key.Id).ToList();
            string Message = "";
            // The DAO deletes the batch and those groups. Its return value becomes State and its
            // out message becomes Message.
            result.State = new CenterBatchDAO().DelCenterBatch(aIList, CenterBatchId, out Message);
            result.Message = Message;

            return result;
        }

    }
}
