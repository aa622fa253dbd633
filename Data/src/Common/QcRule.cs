using Data.DAO;
using Data.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Data.Common
{
    /// <summary>
    /// Holds no fields; each method is static and creates its own DAO objects on every call.
    /// </summary>
    public static class QcRule
    {
        #region 生成质控点记录

        /// <summary>
        /// Creates QC points for one machine and template, then re-runs the rule checks for each
        /// item written. BeginTime and EndTime bound the reagent lookup, BeginTime alone also sets
        /// the result time limit, and OldItemId, when given, narrows the items to those also
        /// configured for the reagent. Reagents are handled one after another. A reagent with no
        /// sample settings, no items or no results is skipped, but a zero from UpdateReportQcResult
        /// ends the whole call.
        /// </summary>
        public static void ResultDataItem(int MachineId, int TemplateNo, long TemplateId, string BeginTime, string EndTime, IList<int> OldItemId)
        {
            // An empty reagent list for the window means there is nothing to record, so the method
            // ends before any DAO write.
            IList<GetReagentItemInfo> listReagentItemCodeInfo = new QcReagentItemDAO().GetReagentItemInfo(MachineId, BeginTime, EndTime);
            if (listReagentItemCodeInfo.Count.Equals(0))
            {
                return;
            }
            // Several item rows can share one reagent, so the ids are made distinct and each
            // reagent is processed once.
            IList<long>l = listReagentItemCodeInfo.Select<GetReagentItemInfo, long>(key => key.ReagentId).Distinct().ToList();
            foreach (long reagentId in l)
            {
                // The sample settings for this machine and reagent supply the TemplateNo,
                // TimeRange and LevelType used below to place a result into a control level.
                IList<QcItemSample> listItemSample = new QcItemSampleDAO().GetInfoByMachineIdReagentId(MachineId, reagentId);
                if (listItemSample.Count.Equals(0))
                {
                    continue;
                }
                IList<int> listTemplateNo = listItemSample.Select<QcItemSample, int>(key => key.TemplateNo).Distinct().ToList();
                if (listTemplateNo.Count.Equals(0))
                {
                    continue;
                }
                IList<GetReportInfoByQc> listGetReportInfoByQc = new List<GetReportInfoByQc>();

                string TimeLimit = "All";

                // The initial "All" is replaced at once; the limit actually passed to
                // GetItemInfoByQc is whatever Util.GetTimeLimit derives from BeginTime.
                TimeLimit = Util.GetTimeLimit(BeginTime);

                // Items configured for this machine and reagent; OldItemId is narrowed against
                // these.
                IList<int> listTempItemId = new QcReagentItemDAO().GetItemIdByMachineId(MachineId, reagentId);

                IList<int> listItemId = new List<int>();

                // A null OldItemId takes every item configured for the reagent. Otherwise only ids
                // present in both lists stay, in OldItemId's order: OldItemId {3, 7, 9} against
                // configured {7, 9, 12} gives {7, 9}.
                if (OldItemId == null)
                {
                    listItemId = listTempItemId;
                }
                else
                {
                    listItemId = OldItemId.Where(key => listTempItemId.Contains(key)).ToList();
                }
                if (listItemId.Count.Equals(0))
                {
                    continue;
                }

                // Results are fetched by template id and item list. The template number passed in
                // is only stored alongside the results and plays no part in the lookup.
                IList<GetItemInfoByQc> lstGetItemInfoByQc = new ReportItemResultDAO().GetItemInfoByQc(TimeLimit, TemplateId, listItemId);
                if (lstGetItemInfoByQc.Count > 0)
                {
                    // The entry is stamped with the current clock time to the minute, not a time
                    // taken from the results, so the time-range match below depends on when this
                    // method runs.
                    GetReportInfoByQc getReportInfoByQc = new GetReportInfoByQc();
                    getReportInfoByQc.listGetItemInfoByQc = lstGetItemInfoByQc;
                    getReportInfoByQc.TemplateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    getReportInfoByQc.TemplateNumber = TemplateNo;
                    listGetReportInfoByQc.Add(getReportInfoByQc);
                }
                // The report list is created anew for each reagent and receives at most one entry,
                // so this check is what skips a reagent whose item lookup came back empty.
                if (listGetReportInfoByQc.Count.Equals(0))
                {
                    continue;
                }
                if (listGetReportInfoByQc.Count > 0)
                {
                    IList<GetItemTimeByQc> iltd = new List<GetItemTimeByQc>();
                    // xAxis is the date of the earliest entry and becomes the first day of the
                    // range passed to GetQcRulePoint.
                    string xAxis = DateTime.Parse(listGetReportInfoByQc.Min(s => s.TemplateTime)).ToString("yyyy-MM-dd");
                    foreach (GetReportInfoByQc item in listGetReportInfoByQc)
                    {
                        QcItemSample qcItemSample = null;
                        foreach (QcItemSample qis in listItemSample)
                        {
                            if (qis.TemplateNo.Equals(item.TemplateNumber))
                            {
                                // TimeRange is read as "HH:mm-HH:mm". Both ends and the entry time
                                // are turned into HHmm integers so they compare as numbers:
                                // "08:30-12:00" becomes 830 and 1200, and a time of 09:15 becomes
                                // 915, which falls inside.
                                string[] sSplit = qis.TimeRange.Split('-');
                                int itemTime = Convert.ToInt32(DateTime.Parse(item.TemplateTime).ToString("HHmm"));
                                int beginTime = Convert.ToInt32(sSplit[0].Replace(":", ""));
                                int endTime = Convert.ToInt32(sSplit[1].Replace(":", ""));
                                // A start larger than the end means the range crosses midnight.
                                // For "22:00-06:00" (2200 and 600), a time of 2330 matches through
                                // the first test and 0530 through the second, while 1200 matches
                                // neither. Otherwise both ends are inclusive. The first matching
                                // sample wins.
                                if (beginTime > endTime)
                                {
                                    if (itemTime >= beginTime && itemTime <= 2359)
                                    {
                                        qcItemSample = qis;
                                        break;
                                    }
                                    else if (itemTime >= 0 && itemTime <= endTime)
                                    {
                                        qcItemSample = qis;
                                        break;
                                    }
                                }
                                else if (beginTime <= itemTime && endTime >= itemTime)
                                {
                                    qcItemSample = qis;
                                    break;
                                }
                            }
                        }
                        // Without a sample whose template number and time range fit, the entry has
                        // no level type, so nothing is written for it.
                        if (qcItemSample == null)
                        {
                            continue;
                        }
                        // iltd is reused for each entry, so clearing it keeps rows from an earlier
                        // entry out of this write.
                        iltd.Clear();
                        IList<int> listItemIdUpdate = new List<int>();
                        // Each result becomes one row carrying the matched sample's LevelType and
                        // TimeRange plus the entry time. UpdateReportQcResult turns the row into a
                        // point, and the item id is kept for the rule pass.
                        foreach (GetItemInfoByQc itemResult in item.listGetItemInfoByQc)
                        {
                            GetItemTimeByQc itemtime = new GetItemTimeByQc();
                            iltd.Add(itemtime);
                            itemtime.LevelType = qcItemSample.LevelType;
                            itemtime.Result = itemResult.Result;
                            itemtime.TemplateNo = item.TemplateNumber;
                            itemtime.Time = item.TemplateTime;
                            itemtime.ItemId = itemResult.ItemId;
                            itemtime.TimeRange = qcItemSample.TimeRange;
                            listItemIdUpdate.Add(itemResult.ItemId);
                        }
                        // A zero here returns from the whole method, leaving any later entries and
                        // reagents unprocessed.
                        int i = UpdateReportQcResult(MachineId, reagentId, iltd);
                        if (i.Equals(0))
                        {
                            return;
                        }
                        // For each item just written, rules are recomputed from xAxis through
                        // today's date, using the level type of the matched sample.
                        foreach (int s in listItemIdUpdate)
                        {
                            GetQcRulePoint(xAxis, BasCommon.GetCurrentDateTime().ToString("yyyy-MM-dd"), MachineId, reagentId, s, qcItemSample.LevelType);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one QC point and one automatic log entry per usable result row, for a single
        /// machine and reagent. The reagent's ReceiveType picks the policy. 0 appends another point
        /// for the same day and range. 1 writes a point numbered 1 and passes the day's existing
        /// point ids along with it. 2 writes only when the day and range have no point yet. Any
        /// other value writes nothing. Each point goes through its own UpdateInfo call.
        /// </summary>
        public static int UpdateReportQcResult(int MachineId, long ReagentId, IList<GetItemTimeByQc> listGetItemTimeByQc)
        {
            IList<long> listPointId = new List<long>();
            IList<QcAnalysisPoint> listPointInfo = new List<QcAnalysisPoint>();
            IList<QcAnalysisPointLog> listLogInfo = new List<QcAnalysisPointLog>();

            IList<QcItemSample> listItemSample = new QcItemSampleDAO().GetInfoByMachineIdReagentId(MachineId, ReagentId);

            // ReceiveType is read once per call and applies to every row below.
            SearchSingleQcReagentById ssqrbi = new QcReagentDAO().SearchSingleQcReagentById(ReagentId);

            short ReceiveType = ssqrbi.ReceiveType;

            QcAnalysisPointDAO qapd = new QcAnalysisPointDAO();
            // The machine's item settings supply the Formula, Type and ExtractNumber that turn the
            // raw text into a stored number.
            IList<QcMachineItem> lqmi = new QcMachineItemDAO().QcMachineItemByItemInfo(MachineId);
            int i = 0;
            // This is an inner join on item id. A row whose item has no machine setting is
            // dropped, and an item with two settings yields two rows.
            var val = listGetItemTimeByQc.Join(lqmi, result => (long)result.ItemId, item => item.ItemId, (result, item) => new
            {
                Result = result.Result,
                Formula = item.Formula,
                ItemId = item.ItemId,
                Type = item.Type,
                ExtractNumber = item.ExtractNumber,
                Time = result.Time,
                LevelType = result.LevelType,
                TimeRange = result.TimeRange
            }).ToList();
            foreach (var v in val)
            {
                // An empty result string has nothing to store and is skipped without touching the
                // DAOs.
                if (v.Result.Equals(""))
                {
                    continue;
                }
                switch (ReceiveType)
                {
                    case 0:

                        // Existing point ids are looked up for this machine, item, level type,
                        // time range and the result's day, with -1 passed as the second argument.
                        // Only their count is used in this branch.
                        IList<long> listGetId = qapd.GetIdByMachineReagentItemNumberLevelType(MachineId, -1, Convert.ToInt32(v.ItemId), v.LevelType,
                       v.TimeRange, DateTime.Parse(v.Time).ToString("yyyy-MM-dd 00:00:00.000"));

                        QcAnalysisPoint QAP0 = new QcAnalysisPoint();
                        // Formatting to a midnight string and parsing it back drops the time of
                        // day, so a result taken at 14:35 is dated 00:00 of the same day.
                        QAP0.Date = DateTime.Parse(DateTime.Parse(v.Time).ToString("yyyy-MM-dd 00:00:00.000"));
                        QAP0.FlagRandom = 0;
                        QAP0.Id = BasCommon.GetSerialNumber(228);
                        QAP0.ItemId = Convert.ToInt32(v.ItemId);
                        QAP0.LevelType = v.LevelType;
                        QAP0.MachineId = MachineId;
                        QAP0.Note = "";
                        // The new point takes the next sequence number for that day and range: two
                        // existing points give Number 3.
                        QAP0.Number = Convert.ToInt16(listGetId.Count() + 1);
                        QAP0.ReagentId = ReagentId;
                        QAP0.ReceiveFlag = 1;
                        // New points start as RuleType 2 with the empty rule list "[]" and Status
                        // -1; GetQcRulePoint reclassifies them later.
                        QAP0.RuleInfo = "[]";
                        QAP0.RuleType = 2;
                        QAP0.Status = -1;
                        QAP0.TimeRange = v.TimeRange;

                        string result0 = v.Result;
                        // When ExtractNumber is set, the number is pulled out of the text with up
                        // to that many decimals. With ExtractNumber 2, "<5.6 H" has one match,
                        // "5.6", which replaces the text. "1.2-3.4" has two matches, "1.2" and
                        // "-3.4", so the text is left as it was.
                        if (!v.ExtractNumber.Equals((short)0))
                        {
                            System.Text.RegularExpressions.MatchCollection mc = Regex.Matches(result0, @"(\-|\+)?\d+(\.\d{1," + v.ExtractNumber.ToString() + "})?");
                            if (mc.Count.Equals(1))
                            {
                                result0 = mc[0].Value;
                            }
                        }
                        // BasCommon.ChangeResult receives the item Type and Formula with the
                        // cleaned text, and its output is converted to decimal for storage.
                        QAP0.Result = Convert.ToDecimal(BasCommon.ChangeResult(v.Type, result0, v.Formula));
                        listPointInfo.Add(QAP0);

                        // Each point gets a log entry with operator "auto" and -1 ids, linked to
                        // the new point through PointId.
                        QcAnalysisPointLog QAPL0 = new QcAnalysisPointLog();
                        QAPL0.Id = BasCommon.GetSerialNumber(229);
                        QAPL0.OperaDepId = -1;
                        QAPL0.OperaId = -1;
                        QAPL0.OperaName = "auto";
                        QAPL0.OperaTime = BasCommon.GetCurrentDateTime();
                        QAPL0.PointId = QAP0.Id;
                        QAPL0.Status = 1;
                        QAPL0.Type = 0;
                        listLogInfo.Add(QAPL0);

                        // An empty id list goes with this write, so no earlier point is handed
                        // over in this case. The lists are cleared afterwards so the next row is
                        // written on its own.
                        i = qapd.UpdateInfo(listPointId, listLogInfo, listPointInfo);

                        listPointId.Clear(); listLogInfo.Clear(); listPointInfo.Clear();

                        break;
                    case 1:
                        // In this branch the day's existing ids go to UpdateInfo below, in the
                        // same argument where GetQcRulePoint passes the ids of points it
                        // supersedes. The new point is numbered 1.
                        IList<long> listGetId1 = qapd.GetIdByMachineReagentItemNumberLevelType(MachineId, -1, Convert.ToInt32(v.ItemId), v.LevelType,
                       v.TimeRange, DateTime.Parse(v.Time).ToString("yyyy-MM-dd 00:00:00.000"));

                        QcAnalysisPoint QAP2 = new QcAnalysisPoint();
                        QAP2.Date = DateTime.Parse(DateTime.Parse(v.Time).ToString("yyyy-MM-dd 00:00:00.000"));
                        QAP2.FlagRandom = 0;
                        QAP2.Id = BasCommon.GetSerialNumber(228);
                        QAP2.ItemId = Convert.ToInt32(v.ItemId);
                        QAP2.LevelType = v.LevelType;
                        QAP2.MachineId = MachineId;
                        QAP2.Note = "";
                        QAP2.Number = 1;
                        QAP2.ReagentId = ReagentId;
                        QAP2.ReceiveFlag = 1;
                        QAP2.RuleInfo = "[]";
                        QAP2.RuleType = 2;
                        QAP2.Status = -1;
                        QAP2.TimeRange = v.TimeRange;

                        string result2 = v.Result;
                        if (!v.ExtractNumber.Equals((short)0))
                        {
                            System.Text.RegularExpressions.MatchCollection mc = Regex.Matches(result2, @"(\-|\+)?\d+(\.\d{1," + v.ExtractNumber.ToString() + "})?");
                            if (mc.Count.Equals(1))
                            {
                                result2 = mc[0].Value;
                            }
                        }
                        QAP2.Result = Convert.ToDecimal(BasCommon.ChangeResult(v.Type, result2, v.Formula));
                        listPointInfo.Add(QAP2);

                        QcAnalysisPointLog QAPL2 = new QcAnalysisPointLog();
                        QAPL2.Id = BasCommon.GetSerialNumber(229);
                        QAPL2.OperaDepId = -1;
                        QAPL2.OperaId = -1;
                        QAPL2.OperaName = "auto";
                        QAPL2.OperaTime = BasCommon.GetCurrentDateTime();
                        QAPL2.PointId = QAP2.Id;
                        QAPL2.Status = 1;
                        QAPL2.Type = 0;
                        listLogInfo.Add(QAPL2);

                        // Passing listGetId1 instead of the empty listPointId is what sets this
                        // branch apart from case 0.
                        i = qapd.UpdateInfo(listGetId1, listLogInfo, listPointInfo);

                        listPointId.Clear(); listLogInfo.Clear(); listPointInfo.Clear();
                        break;
                    case 2:
                        IList<long> listGetId2 = qapd.GetIdByMachineReagentItemNumberLevelType(MachineId, -1, Convert.ToInt32(v.ItemId), v.LevelType,
                       v.TimeRange, DateTime.Parse(v.Time).ToString("yyyy-MM-dd 00:00:00.000"));

                        // A point is written only if none exists yet for this day and range. The
                        // first result received is the one kept, and later ones are dropped
                        // without error.
                        if (listGetId2.Count().Equals(0))
                        {
                            QcAnalysisPoint QAP1 = new QcAnalysisPoint();
                            QAP1.Date = DateTime.Parse(DateTime.Parse(v.Time).ToString("yyyy-MM-dd 00:00:00.000"));
                            QAP1.FlagRandom = 0;
                            QAP1.Id = BasCommon.GetSerialNumber(228);
                            QAP1.ItemId = Convert.ToInt32(v.ItemId);
                            QAP1.LevelType = v.LevelType;
                            QAP1.MachineId = MachineId;
                            QAP1.Note = "";
                            QAP1.Number = 1;
                            QAP1.ReagentId = ReagentId;
                            QAP1.ReceiveFlag = 1;
                            QAP1.RuleInfo = "[]";
                            QAP1.RuleType = 2;
                            QAP1.Status = -1;
                            QAP1.TimeRange = v.TimeRange;

                            string result1 = v.Result;
                            if (!v.ExtractNumber.Equals((short)0))
                            {
                                System.Text.RegularExpressions.MatchCollection mc = Regex.Matches(result1, @"(\-|\+)?\d+(\.\d{1," + v.ExtractNumber.ToString() + "})?");
                                if (mc.Count.Equals(1))
                                {
                                    result1 = mc[0].Value;
                                }

                            }
                            QAP1.Result = Convert.ToDecimal(BasCommon.ChangeResult(v.Type, result1, v.Formula));
                            listPointInfo.Add(QAP1);

                            QcAnalysisPointLog QAPL1 = new QcAnalysisPointLog();
                            QAPL1.Id = BasCommon.GetSerialNumber(229);
                            QAPL1.OperaDepId = -1;
                            QAPL1.OperaId = -1;
                            QAPL1.OperaName = "auto";
                            QAPL1.OperaTime = BasCommon.GetCurrentDateTime();
                            QAPL1.PointId = QAP1.Id;
                            QAPL1.Status = 1;
                            QAPL1.Type = 0;
                            listLogInfo.Add(QAPL1);

                            i = qapd.UpdateInfo(listPointId, listLogInfo, listPointInfo);

                            listPointId.Clear(); listLogInfo.Clear(); listPointInfo.Clear();
                        }

                        break;
                }
            }
            // The method reports 1 whenever it completes; the UpdateInfo results held in i do not
            // change the return value.
            return 1;
        }
        #endregion

        #region 规则计算
        /// <summary>
        /// 规则计算
        /// </summary>
        public static ReturnData GetQcRulePoint(string BeginTime, string EndTime, int MachineId, long ReagentId, int ItemId, short LevelType, bool updatePoint = true)
        {
            // Reclassifies every point of one machine, reagent, item and level type for each day
            // from BeginTime to EndTime, then rebuilds each day's line. It needs exactly one
            // active level setting with a nonzero SD. With updatePoint false, only the day lines
            // are rebuilt. State 1 means every day succeeded. State -1 with a message means it
            // stopped at the first failure, and changes made for earlier days are not undone here.
            ReturnData rtn = new ReturnData();

            QcItemSpcDAO qisd = new QcItemSpcDAO();
            QcAnalysisPointDAO qapd = new QcAnalysisPointDAO();
            QcAnalysisPointLogDAO qapld = new QcAnalysisPointLogDAO();
            QcItemLevelDAO qild = new QcItemLevelDAO();
            QcAnalysisDayLineDAO qadld = new QcAnalysisDayLineDAO();

            // These are the rules configured for the item on this machine. Each one supplies a
            // Name that selects a check below and a Type that sets the point's outcome.
            IList<GetSpcByItemId> listGetSpcByItemId = qisd.GetSpcByItemId(ItemId, MachineId);

            IList<long> listReagentId = new List<long>();
            listReagentId.Add(ReagentId);
            // Only levels with Status 1 and the requested level type count.
            IList<QcItemLevel> listQcItemLevel = qild.GetLevelTypeInfo(MachineId, listReagentId, ItemId)
                .Where(key => key.Status.Equals((short)1))
                .Where(key => key.LevelType.Equals(LevelType))
                .ToList();
            QcItemLevel qcItemLevel = new QcItemLevel();
            // Zero or several matching levels leave the target value ambiguous, so the call stops
            // before reading any points.
            if (!listQcItemLevel.Count.Equals(1))
            {
                rtn.State = -1;
                rtn.Message = "水平参数设置有误";
                return rtn;
            }
            qcItemLevel = listQcItemLevel[0];
            // The rule checks divide by SD, and decimal division by zero throws, so a zero base SD
            // is rejected before any day is processed.
            if (qcItemLevel.Sd.Equals(0))
            {
                rtn.State = -1;
                rtn.Message = "水平参数设置有误";
                return rtn;
            }
            DateTime endTime = Convert.ToDateTime(EndTime);
            DateTime beginTime = Convert.ToDateTime(BeginTime);

            // Breakpoints are dated periods with their own target value, SD and CV. These override
            // the level's base values for the days inside them.
            IList<QcItemLevelBreakpointInfo> listQcItemLevelBreakpointInfo = new QcItemLevelBreakpointDAO().GetInfoByLevelId(new List<long>() { qcItemLevel.Id }); ;

            IList<DateTime> dateList = new List<DateTime>();
            IList<DateTime> dateTList = new List<DateTime>();

            if (listQcItemLevelBreakpointInfo.Count > 0)
            {
                foreach (QcItemLevelBreakpointInfo item in listQcItemLevelBreakpointInfo)
                {
                    // dateTList collects every day covered by any breakpoint, both ends included,
                    // stepping one day at a time from each BeginTime.
                    for (DateTime dt = item.BeginTime; dt <= item.EndTime; dt = dt.AddDays(1))
                    {
                        dateTList.Add(dt);
                    }
                }
            }
            // qcItemLevel is overwritten in place on breakpoint days, so the base values are kept
            // here and restored on days outside every breakpoint.
            var baseTargetValue = qcItemLevel.TargetValue;
            var baseSd = qcItemLevel.Sd;
            var baseCv = qcItemLevel.Cv;
            // Days run inclusively, so equal BeginTime and EndTime process exactly one day.
            for (DateTime dt = beginTime; dt <= endTime; dt = dt.AddDays(1))
            {
                if (listQcItemLevelBreakpointInfo.Count > 0)
                {
                    // If several breakpoints cover the day, the first one returned is used.
                    List<QcItemLevelBreakpointInfo> lqlbi = listQcItemLevelBreakpointInfo.Where(key => dt >= key.BeginTime).Where(key => dt <= key.EndTime).ToList();
                    if (lqlbi.Count > 0)
                    {
                        qcItemLevel.TargetValue = lqlbi[0].TargetValue;
                        qcItemLevel.Sd = lqlbi[0].Sd;
                        qcItemLevel.Cv = lqlbi[0].Cv;

                        // dateList becomes the days of the active breakpoint and limits the
                        // history read below to that period.
                        dateList.Clear();
                        for (DateTime dtb = lqlbi[0].BeginTime; dtb <= lqlbi[0].EndTime; dtb = dtb.AddDays(1))
                        {
                            dateList.Add(dtb);
                        }
                    }
                    else
                    {
                        // Outside every breakpoint the base values come back and dateList is
                        // emptied. This makes the history loop stop at breakpoint days instead.
                        qcItemLevel.TargetValue = baseTargetValue;
                        qcItemLevel.Sd = baseSd;
                        qcItemLevel.Cv = baseCv;
                        dateList.Clear();
                    }
                }
                int i = 1;
                if (updatePoint)
                {
                    IList<QcAnalysisPoint> listQcAnalysisPoint = new List<QcAnalysisPoint>();
                    // listGetId gathers the ids being superseded, listQcAnalysisPoint their
                    // replacements and listLogInfo the copied logs. All three are written together
                    // after the day's points.
                    IList<long> listGetId = new List<long>();
                    IList<QcAnalysisPointLog> listLogInfo = new List<QcAnalysisPointLog>();

                    // All points of the day, from 00:00 to 23:59, are reclassified below.
                    IList<QcAnalysisPoint> listPointInfo = qapd.GetPointAllInfo(MachineId, listReagentId, ItemId, dt.ToString("yyyy-MM-dd 00:00"), dt.ToString("yyyy-MM-dd 23:59"), LevelType);
                    // Day-line history runs from twelve days before dt to the day before, with 2
                    // and 11 passed through to the DAO. Only the first eleven entries can fill a
                    // slot below.
                    IList<GetDayLineInfo> listGetDayLineInfo = qadld.GetDayLineInfo(MachineId, listReagentId, ItemId, LevelType, dt.AddDays(-12).ToString("yyyy-MM-dd 00:00"), dt.AddDays(-1).ToString("yyyy-MM-dd 00:00"), 2, 11);

                    // Slots stay null when the history is shorter, and the null checks in the rule
                    // switch rely on that to skip rules.
                    decimal? Result11 = null;
                    decimal? Result10 = null;
                    decimal? Result9 = null;
                    decimal? Result8 = null;
                    decimal? Result7 = null;
                    decimal? Result6 = null;
                    decimal? Result5 = null;
                    decimal? Result4 = null;
                    decimal? Result3 = null;
                    decimal? Result2 = null;
                    decimal? Result1 = null;

                    // Entries fill Result1 to Result11 in list order, and the rule calls treat
                    // Result1 as the nearest earlier value. The loop stops at the first entry from
                    // another period: inside a breakpoint, at one dated outside it; outside all
                    // breakpoints, at one dated inside any. Take a breakpoint starting on the 1st,
                    // with day lines dated the 3rd, 2nd and 1st, then the previous month's last
                    // day. Only Result1 to Result3 are set, so 4-1s can run but 7-T cannot.
                    for (int n = 1; n <= listGetDayLineInfo.Count; n++)
                    {
                        GetDayLineInfo gdli = listGetDayLineInfo[n - 1];
                        if (dateList.Count > 0)
                        {
                            if (!dateList.Contains(gdli.Date))
                            {
                                break;
                            }
                        }
                        else if (dateList.Count.Equals(0) && dateTList.Count > 0)
                        {
                            if (dateTList.Contains(gdli.Date))
                            {
                                break;
                            }
                        }
                        decimal Result = gdli.Result;
                        switch (n)
                        {
                            case 1: Result1 = Result; break;
                            case 2: Result2 = Result; break;
                            case 3: Result3 = Result; break;
                            case 4: Result4 = Result; break;
                            case 5: Result5 = Result; break;
                            case 6: Result6 = Result; break;
                            case 7: Result7 = Result; break;
                            case 8: Result8 = Result; break;
                            case 9: Result9 = Result; break;
                            case 10: Result10 = Result; break;
                            case 11: Result11 = Result; break;
                        }
                    }
                    // Each point is judged on its own against the same history; points of the same
                    // day do not feed each other's checks.
                    foreach (QcAnalysisPoint qap in listPointInfo)
                    {
                        decimal result = Convert.ToDecimal(qap.Result);
                        IList<RuleInfoDTO> riDTO = new List<RuleInfoDTO>();
                        bool fbool = false;
                        bool sbool = false;
                        bool xbool = false;
                        // 1-2s acts as a gate. Unless the point lies beyond 2 SD, no configured
                        // rule is tried and the point falls to the unflagged branch, even when a
                        // trend rule would hold. With target 5.0 and SD 0.2, a result of 5.5 gives
                        // z = 2.5 and passes the gate.
                        if (Rule1_2s(result, qcItemLevel.TargetValue, qcItemLevel.Sd))
                        {
                            foreach (GetSpcByItemId item in listGetSpcByItemId)
                            {
                                bool flag = false;
                                // A Name outside these cases leaves flag false. Rules that look
                                // back run only when every earlier slot they need holds a value,
                                // so a short history skips them silently.
                                switch (item.Name)
                                {
                                    case "1-2s": flag = Rule1_2s(result, qcItemLevel.TargetValue, qcItemLevel.Sd); break;
                                    case "1-3s":
                                        flag = Rule1_3s(result, qcItemLevel.TargetValue, qcItemLevel.Sd);
                                        break;
                                    case "2-2s":
                                        if (Result1 != null)
                                        {
                                            flag = Rule2_2s(Convert.ToDecimal(Result1), result, qcItemLevel.TargetValue, qcItemLevel.Sd);
                                        }
                                        break;
                                    case "R-4s":
                                        if (Result1 != null)
                                        {
                                            flag = RuleR_4s(Convert.ToDecimal(Result1), result, qcItemLevel.TargetValue, qcItemLevel.Sd);
                                        }
                                        break;
                                    case "3-1s":
                                        if (Result1 != null && Result2 != null)
                                        {
                                            flag = Rule3_1s(Convert.ToDecimal(Result2), Convert.ToDecimal(Result1), result, qcItemLevel.TargetValue, qcItemLevel.Sd);
                                        }
                                        break;
                                    case "4-1s":
                                        if (Result1 != null && Result2 != null && Result3 != null)
                                        {
                                            flag = Rule4_1s(Convert.ToDecimal(Result3), Convert.ToDecimal(Result2), Convert.ToDecimal(Result1), result, qcItemLevel.TargetValue, qcItemLevel.Sd);
                                        }
                                        break;
                                    case "7-T":
                                        if (Result1 != null && Result2 != null && Result3 != null && Result4 != null && Result5 != null && Result6 != null)
                                        {
                                            flag = Rule7_T(Convert.ToDecimal(Result6), Convert.ToDecimal(Result5), Convert.ToDecimal(Result4), Convert.ToDecimal(Result3), Convert.ToDecimal(Result2), Convert.ToDecimal(Result1), result, qcItemLevel.TargetValue, qcItemLevel.Sd);
                                        }
                                        break;
                                    case "7-x":
                                        if (Result1 != null && Result2 != null && Result3 != null && Result4 != null && Result5 != null && Result6 != null)
                                        {
                                            flag = Rule7_X(Convert.ToDecimal(Result6), Convert.ToDecimal(Result5), Convert.ToDecimal(Result4), Convert.ToDecimal(Result3), Convert.ToDecimal(Result2), Convert.ToDecimal(Result1), result, qcItemLevel.TargetValue, qcItemLevel.Sd);
                                        }
                                        break;
                                    case "8-x":
                                        if (Result1 != null && Result2 != null && Result3 != null && Result4 != null && Result5 != null && Result6 != null && Result7 != null)
                                        {
                                            flag = Rule8_X(Convert.ToDecimal(Result7), Convert.ToDecimal(Result6), Convert.ToDecimal(Result5), Convert.ToDecimal(Result4), Convert.ToDecimal(Result3), Convert.ToDecimal(Result2), Convert.ToDecimal(Result1), result, qcItemLevel.TargetValue, qcItemLevel.Sd);
                                        }
                                        break;
                                    case "9-x":
                                        if (Result1 != null && Result2 != null && Result3 != null && Result4 != null && Result5 != null && Result6 != null && Result7 != null && Result8 != null)
                                        {
                                            flag = Rule9_X(Convert.ToDecimal(Result8), Convert.ToDecimal(Result7), Convert.ToDecimal(Result6), Convert.ToDecimal(Result5), Convert.ToDecimal(Result4), Convert.ToDecimal(Result3), Convert.ToDecimal(Result2), Convert.ToDecimal(Result1), result, qcItemLevel.TargetValue, qcItemLevel.Sd);
                                        }
                                        break;
                                    case "10-x":
                                        if (Result1 != null && Result2 != null && Result3 != null && Result4 != null && Result5 != null && Result6 != null && Result7 != null && Result8 != null && Result9 != null)
                                        {
                                            flag = Rule10_X(Convert.ToDecimal(Result9), Convert.ToDecimal(Result8), Convert.ToDecimal(Result7), Convert.ToDecimal(Result6), Convert.ToDecimal(Result5), Convert.ToDecimal(Result4), Convert.ToDecimal(Result3), Convert.ToDecimal(Result2), Convert.ToDecimal(Result1), result, qcItemLevel.TargetValue, qcItemLevel.Sd);
                                        }
                                        break;
                                    case "12-x":
                                        if (Result1 != null && Result2 != null && Result3 != null && Result4 != null && Result5 != null && Result6 != null && Result7 != null && Result8 != null && Result9 != null && Result10 != null && Result11 != null)
                                        {
                                            flag = Rule12_X(Convert.ToDecimal(Result11), Convert.ToDecimal(Result10), Convert.ToDecimal(Result9), Convert.ToDecimal(Result8), Convert.ToDecimal(Result7), Convert.ToDecimal(Result6), Convert.ToDecimal(Result5), Convert.ToDecimal(Result4), Convert.ToDecimal(Result3), Convert.ToDecimal(Result2), Convert.ToDecimal(Result1), result, qcItemLevel.TargetValue, qcItemLevel.Sd);
                                        }
                                        break;
                                }
                                if (flag)
                                {
                                    // Type 0 sets fbool, 3 sets xbool and 1 sets sbool. A rule of
                                    // any other Type is still listed in riDTO but raises none of
                                    // the three.
                                    if (item.Type.Equals((short)0))
                                    {
                                        fbool = true;
                                    }
                                    else if(item.Type.Equals((short)3)){
                                        xbool = true;
                                    }else if(item.Type.Equals((short)1)){
                                        sbool = true;
                                    }
                                    // Every triggered rule is listed with its Type and Name,
                                    // whichever outcome wins.
                                    riDTO.Add(new RuleInfoDTO(item.Type, item.Name));
                                }
                            }
                        }
                        // Only one outcome applies to each point, in this order: Type 0 over Type
                        // 3 over Type 1 over none. The triggered rules are stored as JSON of
                        // riDTO.
                        if (fbool)
                        {
                            string rjson = Newtonsoft.Json.JsonConvert.SerializeObject(riDTO);
                            // Nothing is written when the point already has this RuleType and
                            // identical rule JSON, so repeated runs over the same day leave
                            // unchanged points alone.
                            if (!qap.RuleType.Equals((short)0) || !qap.RuleInfo.Equals(rjson))
                            {
                                // A changed point is re-issued. The old id goes into listGetId,
                                // and the same object gets a new id and reset Status and CheckId
                                // before being queued as a new point.
                                long Pointid = qap.Id;
                                listGetId.Add(Pointid);

                                qap.RuleType = 0; qap.RuleInfo = rjson;

                                qap.Id = BasCommon.GetSerialNumber(228);
                                // This branch is the only one that sets ReceiveFlag to 0; the
                                // other outcomes set it to 1.
                                qap.ReceiveFlag = 0;
                                qap.Status = -1;
                                qap.CheckId = -1;
                                listQcAnalysisPoint.Add(qap);

                                // The old point's log entry is fetched and reused with a new id,
                                // Type 2 and the new PointId, so the new point carries the
                                // original log details.
                                QcAnalysisPointLog qcal = qapld.SearchSingleQcAnalysisPointLogByPointId(Pointid);

                                qcal.Id = BasCommon.GetSerialNumber(229);
                                qcal.Type = 2;
                                qcal.PointId = qap.Id;
                                listLogInfo.Add(qcal);
                            }
                        }
                        else if (xbool)
                        {
                            string rjson = Newtonsoft.Json.JsonConvert.SerializeObject(riDTO);
                            if (!qap.RuleType.Equals((short)3) || !qap.RuleInfo.Equals(rjson))
                            {
                                long Pointid = qap.Id;
                                listGetId.Add(Pointid);

                                qap.RuleType = 3; qap.RuleInfo = rjson;
                                qap.ReceiveFlag = 1;
                                qap.Id = BasCommon.GetSerialNumber(228);
                                qap.Status = -1;
                                qap.CheckId = -1;
                                listQcAnalysisPoint.Add(qap);

                                QcAnalysisPointLog qcal = qapld.SearchSingleQcAnalysisPointLogByPointId(Pointid);

                                qcal.Id = BasCommon.GetSerialNumber(229);
                                qcal.Type = 2;
                                qcal.PointId = qap.Id;
                                listLogInfo.Add(qcal);
                            }
                        }
                        else if (sbool)
                        {
                            string rjson = Newtonsoft.Json.JsonConvert.SerializeObject(riDTO);
                            if (!qap.RuleType.Equals((short)1) || !qap.RuleInfo.Equals(rjson))
                            {
                                long Pointid = qap.Id;
                                listGetId.Add(Pointid);

                                qap.RuleType = 1; qap.RuleInfo = rjson;
                                qap.ReceiveFlag = 1;
                                qap.Id = BasCommon.GetSerialNumber(228);
                                qap.Status = -1;
                                qap.CheckId = -1;
                                listQcAnalysisPoint.Add(qap);

                                QcAnalysisPointLog qcal = qapld.SearchSingleQcAnalysisPointLogByPointId(Pointid);

                                qcal.Id = BasCommon.GetSerialNumber(229);
                                qcal.Type = 2;
                                qcal.PointId = qap.Id;
                                listLogInfo.Add(qcal);
                            }
                        }
                        else
                        {
                            // Only RuleType is compared here, since this outcome always stores
                            // "[]" as its rule list.
                            if (!qap.RuleType.Equals((short)2))
                            {
                                long Pointid = qap.Id;
                                listGetId.Add(Pointid);
                                qap.RuleType = 2; qap.RuleInfo = "[]";
                                qap.ReceiveFlag = 1;
                                qap.Id = BasCommon.GetSerialNumber(228);
                                qap.Status = -1;
                                qap.CheckId = -1;
                                listQcAnalysisPoint.Add(qap);

                                QcAnalysisPointLog qcal = qapld.SearchSingleQcAnalysisPointLogByPointId(Pointid);

                                qcal.Id = BasCommon.GetSerialNumber(229);
                                qcal.Type = 2;
                                qcal.PointId = qap.Id;
                                listLogInfo.Add(qcal);
                            }
                        }
                    }
                    // All changed points of the day go in one UpdateInfo call, which is made even
                    // when the lists are empty. Any result other than 1 stops the whole
                    // recalculation.
                    i = qapd.UpdateInfo(listGetId, listLogInfo, listQcAnalysisPoint);
                    if (!i.Equals(1))
                    {
                        rtn.State = -1;
                        rtn.Message = "更新点数据有误";
                        return rtn;
                    }
                }
                // The day line for dt is rebuilt after the point write, so it reads the points as
                // UpdateInfo left them. This step also runs when updatePoint is false.
                i = UpdateQcRuleDay(dt.ToString("yyyy-MM-dd"), dt.ToString("yyyy-MM-dd"), MachineId, ReagentId, ItemId, LevelType).State;
                if (!i.Equals(1))
                {
                    rtn.State = -1;
                    rtn.Message = "更新日连线数据有误";
                    return rtn;
                }
            }
            rtn.State = 1;
            return rtn;
        }

        /// <summary>
        /// 更新日连线
        /// </summary>
        public static ReturnData UpdateQcRuleDay(string BeginTime, string EndTime, int MachineId, long ReagentId, int ItemId, short LevelType)
        {
            // Rebuilds the day-line record for each day from BeginTime to EndTime, for one
            // machine, reagent, item and level type. The line is built from the day's points
            // fetched with type 2, the RuleType that GetQcRulePoint gives points no rule flagged.
            // A day without such points passes only its stored line's id. A failed write stops the
            // loop with State -1.
            ReturnData rtn = new ReturnData();

            DateTime endTime = Convert.ToDateTime(EndTime);
            DateTime beginTime = Convert.ToDateTime(BeginTime);
            QcAnalysisPointDAO qpd = new QcAnalysisPointDAO();
            QcAnalysisDayLineDAO qdld = new QcAnalysisDayLineDAO();
            for (DateTime dt = beginTime; dt <= endTime; dt = dt.AddDays(1))
            {
                QcAnalysisDayLine qdl = new QcAnalysisDayLine();

                long id = -1;

                IList<short> alltype = new List<short>();
                alltype.Add((short)2);

                IList<long> listReagentId = new List<long>();
                listReagentId.Add(ReagentId);

                // Points are read for the whole day, 00:00 to 23:59, together with any line
                // already stored for that day.
                IList<QcAnalysisPoint> qAPlist = qpd.GetPointAllInfo(MachineId, listReagentId, ItemId, dt.ToString("yyyy-MM-dd 00:00"), dt.ToString("yyyy-MM-dd 23:59"), LevelType, alltype);
                qdl = qdld.GetIdByMachineReagentItemLevelType(MachineId, ReagentId, ItemId, LevelType, dt.ToString("yyyy-MM-dd 00:00"), dt.ToString("yyyy-MM-dd 23:59"));
                bool addBool = false;
                // A new line is built only when the day has no stored line but does have points.
                // addBool then selects the insert form of UpdateInfo below.
                if (qdl == null && qAPlist.Count > 0)
                {
                    addBool = true;
                    qdl = new QcAnalysisDayLine();
                    qdl.Date = dt;
                    qdl.ItemId = ItemId;
                    qdl.LevelType = LevelType;
                    qdl.MachineId = MachineId;
                    qdl.ReagentId = ReagentId;
                    qdl.Id = BasCommon.GetSerialNumber(230);
                }
                switch (qAPlist.Count)
                {
                    // With no points, the stored line's id, if there is one, goes to UpdateInfo in
                    // id and no line object is passed. With neither points nor a stored line, id
                    // stays -1 and both objects are null.
                    case 0:
                        if (qdl != null)
                        {
                            id = qdl.Id;
                        }
                        qdl = null;
                        break;
                    case 1:
                        // A single point is used directly: FlagMean 0, with its id and its result.
                        qdl.FlagMean = 0;
                        qdl.PointId = qAPlist[0].Id.ToString();
                        qdl.Result = qAPlist[0].Result;
                        break;
                    default:
                        // Several points are averaged and all their ids are joined. Results 5.1
                        // and 5.3 with ids 101 and 102 give Result 5.2, FlagMean 1 and PointId
                        // "101,102"; the "-1" set first is overwritten.
                        qdl.FlagMean = 1;
                        qdl.PointId = "-1";
                        qdl.Result = qAPlist.Average(key => key.Result);
                        string[] splist = qAPlist.Select(key => Convert.ToString(key.Id)).ToArray();
                        qdl.PointId = string.Join(",", splist);
                        break;
                }
                int i = -1;
                // A new line goes in the second argument and an existing one in the third.
                // UpdateInfo must return 1 for the day to count.
                if (addBool)
                {
                    i = qdld.UpdateInfo(id, qdl, null);
                }
                else
                {
                    i = qdld.UpdateInfo(id, null, qdl);
                }
                if (!i.Equals(1))
                {
                    rtn.State = -1;
                    rtn.Message = "更新日连线数据失败";
                    return rtn;
                }
            }
            rtn.State = 1;
            return rtn;
        }
        #endregion

        #region 质控规则计算

        /// <summary>
        /// Rule1-2s：超出X±2SD
        /// </summary>
        public static bool Rule1_2s(decimal Result, decimal X, decimal SD)
        {
            // Converts the result to a z-score against the target value and SD. The test is
            // strict, so exactly 2 SD does not trigger: with target 10 and SD 1, a result of 12
            // gives z = 2 and false, while 12.1 gives 2.1 and true. A zero SD throws.
            bool flag = false;
            decimal result = (Result - X) / SD;
            if (result > 2 || result < -2)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Rule1-3s：超出X±3SD
        /// </summary>
        public static bool Rule1_3s(decimal Result, decimal X, decimal SD)
        {
            // Uses the same z-score as Rule1_2s with a 3 SD limit. With target 10 and SD 2, a
            // result of 16.2 gives z = 3.1 and true, while 16 gives exactly 3 and false.
            bool flag = false;
            decimal result = (Result - X) / SD;
            if (result > 3 || result < -3)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Rule2-2s:2个连续点>2SD
        /// </summary>
        public static bool Rule2_2s(decimal BeforeResult, decimal Result, decimal X, decimal SD)
        {
            bool flag = false;
            // The previous and current z-scores must both pass 2 on the same side. z values of 2.3
            // then -2.4 straddle the target and return false.
            decimal result = (Result - X) / SD;
            decimal result1 = (BeforeResult - X) / SD;
            if (result > 2 && result1 > 2)
            {
                flag = true;
            }
            else if (result < -2 && result1 < -2)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Rule3-1s:3个连续点>1SD
        /// </summary>
        public static bool Rule3_1s(decimal BeforeResult2, decimal BeforeResult1, decimal Result, decimal X, decimal SD)
        {
            bool flag = false;
            // All three z-scores must exceed 1 on the same side, strictly: 1.2, 1.5, 1.0 fails
            // because 1.0 is not above 1.
            decimal result = (Result - X) / SD;
            decimal result1 = (BeforeResult1 - X) / SD;
            decimal result2 = (BeforeResult2 - X) / SD;
            if (result > 1 && result1 > 1 && result2 > 1)
            {
                flag = true;
            }
            else if (result < -1 && result1 < -1 && result2 < -1)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Rule4-1s：4个连续点>1SD
        /// </summary>
        public static bool Rule4_1s(decimal BeforeResult3, decimal BeforeResult2, decimal BeforeResult1, decimal Result, decimal X, decimal SD)
        {
            bool flag = false;
            // Extends the 3-1s test to four values. One value on the other side, or one exactly at
            // 1 SD, clears the flag.
            decimal result = (Result - X) / SD;
            decimal result1 = (BeforeResult1 - X) / SD;
            decimal result2 = (BeforeResult2 - X) / SD;
            decimal result3 = (BeforeResult3 - X) / SD;
            if (result > 1 && result1 > 1 && result2 > 1 && result3 > 1)
            {
                flag = true;
            }
            else if (result < -1 && result1 < -1 && result2 < -1 && result3 < -1)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Rule7-T：7个连续点呈单向趋势
        /// </summary>
        public static bool Rule7_T(decimal BeforeResult6, decimal BeforeResult5, decimal BeforeResult4, decimal BeforeResult3, decimal BeforeResult2, decimal BeforeResult1, decimal Result, decimal X, decimal SD)
        {
            bool flag = false;
            // Compares raw results, not z-scores, and allows ties. Seven equal values satisfy both
            // chains, and 4, 5, 5, 6, 7, 7, 8 from oldest to current counts as a rising run.
            if (Result >= BeforeResult1 && BeforeResult1 >= BeforeResult2
                && BeforeResult2 >= BeforeResult3 && BeforeResult3 >= BeforeResult4
                && BeforeResult4 >= BeforeResult5 && BeforeResult5 >= BeforeResult6)
            {
                flag = true;
            }
            else if (Result <= BeforeResult1 && BeforeResult1 <= BeforeResult2
                && BeforeResult2 <= BeforeResult3 && BeforeResult3 <= BeforeResult4
                && BeforeResult4 <= BeforeResult5 && BeforeResult5 <= BeforeResult6)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// RuleR-4s:在连续两点间的差异
        /// </summary>
        public static bool RuleR_4s(decimal BeforeResult, decimal Result, decimal X, decimal SD)
        {
            bool flag = false;
            // Flags when the current z-score differs from the previous one by more than 4 in
            // either direction. Previous -2.1 and current 2.0 differ by 4.1 and return true, while
            // -2.0 and 2.0 differ by exactly 4 and return false.
            decimal result = (Result - X) / SD;
            decimal result1 = (BeforeResult - X) / SD;
            if (result - result1 < -4 || result - result1 > 4)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Rule7-x：7个连续点都偏向一边
        /// </summary>
        public static bool Rule7_X(decimal BeforeResult6, decimal BeforeResult5, decimal BeforeResult4, decimal BeforeResult3, decimal BeforeResult2, decimal BeforeResult1, decimal Result, decimal X, decimal SD)
        {
            bool flag = false;
            // Compares the raw values with the target X and counts ties on both sides. A value
            // equal to X never breaks a run, so seven values all equal to X return true.
            if (Result >= X && BeforeResult1 >= X && BeforeResult2 >= X && BeforeResult3 >= X && BeforeResult4 >= X && BeforeResult5 >= X && BeforeResult6 >= X)
            {
                flag = true;
            }
            else if (Result <= X && BeforeResult1 <= X && BeforeResult2 <= X && BeforeResult3 <= X && BeforeResult4 <= X && BeforeResult5 <= X && BeforeResult6 <= X)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Rule8-x：8个连续点都偏向一边
        /// </summary>
        public static bool Rule8_X(decimal BeforeResult7, decimal BeforeResult6, decimal BeforeResult5, decimal BeforeResult4, decimal BeforeResult3, decimal BeforeResult2, decimal BeforeResult1, decimal Result, decimal X, decimal SD)
        {
            bool flag = false;
            // Applies the same side test as Rule7_X over eight values; any one value on the far
            // side of X returns false.
            if (Result >= X && BeforeResult1 >= X && BeforeResult2 >= X && BeforeResult3 >= X && BeforeResult4 >= X && BeforeResult5 >= X && BeforeResult6 >= X && BeforeResult7 >= X)
            {
                flag = true;
            }
            else if (Result <= X && BeforeResult1 <= X && BeforeResult2 <= X && BeforeResult3 <= X && BeforeResult4 <= X && BeforeResult5 <= X && BeforeResult6 <= X && BeforeResult7 <= X)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Rule9-x：9个连续点都偏向一边
        /// </summary>
        public static bool Rule9_X(decimal BeforeResult8, decimal BeforeResult7, decimal BeforeResult6, decimal BeforeResult5, decimal BeforeResult4, decimal BeforeResult3, decimal BeforeResult2, decimal BeforeResult1, decimal Result, decimal X, decimal SD)
        {
            bool flag = false;
            // Applies the same test over nine values, the current result included.
            if (Result >= X && BeforeResult1 >= X && BeforeResult2 >= X && BeforeResult3 >= X && BeforeResult4 >= X && BeforeResult5 >= X && BeforeResult6 >= X && BeforeResult7 >= X && BeforeResult8 >= X)
            {
                flag = true;
            }
            else if (Result <= X && BeforeResult1 <= X && BeforeResult2 <= X && BeforeResult3 <= X && BeforeResult4 <= X && BeforeResult5 <= X && BeforeResult6 <= X && BeforeResult7 <= X && BeforeResult8 <= X)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Rule10-x：10个连续点都偏向一边
        /// </summary>
        public static bool Rule10_X(decimal BeforeResult9, decimal BeforeResult8, decimal BeforeResult7, decimal BeforeResult6, decimal BeforeResult5, decimal BeforeResult4, decimal BeforeResult3, decimal BeforeResult2, decimal BeforeResult1, decimal Result, decimal X, decimal SD)
        {
            bool flag = false;
            // Applies the same test over ten values. GetQcRulePoint runs it only when Result1 to
            // Result9 all hold history.
            if (Result >= X && BeforeResult1 >= X && BeforeResult2 >= X && BeforeResult3 >= X && BeforeResult4 >= X && BeforeResult5 >= X && BeforeResult6 >= X && BeforeResult7 >= X && BeforeResult8 >= X && BeforeResult9 >= X)
            {
                flag = true;
            }
            else if (Result <= X && BeforeResult1 <= X && BeforeResult2 <= X && BeforeResult3 <= X && BeforeResult4 <= X && BeforeResult5 <= X && BeforeResult6 <= X && BeforeResult7 <= X && BeforeResult8 <= X && BeforeResult9 <= X)
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Rule12-x：12个连续点都偏向一边
        /// </summary>
        public static bool Rule12_X(decimal BeforeResult11, decimal BeforeResult10, decimal BeforeResult9, decimal BeforeResult8, decimal BeforeResult7, decimal BeforeResult6, decimal BeforeResult5, decimal BeforeResult4, decimal BeforeResult3, decimal BeforeResult2, decimal BeforeResult1, decimal Result, decimal X, decimal SD)
        {
            bool flag = false;
            // Applies the same test over twelve values. It needs eleven earlier results, the most
            // the history slots in GetQcRulePoint can hold.
            if (Result >= X && BeforeResult1 >= X && BeforeResult2 >= X && BeforeResult3 >= X && BeforeResult4 >= X && BeforeResult5 >= X && BeforeResult6 >= X && BeforeResult7 >= X && BeforeResult8 >= X && BeforeResult9 >= X && BeforeResult10 >= X && BeforeResult11 >= X)
            {
                flag = true;
            }
            else if (Result <= X && BeforeResult1 <= X && BeforeResult2 <= X && BeforeResult3 <= X && BeforeResult4 <= X && BeforeResult5 <= X && BeforeResult6 <= X && BeforeResult7 <= X && BeforeResult8 <= X && BeforeResult9 <= X && BeforeResult10 <= X && BeforeResult11 <= X)
            {
                flag = true;
            }
            return flag;
        }
        #endregion

        #region 实体类
        /// <summary>
        /// Pairs a template number with its template id.
        /// </summary>
        public class TemplateData
        {
            public int TemplateNumber { get; set; }
            public long TemplateId { get; set; }
        }

        /// <summary>
        /// One result row for UpdateReportQcResult: the raw result text and entry time from
        /// ResultDataItem, with the level type and time range of the sample setting it matched.
        /// </summary>
        public class GetItemTimeByQc
        {
            /// <summary>
            /// Kept as text. UpdateReportQcResult skips empty values and may trim the text to a
            /// single number before converting it.
            /// </summary>
            public string Result { get; set; }
            /// <summary>
            /// Formatted "yyyy-MM-dd HH:mm"; only its date part reaches the stored point.
            /// </summary>
            public string Time { get; set; }
            public short LevelType { get; set; }
            public int TemplateNo { get; set; }
            public int ItemId { get; set; }
            /// <summary>
            /// Stored on the point, and used together with the day to find existing points in
            /// UpdateReportQcResult.
            /// </summary>
            public string TimeRange { get; set; }
        }
        #endregion
    }
}
