/*
 * Takes a batch of instrument results for one machine and writes them into lab reports, one report
 * per sample entry. For each entry, SetTemplate finds or creates the report by barcode, sample
 * number or both and hands back its id. ItemResultUpdateOut then parses the channel results
 * through SingleItemResultUpdateOut, recomputes items that carry an expression, copies the new
 * values onto matching retest records, adjusts report marks and pictures, and saves everything
 * with one UpdateItemResult call per entry. A failing entry adds a message to a shared list and is
 * skipped, so the other entries still go through. The final State and Message report full, partial
 * or no success.
 */
using Data.Model;
using Data.Common;
using Data.DAO;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;
using Interface.Utility;

namespace Interface.Service
{
    public partial class ReportService
    {

        /// <summary>
        /// 仪器检验结果更新
        /// </summary>
        /// <param name="_InterfaceMachineItemData"></param>
        /// <returns></returns>
        public static ReturnDTO ItemResultUpdateOut(InterfaceMachineItemData _InterfaceMachineItemData)
        {
            // The DAO instances are created once per call and reused for every sample entry in the
            // loop below.
            ReturnDTO _ReturnDTO = new ReturnDTO();
            ReportTemplateLogDAO _ReportTemplateLogDAO = new ReportTemplateLogDAO();
            InspBarcodeDAO _InspBarcodeDAO = new InspBarcodeDAO();
            InfoProfDAO _InfoProfDAO = new InfoProfDAO();
            ReportBarcodeDAO _ReportBarcodeDAO = new ReportBarcodeDAO();
            InspApplyDAO _InspApplyDAO = new InspApplyDAO();
            BasDictDAO _BasDictDAO = new BasDictDAO();
            ReportItemResultLogDAO _ReportItemResultLogDAO = new ReportItemResultLogDAO();
            ReportMarkDAO _ReportMarkDAO = new ReportMarkDAO();
            ReportImgeResultDAO _ReportImgeResultDAO = new ReportImgeResultDAO();
            ReportItemRetestDAO _ReportItemRetestDAO = new ReportItemRetestDAO();
            ReportItemRetestLogDAO _ReportItemRetestLogDAO = new ReportItemRetestLogDAO();
            // Flag becomes true when any entry is skipped or fails to save, and FlagUpdate when
            // any entry saves. Together they choose the final result at the end of the method.
            bool Flag = false;
            bool FlagUpdate = false;
            // The machine code from the request is the numeric machine id that every later lookup,
            // cache read and save uses.
            int machId = Convert.ToInt32(_InterfaceMachineItemData.dcMachine.DCMachCode);
            // Department and hospital are resolved from the machine id. Without a match the whole
            // request is rejected before any entry is processed.
            GetDepHspByMachineId _GetDepHspByMachineId = _InfoProfDAO.GetDepHspByMachineId(machId);
            if (_GetDepHspByMachineId == null)
            {
                _ReturnDTO.State = -1;
                _ReturnDTO.Message = "仪器编码不存在";
                return _ReturnDTO;
            }

            IList<InterfaceItemData> _InterfaceItemData = _InterfaceMachineItemData.listDCCode;
            // Messages from all entries, including those SetTemplate adds through its ref
            // parameter, build up here and are serialized into the final Message.
            IList<InterfaceReturnMessage> listInterfaceReturnMessage = new List<InterfaceReturnMessage>();
            foreach (InterfaceItemData item in _InterfaceItemData)
            {
                // These -1 and empty defaults are always overwritten by SetTemplate's out
                // parameters before they are read.
                long TemplateId = -1;
                long BarcodeId = -1;
                string Barcode = "";
                string TemplateNo = "";
                // A sample number of "0" counts as no sample number, so SetTemplate takes its
                // barcode-only path for that entry.
                if (item.DCSample.Equals("0"))
                    item.DCSample = "";
                // SetTemplate returns 0 after adding its own failure message, or 1 with TemplateId
                // set to the report to fill. Missing sign, apply and collect times fall back to
                // the inspection time inside it.
                int SetTemplateResult = SetTemplate(_GetDepHspByMachineId, machId, item.DCSample, item.DCBarcode, out TemplateId, out BarcodeId, out Barcode, out TemplateNo, ref listInterfaceReturnMessage, item.DCInspTime,-1, "auto", item.DCSignTime, item.DCApplyTime, item.DCCollectTime,item.FlagSampleTime,item.FlagInspTime);
                // On failure the entry is marked as not updated and skipped, and nothing below
                // runs for it.
                if (SetTemplateResult.Equals(0))
                {
                    Flag = true;
                    continue;
                }
                ReportTemplateLog _ReportTemplateLog = new ReportTemplateLog();
                // Location and shelf are written only when at least one of them is non-empty. When
                // both are empty, the stored values stay as they are. This update happens before
                // parsing, so it persists even if the entry later fails.
                if (!item.DCLocation.Equals("") || !item.DCShelf.Equals(""))
                {
                    _ReportTemplateLog.Id = TemplateId;
                    _ReportTemplateLog.Location = item.DCLocation;
                    _ReportTemplateLog.Shelf = item.DCShelf;
                    _ReportTemplateLogDAO.UpdateReportTemplateLogLocaionShelf(_ReportTemplateLog);

                }
                // These lists gather every change for this entry, so that one UpdateItemResult
                // call can save them together. updateIds holds the ids of result logs being
                // replaced, and the other lists hold the new rows.
                IList<long> updateIds = new List<long>();
                IList<long> updateRetestLogIds = new List<long>();
                IList<ReportItemResultLog> updateItemResultLog = new List<ReportItemResultLog>();
                IList<ReportItemResult> updateItemResult = new List<ReportItemResult>();
                IList<ReportItemRetestLog> updateRetestLog = new List<ReportItemRetestLog>();
                IList<ReportItemRetest> updateRetest = new List<ReportItemRetest>();
                IList<ReportDelay> updateReportDelay = new List<ReportDelay>();
                IList<ReportImgeResultLog> updateimgLog = new List<ReportImgeResultLog>();
                IList<ReportImgeResult> updateImg = new List<ReportImgeResult>();
                IList<long> updategroupIds = new List<long>();//审批组ID
                // FlagMarkDz is passed by ref to SingleItemResultUpdateOut and later decides
                // whether the abnormal or critical mark changes.
                bool FlagMarkHh = false;
                bool FlagMarkDz = false;
                ReturnDTO result = new ReturnDTO();
                // All result log rows already on the report. Channel parsing and expression
                // evaluation both read them from this list.
                IList<ReportItemResultLog> _ReportItemResultLogAll = _ReportItemResultLogDAO.GetReportItemResultLogAllByReport(TemplateId, "Cache");
                // Dictionary entries passed straight through to SingleItemResultUpdateOut for each
                // channel.
                IList<SearchBasDictByClassNoM> _SearchBasDictByClassNo = _BasDictDAO.SearchBasDictByClassNo(1022, 1);
                // The report barcode's DepId and OperId serve as the operator for every
                // automatically generated result and picture record.
                ReportBarcode _GetByIdReportBarcode = _ReportBarcodeDAO.SearchSingleReportBarcode(TemplateId, "Cache");
                InspApply _SearchSingleInspApplyByBarcodeId = _InspApplyDAO.SearchSingleInspApplyByBarcodeId(BarcodeId);
                //添加新增项目
                IList<MachineItemChannelInfo> _MachineItemChannelInfo = CacheInfo.GetMachineItem(machId);
                // AddItem receives the machine's channel list and the report's result logs by ref.
                // It runs before parsing, so SingleItemResultUpdateOut works on whatever lists
                // AddItem leaves behind.
                AddItem(machId, TemplateId, _GetDepHspByMachineId.DepId, item.DCSigns, ref _MachineItemChannelInfo, ref _ReportItemResultLogAll);
                #region 解析结果
                // Signs and results pair up by index, so DCSigns[i] is the channel for
                // DCResult[i]. When the counts differ, no result of the entry is parsed.
                if (item.DCSigns.Count.Equals(item.DCResult.Count))
                {
                    for (int i = 0; i < item.DCSigns.Count; i++)
                    {
                        // Channel signs are trimmed and upper-cased before matching, so " ab "
                        // becomes "AB".
                        string DCSign = item.DCSigns[i].Trim().ToUpper();
                        string DCResult = item.DCResult[i];
                        string DCExplain = "";
                        // Each call adds to updateIds, updateItemResultLog and updateItemResult
                        // through its ref parameters, and it also receives _ReportItemResultLogAll
                        // by ref.
                        result = SingleItemResultUpdateOut(TemplateId, DCSign, DCResult, DCExplain, machId, _MachineItemChannelInfo, BarcodeId, _GetByIdReportBarcode.DepId, _GetByIdReportBarcode.OperId, _SearchSingleInspApplyByBarcodeId, _SearchBasDictByClassNo, item.DCInspTime, ref updateIds, ref updateItemResultLog, ref updateItemResult, ref FlagMarkDz, ref _ReportItemResultLogAll);
                        // A failed channel adds a message, and the loop goes on with the next
                        // channel. The other channels of the same entry can still be saved.
                        if (result.State.Equals(-1))
                        {
                            FlagMarkHh = true;
                            InterfaceReturnMessage _InterfaceReturnMessage = new InterfaceReturnMessage();
                            _InterfaceReturnMessage.DCBarcode = Barcode;
                            _InterfaceReturnMessage.DCSample = TemplateNo;
                            _InterfaceReturnMessage.Message = result.Message;
                            listInterfaceReturnMessage.Add(_InterfaceReturnMessage);
                        }
                    }
                }
                else
                {
                    // A count mismatch records a message and skips the entry. A report SetTemplate
                    // may already have created, and the location or shelf update, remain in place.
                    InterfaceReturnMessage _InterfaceReturnMessage = new InterfaceReturnMessage();
                    _InterfaceReturnMessage.DCBarcode = Barcode;
                    _InterfaceReturnMessage.DCSample = TemplateNo;
                    _InterfaceReturnMessage.Message = "通道号与结果不匹配";
                    listInterfaceReturnMessage.Add(_InterfaceReturnMessage);
                    Flag = true;
                    continue;
                }
                #endregion 解析结果

                // Calculated items are the result logs with a non-empty Expression. They are
                // evaluated after channel parsing so the formula can draw on the results just
                // parsed.
                List<ReportItemResultLog> _ReportItemResultLogAllCal = _ReportItemResultLogAll.Where(key => !key.Expression.Equals("")).ToList();
                for (int i = 0; i < _ReportItemResultLogAllCal.Count; i++)
                {
                    ReportItemResultLog cal = _ReportItemResultLogAllCal[i];
                    // An empty result means the expression could not be evaluated yet, and the
                    // item is left unchanged.
                    string calResult = BasCommon.GetItemResult(_ReportItemResultLogAll, cal, machId);
                    if (calResult.Equals("")) continue;
                    Hashtable hashtable = new Hashtable();
                    // GetBoundType checks the value against the item's bound and returns BoundType
                    // and DangerFlag in the hashtable. Any state other than the named in-range
                    // state rejects the value with a message ending in "_计算列".
                    ReturnData Bounddata = BasCommon.GetBoundType(cal.Bound, calResult, calResult, cal.ScopeType, out hashtable);
                    if (!Bounddata.State.Equals((int)Data.Common.BasCommon.BoundType.大于等于正常值下限及小于等于正常值上限))
                    {
                        InterfaceReturnMessage _InterfaceReturnMessage = new InterfaceReturnMessage();
                        _InterfaceReturnMessage.DCBarcode = Barcode;
                        _InterfaceReturnMessage.DCSample = TemplateNo;
                        _InterfaceReturnMessage.Message = Bounddata.Message + "_计算列";
                        listInterfaceReturnMessage.Add(_InterfaceReturnMessage);
                        continue;
                    }
                    // The current row id is recorded as replaced before the row is given a fresh
                    // serial id. That order lets the save step tell which row to retire and which
                    // to insert.
                    updateIds.Add(cal.Id);
                    ReportItemResultLog _updateItemResultLog = cal;
                    _updateItemResultLog.HandFlag = 0;
                    _updateItemResultLog.Id = Data.Common.BasCommon.GetSerialNumber(BasConst.ReportItemResultLog);
                    _updateItemResultLog.MessageFlag = 0;
                    _updateItemResultLog.Result = calResult;
                    _updateItemResultLog.NumberResult = calResult;
                    _updateItemResultLog.ResultStatus = Convert.ToInt16(hashtable["BoundType"]);
                    _updateItemResultLog.DangerFlag = Convert.ToInt16(hashtable["DangerFlag"]);
                    _updateItemResultLog.ReportBarcodeId = TemplateId;
                    updateItemResultLog.Add(_updateItemResultLog);

                    #region 插入审批流水
                    // One approval record of type 结果生成 with status 审核 is created for each new
                    // calculated log. Its ResultLogId points at the new id assigned above.
                    ReportItemResult _updateItemResult = new ReportItemResult();
                    _updateItemResult.Id = Data.Common.BasCommon.GetSerialNumber(BasConst.ReportItemResult);
                    _updateItemResult.OperaName = "auto";
                    _updateItemResult.OperaDepId = _GetByIdReportBarcode.DepId;
                    _updateItemResult.OperaId = _GetByIdReportBarcode.OperId;
                    _updateItemResult.ResultLogId = _updateItemResultLog.Id;
                    _updateItemResult.Status = (short)Data.Common.BasCommon.ResultOperateStatus.审核;
                    _updateItemResult.Type = (short)Data.Common.BasCommon.ResultOperateType.结果生成;
                    _updateItemResult.OperaTime = Data.Common.BasCommon.GetCurrentDateTime();
                    _updateItemResult.ReportBarcodeId = TemplateId;
                    updateItemResult.Add(_updateItemResult);
                    #endregion
                }


                // Looks up the retest report linked to this report. The id is used both for
                // reading retest logs and in both save calls below.
                long retestReportBarcodeId = _ReportItemRetestDAO.GetRetestByReportBarcodeId(TemplateId);

                #region 复查
                // Covers every result gathered for this entry, both parsed channels and calculated
                // items. Each is copied onto the retest logs that have the same GroupId and
                // ItemId.
                if (updateItemResultLog.Count > 0)
                {
                    IList<ReportItemRetestLog> updateRetestLogAll = _ReportItemRetestLogDAO.GetReportItemRetestLogAllByReport(retestReportBarcodeId);
                    foreach (ReportItemResultLog updateItem in updateItemResultLog)
                    {
                        IEnumerable<ReportItemRetestLog> _updateRetestLogAll = updateRetestLogAll.Where(key => key.GroupId.Equals(updateItem.GroupId)).Where(key => key.ItemId.Equals(updateItem.ItemId));
                        foreach (ReportItemRetestLog retestLog in _updateRetestLogAll)
                        {
                            ReportItemRetestLog _updateRetestLog = retestLog;
                            // As with result logs, the old retest log id is kept for replacement
                            // before a new serial id is assigned.
                            updateRetestLogIds.Add(retestLog.Id);
                            _updateRetestLog.Id = Data.Common.BasCommon.GetSerialNumber((short)Data.Common.Util.SerialNumberType.ReportItemRetestLog);
                            string bound = _updateRetestLog.Bound;
                            _updateRetestLog.Result = updateItem.Result;
                            _updateRetestLog.NumberResult = updateItem.NumberResult;
                            Hashtable hashtable = new Hashtable();
                            // The new result is checked against the retest log's own bound, which
                            // may differ from the one on the main report.
                            ReturnData Bounddata = BasCommon.GetBoundType(bound, _updateRetestLog.Result, _updateRetestLog.NumberResult, _updateRetestLog.ScopeType, out hashtable);
                            if (Bounddata.State.Equals((int)Data.Common.BasCommon.BoundType.大于等于正常值下限及小于等于正常值上限))
                            {
                                _updateRetestLog.ResultStatus = Convert.ToInt16(hashtable["BoundType"]);
                                _updateRetestLog.DangerFlag = Convert.ToInt16(hashtable["DangerFlag"]);
                            }
                            else
                            {
                                // When the bound check does not return the in-range state, a
                                // status of -1 becomes 10 and any other status stays. For example,
                                // -1 becomes 10 and 3 stays 3, and DangerFlag is cleared.
                                _updateRetestLog.ResultStatus =(short)( _updateRetestLog.ResultStatus.Equals(-1)?10:_updateRetestLog.ResultStatus);
                                _updateRetestLog.DangerFlag = 0;
                            }
                            updateRetestLog.Add(_updateRetestLog);


                            #region 插入审批历史

                            // Each updated retest log gets its own automatic approval record,
                            // linked through RetestLogId to the log's new id.
                            ReportItemRetest _updateRetest = new ReportItemRetest();
                            _updateRetest.Id = Data.Common.BasCommon.GetSerialNumber((short)Data.Common.Util.SerialNumberType.ReportItemRetest);
                            _updateRetest.OperaName = "auto";
                            _updateRetest.RetestLogId = _updateRetestLog.Id;
                            _updateRetest.Status = (short)Data.Common.BasCommon.ResultOperateStatus.审核;
                            _updateRetest.Type = (short)Data.Common.BasCommon.ResultOperateType.结果生成;
                            _updateRetest.OperaTime = Data.Common.BasCommon.GetCurrentDateTime();
                            _updateRetest.TemplateId = _updateRetestLog.TemplateId;
                            updateRetest.Add(_updateRetest);

                            #endregion
                        }
                    }
                }
                #endregion 复查

                // Note lines from the instrument are joined with newlines, so two lines become
                // "a\nb".
                string Note = string.Join("\n", item.DCNote);
                if (Note == null)
                    Note = "";
                short Result = -1;
                // When CheckSameNumberByTemplateId returns more than 0, only the retest changes
                // and the note are saved. Item results, marks, delays and pictures are passed as
                // empty lists, and a mark with Id -1 is passed. In that case none of the parsed
                // item results are written to this report.
                if(new ReportRetestRelationDAO().CheckSameNumberByTemplateId(TemplateId, retestReportBarcodeId) > 0)
                {
                    Result = _ReportItemResultLogDAO.UpdateItemResult(new List<long>(),new List<ReportItemResultLog>(), new List<ReportItemResult>(), updateRetestLogIds, updateRetestLog, updateRetest, new List<ReportDelay>(), new ReportMark() { Id = -1 }, TemplateId, new List<ReportImgeResultLog>(), new  List<ReportImgeResult>(), new List<long>(),  Note, retestReportBarcodeId);
                }
                else
                {
                    bool FlagMarkHh1 = false;
                    // FlagMarkHh1 is true when any new result has ResultStatus 4 or 5. The loop
                    // stops at the first such result.
                    foreach (ReportItemResultLog cal in updateItemResultLog)
                    {
                        if (cal.ResultStatus.Equals(4)|| cal.ResultStatus.Equals(5))
                        {
                            FlagMarkHh1 = true;
                            break;
                        }
                    }

                    bool FlagMarkHhType =false;
                    IList<short> markTypeTrue = new List<short>();
                    markTypeTrue.Add((short)Data.Common.BasCommon.MarkStatus.记录);
                    IList<short> markTypehunan = new List<short>();
                    markTypehunan.Add((short)Data.Common.BasCommon.MarkType.仪器危机值);
                    // FlagMarkHhType is true when the report already has a 仪器危机值 mark in status
                    // 记录.
                    if (_ReportMarkDAO.CheckReportMarkExists(-1, markTypeTrue, markTypehunan, TemplateId, -1, null) .Equals(0))
                    {
                        FlagMarkHhType = false;
                    }
                    else
                    {
                        FlagMarkHhType = true;
                    }

                    // The mark changes only when the results and the existing mark disagree. New
                    // status 4 or 5 with no mark writes 仪器危机值. An existing mark with no such
                    // status writes 仪器危机值复查后. Both types are added to markTypehunan so UpdateMark
                    // sees either kind already on the report.
                    if (!FlagMarkHh1.Equals(FlagMarkHhType))
                    {
                        ReportMark _markHh = new ReportMark();
                        _markHh.Content = "";
                        _markHh.Id = Data.Common.BasCommon.GetSerialNumber((short)Data.Common.BasCommon.CollectMarkTable.报告附加标识);
                        _markHh.OperaName = "auto";
                        _markHh.OperaTime = Data.Common.BasCommon.GetCurrentDateTime();
                        _markHh.ReportBarcodeId = TemplateId;
                        _markHh.Status = (short)Data.Common.BasCommon.MarkStatus.记录;
                        _markHh.Type = (short)Data.Common.BasCommon.MarkType.仪器危机值复查后;
                        if (FlagMarkHh1)
                        {
                            _markHh.Type = (short)Data.Common.BasCommon.MarkType.仪器危机值;
                        }
                        markTypehunan.Add((short)Data.Common.BasCommon.MarkType.仪器危机值复查后);
                        _ReportMarkDAO.UpdateMark(TemplateId, _markHh, markTypehunan);
                    }

                    ReportMark _markDz = new ReportMark();
                    bool FlagMarkDz1 = false;
                    IList<short> apparatusStateList = new List<short>();
                    apparatusStateList.Add((short)Data.Common.BasCommon.ResultType.异常);
                    apparatusStateList.Add((short)Data.Common.BasCommon.ResultType.危急);
                    // FlagMarkDz1 is true when the top result type on the report, among 异常 and 危急,
                    // is 异常.
                    if (_ReportMarkDAO.GetTopTypeByType(apparatusStateList, TemplateId).Equals((int)Data.Common.BasCommon.ResultType.异常))
                    {
                        FlagMarkDz1 = true;
                    }
                    // When FlagMarkDz1 equals FlagMarkDz, _markDz stays as it was newly
                    // constructed and is passed to UpdateItemResult unchanged. Otherwise it is
                    // filled with type 仪器异常或危急值 when FlagMarkDz is true, and 仪器异常或危急值后 when it is
                    // false.
                    if (!FlagMarkDz1.Equals(FlagMarkDz))
                    {
                        _markDz.Content = "";
                        _markDz.Id = Data.Common.BasCommon.GetSerialNumber((short)Data.Common.BasCommon.CollectMarkTable.报告附加标识);
                        _markDz.OperaName = "auto";
                        _markDz.OperaTime = Data.Common.BasCommon.GetCurrentDateTime();
                        _markDz.ReportBarcodeId = TemplateId;
                        _markDz.Status = (short)Data.Common.BasCommon.MarkStatus.记录;
                        _markDz.Type = (short)Data.Common.BasCommon.MarkType.仪器异常或危急值后;
                        if (FlagMarkDz)
                        {
                            _markDz.Type = (short)Data.Common.BasCommon.MarkType.仪器异常或危急值;
                        }
                    }
                    #region 图片
                    // Pictures are handled only when the list is non-null and non-empty.
                    // updategroupIds stays empty otherwise.
                    if (item.DCPictures != null)
                    if (item.DCPictures.Count > 0)
                    {
                        // The report's existing relation ids are read once and passed to the save
                        // together with all new picture rows.
                        updategroupIds = _ReportImgeResultDAO.GetRelationIdByReportBarcodeId(TemplateId);
                        foreach (string DCPicture in item.DCPictures)
                        {

                            // Each picture adds its rows to updateimgLog and updateImg through the
                            // ref parameters. Nothing is written until UpdateItemResult runs.
                            ImgResultUpdate(TemplateId,
                                DCPicture,
                                machId,
                                _GetByIdReportBarcode.DepId,
                                _GetByIdReportBarcode.OperId,
                                       ref updateimgLog,
                                       ref updateImg,"");
                        }
                    }
                    #endregion
                    // Saves every collected change for the entry in a single call. A return value
                    // of 1 means success.
                    Result = _ReportItemResultLogDAO.UpdateItemResult(updateIds, updateItemResultLog, updateItemResult, updateRetestLogIds, updateRetestLog, updateRetest, updateReportDelay, _markDz, TemplateId, updateimgLog, updateImg, updategroupIds,  Note,retestReportBarcodeId);
                }
           
                // Both save branches reach here. Only a result of 1 counts as success; any other
                // value marks the entry as failed without adding a message.
                if (Result.Equals((short)1))
                {
                    FlagUpdate = true;
                    // Quality-control sample numbers. After a successful save, an entry whose
                    // sample number is one of these refreshes its QC data.
                    IList<int>  UpdateSampleQc = new List<int>{ 9001, 9002, 9003, 9004, 9005, 9006, 9007, 9008, 9009, 9010, 9011, 9012 };
                    #region 更新室内质控数据

                    if (TemplateNo != "")
                    {
                        int sampleNoResult = 0;
                        // A sample number that does not parse leaves sampleNoResult at 0, which is
                        // not in the list. So "9005" triggers the QC update, and "A12" does not.
                        int.TryParse(TemplateNo, out sampleNoResult);
                        if (UpdateSampleQc.Contains(sampleNoResult))
                        {
                            //医院质控样本 更新QC结果
                            IList<int> _GetItemIds = updateItemResultLog.Select(key => key.ItemId).ToList();
                            if (_GetItemIds.Count > 0)
                            {
                                // QC results are recomputed for today only (start and end dates
                                // both today), for the item ids saved in this entry.
                                QcRule.ResultDataItem(machId, int.Parse(TemplateNo), TemplateId, System.DateTime.Now.ToString("yyyy-MM-dd"), System.DateTime.Now.ToString("yyyy-MM-dd"), _GetItemIds);
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    Flag = true;
                }
            }
            // If some entries saved and others were skipped or failed, the result is State 1 with
            // the detail messages. If all entries saved, it is plain success. If none saved,
            // including when the request has no entries, the result is State -1 with the messages.
            if (FlagUpdate && Flag)
            {
                _ReturnDTO.State = 1;
                _ReturnDTO.Message = "部分标本检验结果更新成功,详细信息" + JsonConvert.SerializeObject(listInterfaceReturnMessage);
            }
            else if (FlagUpdate)
            {
                _ReturnDTO.State = 1;
                _ReturnDTO.Message = "更新成功";
            }
            else
            {
                _ReturnDTO.State = -1;
                _ReturnDTO.Message = "更新失败,详细信息" + JsonConvert.SerializeObject(listInterfaceReturnMessage);
            }

            return _ReturnDTO;
        }

        /// <summary>
        /// 上机
        /// </summary>
        /// <param name="_GetDepHspByMachineId"></param>
        /// <param name="MachineId"></param>
        /// <param name="DCSample"></param>
        /// <param name="DCBarcode"></param>
        /// <param name="TemplateId"></param>
        /// <param name="BarcodeID"></param>
        /// <param name="BarcodeNo"></param>
        /// <returns></returns>
        private static int SetTemplate(GetDepHspByMachineId _GetDepHspByMachineId, int MachineId, string DCSample, string DCBarcode, out long TemplateId, out long BarcodeId, out string Barcode, out string TemplateNo, ref IList<InterfaceReturnMessage> listInterfaceReturnMessage, string InspTime = "", long OperId = -1, string OperName = "auto", string SignTime = "", string ApplyTime = "", string CollectTime = "", short FlagSampleTime = 0, short FlagInspTime = 0)
        {
            // An empty inspection time means now. It is formatted so that DateTime.Parse below can
            // read it back. A caller-supplied time must also parse, or DateTime.Parse throws.
            if (InspTime.Equals(""))
            {
                InspTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            }
            //未传样本时间时按检验时间生成样本
            if (string.IsNullOrEmpty(SignTime)) SignTime = InspTime;
            // Apply and collect times fall back to the inspection time, just like the sign time.
            if (string.IsNullOrEmpty(ApplyTime)) ApplyTime = InspTime;
            if (string.IsNullOrEmpty(CollectTime)) CollectTime = InspTime;
            // The out parameters are reset first so every early return leaves TemplateId at -1 and
            // the strings non-null.
            TemplateId = -1;
            BarcodeId = -1;
            Barcode = "";
            TemplateNo = "";
            ReportTemplateLogDAO _ReportTemplateLogDAO = new ReportTemplateLogDAO();
            InspBarcodeDAO _InspBarcodeDAO = new InspBarcodeDAO();
            ReportSampleDAO _ReportSampleDAO = new ReportSampleDAO();
            // Null barcode or sample number is treated as empty, and that choice selects one of
            // the three lookup paths below.
            if (DCBarcode != null)
                Barcode = DCBarcode;
            if (DCSample != null)
                TemplateNo = DCSample;

            // With both barcode and sample number, the barcode is tried first, and the sample
            // number is only a fallback for a barcode that is unknown.
            if (!Barcode.Equals("") && !TemplateNo.Equals(""))
            {
                // The lookup is limited to the calendar day of InspTime. An inspection at 14:30
                // searches from that day's 00:00 to 23:59.
                IList<long> barTemp = _ReportTemplateLogDAO.GetTemplateIdByNumBarcode(Barcode, MachineId, (short)BasCommon.ForMachineType.即时, System.DateTime.Parse(InspTime).ToString("yyyy-MM-dd 00:00"), System.DateTime.Parse(InspTime).ToString("yyyy-MM-dd 23:59"), null);
                if (barTemp.Count.Equals(0))
                {
                    // A second query over the same day, filtered to 上机 and 審核 statuses. Any hit
                    // rejects the entry instead of reusing that report.
                    IList<long> barResultTemp = _ReportTemplateLogDAO.GetTemplateIdByNumBarcode(Barcode, MachineId, (short)BasCommon.ForMachineType.即时, System.DateTime.Parse(InspTime).ToString("yyyy-MM-dd 00:00"), System.DateTime.Parse(InspTime).ToString("yyyy-MM-dd 23:59"), new List<short> { (short)ReportTemplateStatus.上机, (short)ReportTemplateStatus.审核 });
                    if (!barResultTemp.Count.Equals(0))
                    {
                        TemplateId = -1;
                        InterfaceReturnMessage _InterfaceReturnMessage = new InterfaceReturnMessage();
                        _InterfaceReturnMessage.DCBarcode = Barcode;
                        _InterfaceReturnMessage.DCSample = TemplateNo;
                        _InterfaceReturnMessage.Message = "条码号存在审核上机的报告";
                        listInterfaceReturnMessage.Add(_InterfaceReturnMessage);
                        return 0;
                    }
                    List<string> barTempList = new List<string>();
                    barTempList.Add(Barcode);
                    // Resolves the barcode text to its barcode id. When both identifiers are
                    // present, an unknown barcode is not an error here; the code moves on to the
                    // sample-number lookup.
                    IList<long> barTempId = _InspBarcodeDAO.GetIdByBarcode(barTempList, "Cache");
                    if (!barTempId.Count.Equals(0))
                    {
                        BarcodeId = barTempId[0];
                        // MachineSample puts the barcode on the machine and returns the new report
                        // id through TemplateId. Any State other than 1 is a failure, and the id
                        // is reset to -1.
                        ReturnDTO _ReturnDTO = MachineSample(BarcodeId, MachineId, -1, -1, _GetDepHspByMachineId.DepId, _GetDepHspByMachineId.HspId, out TemplateId, OperId, OperName, SignTime, InspTime, ApplyTime, CollectTime, FlagSampleTime, FlagInspTime);
                        if (!_ReturnDTO.State.Equals(1))
                        {
                            TemplateId = -1;
                            InterfaceReturnMessage _InterfaceReturnMessage = new InterfaceReturnMessage();
                            _InterfaceReturnMessage.DCBarcode = Barcode;
                            _InterfaceReturnMessage.DCSample = TemplateNo;
                            _InterfaceReturnMessage.Message = "上机失败(" + _ReturnDTO.State.ToString() + ")" + _ReturnDTO.Message;
                            listInterfaceReturnMessage.Add(_InterfaceReturnMessage);
                            return 0;
                        }
                    }
                    else
                    {
                        // Looks up the sample number on this machine for the inspection time, with
                        // no status filter.
                        IList<long> sampleTemp = _ReportTemplateLogDAO.GetTemplateIdByNumBarcode(TemplateNo, MachineId, (short)BasCommon.ForMachineType.样本, "", "", null, InspTime);
                        // A missing sample is rejected only when the inspection falls on a
                        // different day than today. A missing sample on today's date is created
                        // below instead.
                        if (sampleTemp.Count.Equals(0) && !System.DateTime.Parse(InspTime).ToString("yyyy-MM-dd 00:00").Equals(System.DateTime.Now.ToString("yyyy-MM-dd 00:00")))
                        {
                            TemplateId = -1;
                            InterfaceReturnMessage _InterfaceReturnMessage = new InterfaceReturnMessage();
                            _InterfaceReturnMessage.DCBarcode = Barcode;
                            _InterfaceReturnMessage.DCSample = TemplateNo;
                            _InterfaceReturnMessage.Message = "样本号在当前(" + InspTime + ")不存在";
                            listInterfaceReturnMessage.Add(_InterfaceReturnMessage);
                            return 0;
                        }
                        if (sampleTemp.Count.Equals(0))
                        {
                            // Creates a report for the sample number. The sample number must be
                            // numeric because it is converted to an int here.
                            ReturnDTO _ReturnDTO = GenerateSample(MachineId, -1, Convert.ToInt32(TemplateNo), _GetDepHspByMachineId.DepId, _GetDepHspByMachineId.HspId, out TemplateId, SignTime, InspTime, ApplyTime, CollectTime, FlagSampleTime, FlagInspTime);
                            if (!_ReturnDTO.State.Equals(1))
                            {
                                TemplateId = -1;
                                InterfaceReturnMessage _InterfaceReturnMessage = new InterfaceReturnMessage();
                                _InterfaceReturnMessage.DCBarcode = Barcode;
                                _InterfaceReturnMessage.DCSample = TemplateNo;
                                _InterfaceReturnMessage.Message = "上机失败(" + _ReturnDTO.State.ToString() + ")" + _ReturnDTO.Message;
                                listInterfaceReturnMessage.Add(_InterfaceReturnMessage);
                                return 0;
                            }
                        }
                        else
                        {
                            // The first matching report is reused, and its sample times are
                            // refreshed from this request.
                            TemplateId =sampleTemp[0];
                            UpdateSampleTime(TemplateId, SignTime, InspTime, ApplyTime, CollectTime, FlagSampleTime, FlagInspTime);
                        }
                    }

                }
                else
                {
                    // An existing report for the barcode on that day is reused as is, with only
                    // its times refreshed.
                    TemplateId = barTemp[0];
                    UpdateSampleTime(TemplateId, SignTime, InspTime, ApplyTime, CollectTime, FlagSampleTime, FlagInspTime);
                }
            }
            else if (!Barcode.Equals(""))
            {
                // The barcode-only path repeats the same-day barcode lookup and the 上机/审核
                // rejection from the combined path.
                IList<long> barTemp = _ReportTemplateLogDAO.GetTemplateIdByNumBarcode(Barcode, MachineId, (short)BasCommon.ForMachineType.即时, System.DateTime.Parse(InspTime).ToString("yyyy-MM-dd 00:00"), System.DateTime.Parse(InspTime).ToString("yyyy-MM-dd 23:59"), null);
                if (barTemp.Count.Equals(0))
                {
                    IList<long> barResultTemp = _ReportTemplateLogDAO.GetTemplateIdByNumBarcode(Barcode, MachineId, (short)BasCommon.ForMachineType.即时, System.DateTime.Parse(InspTime).ToString("yyyy-MM-dd 00:00"), System.DateTime.Parse(InspTime).ToString("yyyy-MM-dd 23:59"), new List<short> { (short)ReportTemplateStatus.上机, (short)ReportTemplateStatus.审核 });
                    if (!barResultTemp.Count.Equals(0))
                    {
                        TemplateId = -1;
                        InterfaceReturnMessage _InterfaceReturnMessage = new InterfaceReturnMessage();
                        _InterfaceReturnMessage.DCBarcode = Barcode;
                        _InterfaceReturnMessage.DCSample = TemplateNo;
                        _InterfaceReturnMessage.Message = "条码号存在审核上机的报告";
                        listInterfaceReturnMessage.Add(_InterfaceReturnMessage);
                        return 0;
                    }
                    List<string> barTempList = new List<string>();
                    barTempList.Add(Barcode);
                    IList<long> barTempId = _InspBarcodeDAO.GetIdByBarcode(barTempList, "Cache");
                    // Unlike the combined path, an unknown barcode here has no sample number to
                    // fall back on, so it is rejected.
                    if (barTempId.Count.Equals(0))
                    {
                        TemplateId = -1;
                        InterfaceReturnMessage _InterfaceReturnMessage = new InterfaceReturnMessage();
                        _InterfaceReturnMessage.DCBarcode = Barcode;
                        _InterfaceReturnMessage.DCSample = TemplateNo;
                        _InterfaceReturnMessage.Message = "条码号不存在";
                        listInterfaceReturnMessage.Add(_InterfaceReturnMessage);
                        return 0;
                    }
                    else
                    {
                        BarcodeId = barTempId[0];
                        ReturnDTO _ReturnDTO = MachineSample(BarcodeId, MachineId, -1, -1, _GetDepHspByMachineId.DepId, _GetDepHspByMachineId.HspId, out TemplateId, OperId, OperName, SignTime, InspTime, ApplyTime, CollectTime, FlagSampleTime, FlagInspTime);
                        if (!_ReturnDTO.State.Equals(1))
                        {
                            TemplateId = -1;
                            InterfaceReturnMessage _InterfaceReturnMessage = new InterfaceReturnMessage();
                            _InterfaceReturnMessage.DCBarcode = Barcode;
                            _InterfaceReturnMessage.DCSample = TemplateNo;
                            _InterfaceReturnMessage.Message = "上机失败(" + _ReturnDTO.State.ToString() + ")" + _ReturnDTO.Message;
                            listInterfaceReturnMessage.Add(_InterfaceReturnMessage);
                            return 0;
                        }
                    }
                }
                else
                {
                    TemplateId = barTemp[0];
                    UpdateSampleTime(TemplateId, SignTime, InspTime, ApplyTime, CollectTime, FlagSampleTime, FlagInspTime);
                }
            }
            else if (!TemplateNo.Equals(""))
            {
                // On the sample-only path, an existing 上机 or 审核 report for the sample number
                // rejects the entry before any reuse is tried.
                IList<long> barTemp = _ReportTemplateLogDAO.GetTemplateIdByNumBarcode(TemplateNo, MachineId, (short)BasCommon.ForMachineType.样本, "", "", new List<short> { (short)ReportTemplateStatus.上机, (short)ReportTemplateStatus.审核 }, InspTime);
                if (!barTemp.Count.Equals(0))
                {
                    TemplateId = -1;
                    InterfaceReturnMessage _InterfaceReturnMessage = new InterfaceReturnMessage();
                    _InterfaceReturnMessage.DCBarcode = Barcode;
                    _InterfaceReturnMessage.DCSample = TemplateNo;
                    _InterfaceReturnMessage.Message = "样本号存在审核上机的报告";
                    listInterfaceReturnMessage.Add(_InterfaceReturnMessage);
                    return 0;
                }
                // The unfiltered lookup then decides between reusing, creating and rejecting, with
                // the same today-only creation rule as the combined path.
                IList<long> sampleTemp = _ReportTemplateLogDAO.GetTemplateIdByNumBarcode(TemplateNo, MachineId, (short)BasCommon.ForMachineType.样本, "", "", null, InspTime);
                if (sampleTemp.Count.Equals(0) && !System.DateTime.Parse(InspTime).ToString("yyyy-MM-dd 00:00").Equals(System.DateTime.Now.ToString("yyyy-MM-dd 00:00")))
                {
                    TemplateId = -1;
                    InterfaceReturnMessage _InterfaceReturnMessage = new InterfaceReturnMessage();
                    _InterfaceReturnMessage.DCBarcode = Barcode;
                    _InterfaceReturnMessage.DCSample = TemplateNo;
                    _InterfaceReturnMessage.Message = "样本号在当前(" + InspTime + ")不存在";
                    listInterfaceReturnMessage.Add(_InterfaceReturnMessage);
                    return 0;
                }
                if (sampleTemp.Count.Equals(0))
                {
                    ReturnDTO _ReturnDTO = GenerateSample(MachineId, -1, Convert.ToInt32(TemplateNo), _GetDepHspByMachineId.DepId, _GetDepHspByMachineId.HspId, out TemplateId, SignTime, InspTime, ApplyTime, CollectTime, FlagSampleTime, FlagInspTime);
                    if (!_ReturnDTO.State.Equals(1))
                    {
                        TemplateId = -1;
                        InterfaceReturnMessage _InterfaceReturnMessage = new InterfaceReturnMessage();
                        _InterfaceReturnMessage.DCBarcode = Barcode;
                        _InterfaceReturnMessage.DCSample = TemplateNo;
                        _InterfaceReturnMessage.Message = "上机失败(" + _ReturnDTO.State.ToString() + ")" + _ReturnDTO.Message;
                        listInterfaceReturnMessage.Add(_InterfaceReturnMessage);
                        return 0;
                    }
                }
                else
                {
                    TemplateId = sampleTemp[0];
                    UpdateSampleTime(TemplateId, SignTime, InspTime, ApplyTime, CollectTime, FlagSampleTime, FlagInspTime);
                }
            }
            else
            {
                // With neither a barcode nor a sample number, the entry cannot be matched to any
                // report.
                InterfaceReturnMessage _InterfaceReturnMessage = new InterfaceReturnMessage();
                _InterfaceReturnMessage.DCBarcode = Barcode;
                _InterfaceReturnMessage.DCSample = TemplateNo;
                _InterfaceReturnMessage.Message = "未能获取样本号/条码号";
                listInterfaceReturnMessage.Add(_InterfaceReturnMessage);
                return 0;
            }
            // Reached only when TemplateId holds a report found or created above.
            return 1;
        }
    }
}
