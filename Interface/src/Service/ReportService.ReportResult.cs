/*
 * Adds instrument results to a report and serves report queries. AddItem turns the channel codes
 * an instrument sends into new item-result log rows and audit rows. It then adds any calculated
 * item whose expression inputs are now all present, appends the instrument's group to the
 * barcode's group list, and hands everything to one DAO call. The caller's log list is replaced
 * through ref with the combined list. GetReportResult picks a cache tier from how far back the
 * search starts and nests each report's items under their groups. BloodYang runs
 * SetTemplateBarcode first, then writes a blood-oxygen multistage record and its log.
 */
using Data.DAO;
using Data.Model;
using Interface.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Interface.Service {
    public partial class ReportService {
        /// <summary>
        /// 添加一个项目
        /// </summary>
        /// <param name="MachineId">设备标识</param>
        /// <param name="TemplateId">样本标识</param>
        /// <param name="Sign">项目号列表</param>
        /// <param name="listMachineItemChannelInfo">通道(项目)列表</param>
        /// <param name="listEReportItemResultLog">项目结果集列表</param>
        private static ReturnDTO AddItem(int MachineId, long TemplateId, int DepId, IList<string> Sign, ref IList<Data.Common.MachineItemChannelInfo> listMachineItemChannelInfo, ref IList<ReportItemResultLog> listEReportItemResultLog) {
            // Works in three passes: it picks new direct items from the channel codes, builds a
            // log row and an audit row for each, then adds calculated items.
            // listEReportItemResultLog holds the rows already on the report and comes back holding
            // old and new rows. listEReportItemResultLogTemp collects only the new rows, and those
            // are the ones saved. State carries the DAO result; Message becomes "1" only when the
            // barcode's group list is rewritten.
            ReturnDTO result = new ReturnDTO();

            // groupId is used both to filter the machine's group items and as the group id written
            // into the barcode's group list.
            int groupId = new InfoMachineDAO().SearchGroupIdByMachineId(MachineId);
            IList<ReportItemResultLog> listEReportItemResultLogTemp = new List<ReportItemResultLog>();
            IList<ReportItemResult> listEReportItemResult = new List<ReportItemResult>();

            // The barcode is read from the "Cache" tier by TemplateId. Its SampleLogId leads to
            // the sample whose age, sex and ids drive the reference ranges below.
            ReportBarcode EReportBarcode = new ReportBarcodeDAO().SearchSingleReportBarcode(TemplateId, "Cache");
            ReportSample EReportSample = new ReportSampleDAO().SearchSingleReportSample(EReportBarcode.SampleLogId);

            short PetType = new AnimalSampleDAO().GetPetTypeById(TemplateId, "Cache", -1);

            //通过机器获取组合项目信息
            //已经存的项目(已经存在的和即将要保存的)
            //所有的项目(已经存在的和即将要保存的)
            IList<int> listItemId = new List<int>();
            // Item ids already on the report. The list grows as new items are added, so the
            // calculated-item search below skips them.
            List<int> ExistItem = listEReportItemResultLog.Select(key => key.ItemId).ToList();
            // Despite the list name, it holds at most one value: the machine's groupId, when the
            // barcode's group list does not yet contain it.
            IList<int> listItemIdRemoveElitePSAndRf = new List<int>();
            IList<SearchMachineGroupItemAllInfo> listMachineGroupInfo = new List<SearchMachineGroupItemAllInfo>();


            // With no existing rows, every matched channel becomes an item. Otherwise a channel is
            // added only when none of its matched items is already on the report.
            if (ExistItem.Count.Equals(0)) {//第一次添加
                //直接将所有结果添加
                foreach (string Channel in Sign) {
                    // A channel entry matches when its Channel text contains the trimmed,
                    // upper-cased code. For example, code " alt" matches "ALT" and also any longer
                    // channel text containing "ALT". When several entries match, the last one's
                    // item wins.
                    List<Data.Common.MachineItemChannelInfo> temp = listMachineItemChannelInfo.Where(key => key.Channel.Contains(Channel.Trim().ToUpper())).ToList();
                    if (temp.Count.Equals(0)) {
                        continue;
                    }

                    int itemId = temp[temp.Count - 1].ItemId;
                    listItemId.Add(itemId);
                }

                // Keeps the machine group items whose ItemId was matched; codes that matched no
                // channel were already skipped.
                listMachineGroupInfo = Data.Common.CacheInfo.GetMachineGroupItem(MachineId, groupId).Where(key => listItemId.Contains(key.ItemId)).ToList();
                listItemIdRemoveElitePSAndRf = new List<int>();
                // Both sides are wrapped in commas so only a whole id matches. With GroupIdAll
                // "3,17" and groupId 7, ",3,17,".IndexOf(",7,") is -1, so 7 is queued, whereas a
                // plain substring search would find "7" inside "17".
                if (("," + EReportBarcode.GroupIdAll + ",").IndexOf("," + groupId.ToString() + ",").Equals(-1)) {
                    listItemIdRemoveElitePSAndRf.Add(groupId);
                }
            } else {
                foreach (string Channel in Sign) {
                    List<Data.Common.MachineItemChannelInfo> temp = listMachineItemChannelInfo.Where(key => key.Channel.Contains(Channel.Trim().ToUpper())).ToList();
                    if (temp.Count.Equals(0)) {
                        continue;
                    }
                    //如果都不存在
                    Boolean flagNotExist = true;
                    int itemId = 0;
                    // flagNotExist turns false if any matched channel's item is already on the
                    // report. itemId is overwritten on every inner pass, so it ends as the last
                    // matched entry's ItemId. The break leaves only the inner loop.
                    foreach (Data.Common.MachineItemChannelInfo temp_key in temp) {
                        foreach (int item in ExistItem) {
                            itemId = temp_key.ItemId;
                            if (item.Equals(temp_key.ItemId)) {
                                flagNotExist = false;
                                break;
                            }
                        }
                    }

                    // Channels whose item already exists are skipped, so resending a code does not
                    // add a second row for it.
                    if (flagNotExist) {
                        listItemId.Add(itemId);
                    }
                }

                //查询ItemId 对应的详细信息
                foreach (int itemId in listItemId) {
                    // Only the first group item with this ItemId is used. An item not configured
                    // in the machine's group is dropped here.
                    var tempGroupItem = Data.Common.CacheInfo.GetMachineGroupItem(MachineId, groupId).Where(key => key.ItemId.Equals(itemId)).ToList();
                    if (tempGroupItem.Count > 0) {
                        // The group is queued only if at least one new item belongs to it, so a
                        // resend that adds nothing leaves the barcode's group list untouched.
                        listItemIdRemoveElitePSAndRf = new List<int>();
                        if (("," + EReportBarcode.GroupIdAll + ",").IndexOf("," + groupId.ToString() + ",").Equals(-1)) {
                            listItemIdRemoveElitePSAndRf.Add(groupId);
                        }
                        listMachineGroupInfo.Add(tempGroupItem[0]);
                    }
                }
            }

            ReportItemResultLog tempReportItemResultLog;
            //将项目值添加
            foreach (SearchMachineGroupItemAllInfo temp in listMachineGroupInfo) {
                // Recording the id here keeps the calculated-item query from offering this item
                // again.
                ExistItem.Add(temp.ItemId);
                //处理项目结果
                tempReportItemResultLog = new ReportItemResultLog();
                listEReportItemResultLogTemp.Add(tempReportItemResultLog);

                IList<SearchMachineScopeAge> listScopeAgeAll = Data.Common.CacheInfo.GetMachineScopeAge(MachineId, EReportSample.SampleId, EReportSample.SampleFomartId, temp.ItemId);
                // The reference range is chosen from the machine's scope rows using the sample's
                // age, sex, age unit, patient, department, barcode and pet type. It is then stored
                // as JSON in Bound, which GetReportResult reads back.
                IList<SearchMachineScopeAgeSimple> listScopeAge = Data.Common.BasCommon.GetBound(listScopeAgeAll, MachineId, EReportSample.Age, EReportSample.Sex, EReportSample.AgeUnit, temp.ItemId, temp.ScopeType, EReportSample.PatientId, EReportSample.ApplyDep, EReportSample.ReportBarcodeId,PetType);
                tempReportItemResultLog.Bound = JsonConvert.SerializeObject(listScopeAge);
                tempReportItemResultLog.DangerFlag = 0;
                tempReportItemResultLog.Description = temp.Description;
                tempReportItemResultLog.Expression = temp.Expression;
                tempReportItemResultLog.MachineGroupName = temp.GroupAlias;
                tempReportItemResultLog.GroupId = temp.GroupId;
                tempReportItemResultLog.HandFlag = 0;
                // Each row takes a fresh serial number from its own key sequence. The audit row's
                // ResultLogId below links back to this id.
                tempReportItemResultLog.Id = Data.Common.BasCommon.GetSerialNumber((short)ReturnState.PrimaryKey.ReportItemResultLog);
                tempReportItemResultLog.MessageFlag = 0;
                tempReportItemResultLog.ItemId = temp.ItemId;
                tempReportItemResultLog.MachineId = MachineId;
                tempReportItemResultLog.MachineItemEname = temp.ItemEngName;
                tempReportItemResultLog.MachineItemName = temp.ItemAlias;
                tempReportItemResultLog.MachineItemUnit = temp.ItemUnit;
                tempReportItemResultLog.PatientId = EReportSample.PatientId;
                tempReportItemResultLog.ReportBarcodeId = EReportBarcode.Id;
                // The new row starts with the item's configured default result and default status,
                // and NumberResult is empty.
                tempReportItemResultLog.Result = temp.Default;
                tempReportItemResultLog.ResultStatus = temp.DefaultType;
                tempReportItemResultLog.ScopeType = temp.ScopeType;
                tempReportItemResultLog.NumberResult = "";
                tempReportItemResultLog.Dilution = (int)temp.Dilution;
                //处理报告操作
                ReportItemResult tempReportItemResult = new ReportItemResult();
                tempReportItemResult.Id = Data.Common.BasCommon.GetSerialNumber((short)ReturnState.PrimaryKey.ReportItemResult);
                tempReportItemResult.OperaDepId = DepId;
                // Audit rows for these entries use operator id -1 and the name "auto" with the
                // caller's department, status 1 and type 0.
                tempReportItemResult.OperaId = -1;
                tempReportItemResult.OperaName = "auto";
                tempReportItemResult.OperaTime = Data.Common.BasCommon.GetCurrentDateTime();
                tempReportItemResult.ReportBarcodeId = EReportBarcode.Id;
                tempReportItemResult.ResultLogId = tempReportItemResultLog.Id;
                tempReportItemResult.Status = 1;
                tempReportItemResult.Type = 0;
                listEReportItemResult.Add(tempReportItemResult);
            }

            // The ref list is replaced with a new list holding existing and new rows. This lets
            // the dependency check below see the items just added, and the caller receives the
            // combined list.
            listEReportItemResultLog = listEReportItemResultLog.Union(listEReportItemResultLogTemp).ToList();

            //不是第一次获取组合项目,如果有计算项目,可能需要获取计算项目,这里需要处理算法,算法应该在添加计算项目的地方获取
            IList<SearchMachineGroupItemAllInfo> listSearchMachineGroupItemAllInfo = Data.Common.CacheInfo.GetMachineGroupItem(MachineId, groupId).Where(key => !ExistItem.Contains(key.ItemId)).Where(key => !key.Expression.Equals("")).ToList();
            foreach (SearchMachineGroupItemAllInfo temp in listSearchMachineGroupItemAllInfo) {
                string reg = "{.*?}";
                string value = temp.Expression;
                IList<string> listItemId2 = new List<string>();

                // The lazy pattern takes each brace-delimited token, so "{12}+{15}/2" yields "12"
                // and "15". These tokens are compared to ItemId values as text.
                System.Text.RegularExpressions.MatchCollection matchs = System.Text.RegularExpressions.Regex.Matches(value, reg);

                foreach (System.Text.RegularExpressions.Match match in matchs) {
                    listItemId2.Add(match.Value.Replace("{", "").Replace("}", "").Trim());
                }

                //里面的任何一项没有,该计算项目就不能被计算出来(即该项目结果不能被添加)
                bool flag = false;
                // flag ends true only if every token names an item on the report. An expression
                // with no tokens leaves flag false, so that item is never added.
                foreach (string temp2 in listItemId2) {
                    flag = false;
                    foreach (ReportItemResultLog iszmonce in listEReportItemResultLog) {
                        if (temp2.Equals(iszmonce.ItemId.ToString())) {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag) {
                        break;
                    }
                }

                //成功获取计算项目
                if (flag) {
                    //处理项目结果
                    tempReportItemResultLog = new ReportItemResultLog();
                    // The calculated row is built the same way as a direct row and is added to
                    // both lists. A later candidate whose expression refers to it can therefore
                    // pass the check, but only if it comes after it in the candidate order.
                    listEReportItemResultLogTemp.Add(tempReportItemResultLog);

                    IList<SearchMachineScopeAge> listScopeAgeAll = Data.Common.CacheInfo.GetMachineScopeAge(MachineId, EReportSample.SampleId, EReportSample.SampleFomartId, temp.ItemId);
                    IList<SearchMachineScopeAgeSimple> listScopeAge = Data.Common.BasCommon.GetBound(listScopeAgeAll, MachineId, EReportSample.Age, EReportSample.Sex, EReportSample.AgeUnit, temp.ItemId, temp.ScopeType, EReportSample.PatientId, EReportSample.ApplyDep, EReportSample.ReportBarcodeId, PetType);

                    tempReportItemResultLog.Bound = JsonConvert.SerializeObject(listScopeAge);
                    tempReportItemResultLog.DangerFlag = 0;
                    tempReportItemResultLog.Description = temp.Description;
                    tempReportItemResultLog.Expression = temp.Expression;
                    tempReportItemResultLog.MachineGroupName = temp.GroupAlias;
                    tempReportItemResultLog.GroupId = temp.GroupId;
                    tempReportItemResultLog.HandFlag = 0;
                    tempReportItemResultLog.Id = Data.Common.BasCommon.GetSerialNumber((short)ReturnState.PrimaryKey.ReportItemResultLog);
                    tempReportItemResultLog.MessageFlag = 0;
                    tempReportItemResultLog.ItemId = temp.ItemId;
                    tempReportItemResultLog.MachineId = MachineId;
                    tempReportItemResultLog.MachineItemEname = temp.ItemEngName;
                    tempReportItemResultLog.MachineItemName = temp.ItemAlias;
                    tempReportItemResultLog.MachineItemUnit = temp.ItemUnit;
                    tempReportItemResultLog.PatientId = EReportSample.PatientId;
                    tempReportItemResultLog.ReportBarcodeId = EReportBarcode.Id;
                    tempReportItemResultLog.Result = temp.Default;
                    tempReportItemResultLog.ResultStatus = temp.DefaultType;
                    tempReportItemResultLog.ScopeType = temp.ScopeType;
                    tempReportItemResultLog.NumberResult = "";
                    tempReportItemResultLog.Dilution = (int)temp.Dilution;
                    //处理报告操作
                    ReportItemResult tempReportItemResult = new ReportItemResult();
                    tempReportItemResult.Id = Data.Common.BasCommon.GetSerialNumber((short)ReturnState.PrimaryKey.ReportItemResult);
                    tempReportItemResult.OperaDepId = DepId;
                    tempReportItemResult.OperaId = -1;
                    tempReportItemResult.OperaName = "auto";
                    tempReportItemResult.OperaTime = Data.Common.BasCommon.GetCurrentDateTime();
                    tempReportItemResult.ReportBarcodeId = EReportBarcode.Id;
                    tempReportItemResult.ResultLogId = tempReportItemResultLog.Id;
                    tempReportItemResult.Status = 1;
                    tempReportItemResult.Type = 0;
                    listEReportItemResult.Add(tempReportItemResult);

                    listEReportItemResultLog.Add(tempReportItemResultLog);
                }
               
            }

            //修改设备标识
            //判断,是否有
            Boolean flag2 = false;
            //将设备关联的所有设备找到
            if (!listItemIdRemoveElitePSAndRf.Count.Equals(0)) {
                // A separator is appended first so the new id can be concatenated. An empty list
                // gets no separator and starts with the id.
                if (!EReportBarcode.GroupIdAll.Equals("")) {
                    EReportBarcode.GroupIdAll += ",";
                    EReportBarcode.GroupNameAll += ",";
                }
                // Only this machine's groups with valid status are considered; a queued id with no
                // such group adds nothing.
                IList<Data.Model.MachineGroup> listMachineGroup = new Data.DAO.MachineGroupDAO().GetMachineGroupInfo(-1, new List<int>() { MachineId }, -1, null, null, null, new List<short>() { (short)ReturnState.Status.有效 }, null, null, null);
                foreach (int tempGroupId in listItemIdRemoveElitePSAndRf) {
                    List<Data.Model.MachineGroup> listMatchedGroup = listMachineGroup.Where(key => key.GroupId.Equals(tempGroupId)).ToList();
                    if (listMatchedGroup.Count > 0) {
                        Data.Model.MachineGroup matchedGroup = listMatchedGroup[0];
                        // Example: GroupIdAll "3,5" becomes "3,5," above and then "3,5,7," here.
                        // The trailing comma is cut below, giving "3,5,7"; the names follow the
                        // same pattern.
                        EReportBarcode.GroupIdAll += matchedGroup.GroupId.ToString() + ",";
                        EReportBarcode.GroupNameAll += matchedGroup.GroupAlias + ",";
                        flag2 = true;
                    }
                }
                if (flag2) {
                    EReportBarcode.GroupIdAll = EReportBarcode.GroupIdAll.Substring(0, EReportBarcode.GroupIdAll.Length - 1);
                    EReportBarcode.GroupNameAll = EReportBarcode.GroupNameAll.Substring(0, EReportBarcode.GroupNameAll.Length - 1);
                } else {
                    // If no group matched, both lists are set to the literal text "null",
                    // replacing whatever they held.
                    EReportBarcode.GroupIdAll = "null";
                    EReportBarcode.GroupNameAll = "null";
                }
                // Whenever the group list is rewritten, Purpose and the old group fields are also
                // set to the literal text "null".
                EReportBarcode.Purpose = "null";
                EReportBarcode.OldGroupIdAll = "null";
                EReportBarcode.OldGroupNameAll = "null";
                result.Message = "1";
            } else {
                // With no group change, the barcode and sample go to the DAO call below as null.
                EReportBarcode = null;
                EReportSample = null;
            }

            ReportItemResultLogDAO tempSearchReportItemResultLogDAO = new ReportItemResultLogDAO();
            // Only the new rows and their audit rows are passed here, not the combined list
            // returned through ref.
            result.State = tempSearchReportItemResultLogDAO.AddItem(listEReportItemResultLogTemp, listEReportItemResult, EReportBarcode, EReportSample);

            return result;
        }

        /// <summary>
        /// 样本结果查询
        /// </summary>
        /// <returns></returns>
        public static IList<ReportResultInfo> GetReportResult(int Soft, string PatientIdCard, string PatientPhone, string PatientName, string PatientId, string IdCard, int CardType, string IdHspOut, int PatientType, string BeginTime, string EndTime, string RelHspId, short PrintFlag, short DangerSure, string RelApplyDepId, IList<short> Status) {

            // Builds one ReportResultInfo per report matching the filters, with that report's
            // items nested under their groups. HspId and ApplyDepId stay -1 unless RelHspId is
            // non-empty. In that case GetBasRealId maps the relation department and hospital ids
            // to internal ones.
            int HspId = -1;
            int ApplyDepId = -1;
            long PerId = 0;
            string ApplyDepName = "";

            if (RelHspId == null)
                RelHspId = "";

            // A null or empty RelApplyDepId becomes "-1" before the mapping call.
            if (RelApplyDepId == null)
                RelApplyDepId = "-1";

            if (RelApplyDepId.Equals(""))
                RelApplyDepId = "-1";
            if (!RelHspId.Equals(""))
                Data.Common.BasCommon.GetBasRealId(Soft, RelApplyDepId, out ApplyDepId, "-1", out PerId, "-1", out ApplyDepName, RelHspId, out HspId);

            ReportItemResultDAO tempReportItemResultDAO = new ReportItemResultDAO();
            ReportBarcodeDAO tempReportBarcodeDAO = new ReportBarcodeDAO();
            ReportImgeResultLogDAO tempReportImgeResultLogDAO = new ReportImgeResultLogDAO();
            IList<ReportResultInfo> result = new List<ReportResultInfo>();

            string CacheString = "All";

            // DateTime.Parse throws on text it cannot read, so both times must be valid date
            // strings.
            DateTime beginTime = DateTime.Parse(BeginTime);
            DateTime EndTime2 = DateTime.Parse(EndTime);

            // The tier comes from the days between now and BeginTime: under 1 gives "Cache", under
            // 7 "Week", under 30 "Month", under 90 "3Month", under 365 "Year", and anything else
            // "All". A start 10 days back gives "Month". A start in the future gives a negative
            // span and "Cache".
            TimeSpan timeSpan = Data.Common.BasCommon.GetCurrentDateTime() - beginTime;

            if (timeSpan.TotalDays < 1) {
                CacheString = "Cache";
            } else if (timeSpan.TotalDays < 7) {
                CacheString = "Week";
            } else if (timeSpan.TotalDays < 30) {
                CacheString = "Month";
            } else if (timeSpan.TotalDays < 90) {
                CacheString = "3Month";
            } else if (timeSpan.TotalDays < 365) {
                CacheString = "Year";
            }

            // BeginTime and EndTime go in as the caller's original text, not as the parsed values.
            IList<GetReportInfoByInterFace> listGetReportInfo = tempReportBarcodeDAO.GetReportInfoByInterFace(CacheString, BeginTime, EndTime, IdCard, CardType, PatientId, IdHspOut, PatientType, null, HspId, PatientIdCard, PatientPhone, PatientName,null,null, PrintFlag, DangerSure, ApplyDepId, Status, null, null,null,null);

            foreach (GetReportInfoByInterFace tempGetReportInfoByInterFace in listGetReportInfo) {
                ReportResultInfo tempReportResultInfo = new ReportResultInfo();
                tempReportResultInfo.ApplyNo = "";
                tempReportResultInfo.ApplyTime = tempGetReportInfoByInterFace.ApplyTime.ToString("yyyy-MM-dd HH:mm");
                tempReportResultInfo.InspTime = tempGetReportInfoByInterFace.InspTime.ToString("yyyy-MM-dd HH:mm");
                tempReportResultInfo.ReportTime = tempGetReportInfoByInterFace.ReportTime.ToString("yyyy-MM-dd HH:mm");
                tempReportResultInfo.IdCard = tempGetReportInfoByInterFace.IdCard;
                tempReportResultInfo.Sex = tempGetReportInfoByInterFace.Sex;
                tempReportResultInfo.PatientName = tempGetReportInfoByInterFace.PatientName;
                tempReportResultInfo.Diagnosis = tempGetReportInfoByInterFace.Diagnosis;
                tempReportResultInfo.History = tempGetReportInfoByInterFace.History;
                tempReportResultInfo.HspName = tempGetReportInfoByInterFace.HspName;
                // HspRelId echoes the caller's RelHspId rather than a stored value.
                tempReportResultInfo.HspRelId = RelHspId;
                tempReportResultInfo.Age = tempGetReportInfoByInterFace.Age;
                tempReportResultInfo.AgeUnit = tempGetReportInfoByInterFace.AgeUnit;
                tempReportResultInfo.SampleName = tempGetReportInfoByInterFace.SampleName;

                tempReportResultInfo.ApplyDep = tempGetReportInfoByInterFace.ApplyDep;
                tempReportResultInfo.ApplyDepName = tempGetReportInfoByInterFace.ApplyDepName;
                tempReportResultInfo.StatusName = tempGetReportInfoByInterFace.StatusName;

                tempReportResultInfo.PrintFlag = tempGetReportInfoByInterFace.PrintFlag;
                tempReportResultInfo.HelpPrintFlag = tempGetReportInfoByInterFace.HelpPrintFlag;

                IList<ReportService.GroupInfo> listGroupInfo = new List<ReportService.GroupInfo>();
                IList<string> listItemIdChart = new List<string>();

                IList<SearchImgeResultLogAll> listReportImgeResultLog = tempReportImgeResultLogDAO.SearchImgeResultLogAll(tempGetReportInfoByInterFace.Id, CacheString);
                listItemIdChart = listReportImgeResultLog.Select(key => key.ImgeContent).ToList();

                //获取仪器信息
                IList<GetItemInfoByInterFace> listItemInfo = tempReportItemResultDAO.GetItemInfoByInterFace(CacheString, tempGetReportInfoByInterFace.Id);
                // TempGroupIdStr is a comma-wrapped list of the group ids opened so far, such as
                // ",4,9,". It is searched with ",id," so 4 does not match 14.
                String TempGroupIdStr = ",";
                foreach (GetItemInfoByInterFace tempItemInfo in listItemInfo) {
                    // Bound holds the JSON written when the row was added. It is read back as
                    // MachineScopeBound rows and used for both the bound JSON and the range
                    // description.
                    var bound = JsonConvert.DeserializeObject<List<Data.Model.MachineScopeBound>>(tempItemInfo.Bound);
                    ItemInfo ItemInfo = new ItemInfo();
                    ItemInfo.Bound = Data.Common.BasCommon.ToBoundJson(bound);
                    ItemInfo.ItemEName = tempItemInfo.ItemEName;
                    ItemInfo.ItemId = tempItemInfo.ItemId;
                    ItemInfo.ItemName = tempItemInfo.ItemName;
                    ItemInfo.GroupId = tempItemInfo.GroupId;
                    ItemInfo.RemindFlag = tempItemInfo.RemindFlag;
                    ItemInfo.Description = tempItemInfo.Description;
                    ItemInfo.BoundDescription = Data.Common.BasCommon.GetScopeDescription(bound, tempItemInfo.ResultStatus);
                    ItemInfo.Result = tempItemInfo.Result;
                    ItemInfo.ResultStatus = Data.Common.BasCommon.ToResultStateStr(tempItemInfo.Describe);
                    ItemInfo.Unit = tempItemInfo.Unit;

                        //如果分组将结果项目放在组合项目下
                        if (TempGroupIdStr.IndexOf("," + tempItemInfo.GroupId + ",").Equals(-1)) {
                            // A group seen for the first time opens a new GroupInfo. A repeated
                            // group id is added to the last GroupInfo in the list instead of being
                            // looked up. Each group's rows must therefore arrive together;
                            // otherwise a row lands under whichever group was opened last.
                            ReportService.GroupInfo GroupInfo = new ReportService.GroupInfo();
                            GroupInfo.GroupId = tempItemInfo.GroupId;
                            GroupInfo.GroupName = tempItemInfo.GroupName;
                            IList<ReportService.ItemInfo> listItemInfo2 = new List<ReportService.ItemInfo>();
                            listItemInfo2.Add(ItemInfo);
                            GroupInfo.ItemInfo = listItemInfo2;
                            (listGroupInfo as List<ReportService.GroupInfo>).Add(GroupInfo);
                            TempGroupIdStr += tempItemInfo.GroupId + ",";
                        } else {
                            (listGroupInfo as List<ReportService.GroupInfo>)[listGroupInfo.Count - 1].ItemInfo.Add(ItemInfo);
                        }
                }

                tempReportResultInfo.GroupInfo = listGroupInfo;
                result.Add(tempReportResultInfo);

            }
            return result;
        }


        /// <summary>
        /// 血氧饱和度
        /// </summary>
        /// <param name="DCMachCode">仪器设备标识</param>
        /// <param name="TestKey">24.报告序列号</param>
        /// <param name="DCReportBarcode">检验条码</param>
        /// <param name="DCRecordTime">结果时间</param>
        /// <param name="Remark">备注</param>
        public static ReturnDTO BloodYang(int DCMachCode, int TestKey, string DCReportBarcode, string DCRecordTime, string Remark) {

            // Records a blood-oxygen step for a barcode. SetTemplateBarcode runs first and fills
            // returnDTO, OperaId, ApplyDepId and HspId through ref; a State of -1 ends the call
            // with that returnDTO. The step is then inserted with its log, and only an insert
            // result of 1 leads to MarkBloodYang.
            ReturnDTO returnDTO = new ReturnDTO();

            if (Remark == null)
                Remark = "";

            // Null barcode text becomes "" before SetTemplateBarcode sees it.
            if (DCReportBarcode == null)
                DCReportBarcode = "";

            long ApplyDepId = -1;
            long OperaId = -1;
            int HspId = -1;
            SetTemplateBarcode(DCMachCode, DCReportBarcode, TestKey, DCRecordTime, ref returnDTO, ref OperaId, ref ApplyDepId, ref HspId);
            if (returnDTO.State.Equals(-1)) {
                return returnDTO;
            }

            long ApplyId = -1;
            string OperaName = "auto";

            ReportMultistageDAO tempReportMultistageDAO = new ReportMultistageDAO();
            ReportMultistageLog ReportMultistageLog = new ReportMultistageLog();
            ReportMultistage ReportMultistage = new ReportMultistage();

            // The value SetTemplateBarcode leaves in ApplyDepId is stored as the step's
            // ReportBarcodeId. The same value is passed to MarkBloodYang below.
            ReportMultistage.Id = Data.Common.BasCommon.GetSerialNumber((short)ReturnState.PrimaryKey.ReportMultistage);
            // DCRecordTime sets the create, send and operation times. DateTime.Parse throws on
            // unreadable text, and by then SetTemplateBarcode has already run.
            ReportMultistage.CreateTime = DateTime.Parse(DCRecordTime);
            ReportMultistage.BloodNumber = "";
            // The step starts unsent, with sender -1 and an empty blood number, remarks and sender
            // name.
            ReportMultistage.FlagSend = (short)ReturnState.Flag.False;
            ReportMultistage.Remarks = "";
            ReportMultistage.SendId = -1;
            ReportMultistage.SendName = "";
            ReportMultistage.SendTime = DateTime.Parse(DCRecordTime);
            ReportMultistage.ReportBarcodeId = ApplyDepId;
            ReportMultistage.Type = (short)ReturnState.MultistageType.血氧;

            ReportMultistageLog.Id = Data.Common.BasCommon.GetSerialNumber((short)ReturnState.PrimaryKey.ReportMultistageLog);
            ReportMultistageLog.OperaDepId = -1;
            // The log names operator ApplyId, which is -1, with the name "auto" and status 保存报告项目.
            ReportMultistageLog.OperaId = ApplyId;
            ReportMultistageLog.OperaName = OperaName;
            ReportMultistageLog.OperaTime = DateTime.Parse(DCRecordTime);
            ReportMultistageLog.MultistageId = ReportMultistage.Id;
            ReportMultistageLog.Status = (short)ReturnState.Status.保存报告项目;
            ReportMultistageLog.Type = (short)ReturnState.MultistageType.血氧;

            int Insert = tempReportMultistageDAO.InsertMultistage(ReportMultistageLog, ReportMultistage);
            if (Insert.Equals(1)) {
                // The danger flag starts as 未知 and is passed by reference into MarkBloodYang.
                short ReportDangerFlag = (short)ReturnState.DangerFlag.未知;
                Data.Common.ReportTools.MarkBloodYang(ApplyDepId, true, -1, ApplyId, OperaName, ref ReportDangerFlag);
            }

            // State is the insert result as returned; only a value of 1 led to MarkBloodYang.
            returnDTO.State = Insert;

            return returnDTO;
        }
    }
}
