/*
 * Data access for specimen barcode records and the lab workflow steps around them, built on
 * IBatisNet mapped statements. Read methods pack their arguments into a Hashtable, or pass a list
 * or entity straight through, and return the result of one statement. The workflow methods
 * (machine loading, printing, collection, delivery, signing, registration, fee cancelling and the
 * cancellations) each run a fixed sequence of inserts and updates inside one session transaction.
 * They check a row count after most steps, roll back at the first mismatch, and return that step's
 * negative code. They commit only when the result is still 1. Every method works through the
 * SqlMapper inherited from the base class, and no instance state is kept between calls.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using System.Collections;
using System.Linq;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    /// <summary>
    /// Each transactional method returns a short code. A value of 1 means every step ran and the
    /// transaction was committed. A negative value identifies the first step whose count check
    /// failed, and -1 is also what any caught exception produces, so a -1 can come from either
    /// source.
    /// </summary>
    public class InspBarcodeDAO : Data.Common.BaseIBatisDao
    {
        /// <summary>
        /// Passes the config file name to the base class. Every method below then reaches the
        /// database through the inherited SqlMapper property, so changing this name changes which
        /// mapping configuration all of them use.
        /// </summary>
        public InspBarcodeDAO()
            : base("SqlMap.config")
        {
        }
        /// <summary>
        /// 检查条码是否重复
        /// </summary>
        /// <param name="Barcode"></param>
        /// <param name="NotRegisterId"></param>
        /// <returns></returns>
        public Int32 CheckRepeatBarcode(string Barcode, Int64 NotRegisterId)
        {
            // The statement reads both values by key name, so "NotRegisterId" and "Barcode" must
            // match the parameter names in the InspBarcode map exactly. The method returns the
            // integer the count statement yields and makes no decision of its own; the caller
            // interprets a nonzero value.
            IDictionary _hashtable = new Hashtable();
            _hashtable.Add("NotRegisterId", NotRegisterId);
            _hashtable.Add("Barcode", Barcode);

            // QueryForObject<Int32> expects the statement to produce a single scalar; the value is
            // returned unchanged.
            Int32 _count = SqlMapper.QueryForObject<Int32>("InspBarcode.CheckRepeatBarcode", _hashtable);
            return _count;
        }

        /// <summary>
        /// 查询单个标本编号
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="Barcode"></param>
        /// <returns></returns>
        public InspBarcode SearchSingleInspBarcode(long Id, string Barcode, string TimeLimit = "Cache")
        {
            // All three keys are always sent. When the caller omits TimeLimit, the default "Cache"
            // is sent like any other value, so the statement always sees a TimeLimit.
            IDictionary _hashtable = new Hashtable();
            _hashtable.Add("Id", Id);
            _hashtable.Add("Barcode", Barcode);
            _hashtable.Add("TimeLimit", TimeLimit);

            // Id and Barcode are both present in the map whatever their values; how the statement
            // combines them to pick one row is defined in the mapping, not here.
            InspBarcode _InspBarcode = SqlMapper.QueryForObject<InspBarcode>("InspBarcode.SearchSingleInspBarcode", _hashtable);
            return _InspBarcode;
        }

        /// <summary>
        /// 通过主键查询单个标本编号
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public InspBarcode SearchSingleInspBarcode(long Id)
        {
            // Runs the same statement as the three-argument overload, with an empty Barcode and a
            // TimeLimit of "Cache". A call with only an Id therefore behaves exactly like
            // SearchSingleInspBarcode(Id, "") with the default TimeLimit.
            IDictionary _hashtable = new Hashtable();
            _hashtable.Add("Id", Id);
            _hashtable.Add("Barcode", "");
            _hashtable.Add("TimeLimit", "Cache");

            InspBarcode _InspBarcode = SqlMapper.QueryForObject<InspBarcode>("InspBarcode.SearchSingleInspBarcode", _hashtable);
            return _InspBarcode;
        }

        /// <summary>
        /// 查询标本编号列表
        /// </summary>
        /// <param name="_InspBarcode"></param>
        /// <returns></returns>
        public IList<PageKey> SearchInspBarcodeByWhere(InspBarcode _InspBarcode)
        {
            // The InspBarcode entity itself is the parameter object, so the statement reads its
            // properties as filters. Only PageKey rows come back, not full barcode entities.
            IList<PageKey> _InspBarcodeIdList = SqlMapper.QueryForList<PageKey>("InspBarcode.SearchInspBarcodeByWhere", _InspBarcode);
            return _InspBarcodeIdList;
        }

        /// <summary>
        /// 根据内容查询标本编号列表
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<InspBarcode> SearchInspBarcodeByContent(IList<long> Ids)
        {
            // The id list is the whole parameter object, so the statement has to iterate it
            // itself. An empty list is passed on unchanged, and the result depends on how the
            // mapping handles that case.
            IList<InspBarcode> _InspBarcodeList = SqlMapper.QueryForList<InspBarcode>("InspBarcode.SearchInspBarcodeByContent", Ids);
            return _InspBarcodeList;
        }


        /// <summary>
        /// 修改标本条码
        /// </summary>
        /// <param name="_InspBarcode"></param>
        /// <returns></returns>
        public Int32 UpdateInspBarcode(InspBarcode _InspBarcode)
        {
            // Returns the affected-row count from Update and leaves the check to the caller. The
            // workflow methods below use the same statement and treat anything other than one row
            // per entity as a failure.
            return SqlMapper.Update("InspBarcode.UpdateInspBarcode", _InspBarcode);
        }



        /// <summary>
        /// 插入标本条码
        /// </summary>
        /// <param name="_InspBarcode"></param>
        public void InsertInspBarcode(InspBarcode _InspBarcode)
        {
            // The value returned by Insert is discarded, so this method reports nothing back. The
            // workflows that insert barcodes confirm the insert afterwards by counting rows
            // through SearchInspBarcodeCount.
            SqlMapper.Insert("InspBarcode.InsertInspBarcode", _InspBarcode);
        }

        /// <summary>
        /// 查询标本条码个数
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public int SearchInspBarcodeCount(IList<long> Ids)
        {
            // Counts the rows whose ids are in the list. RegisterSample uses the same statement
            // with a one-element list and requires the count to be exactly 1.
            return SqlMapper.QueryForObject<int>("InspBarcode.SearchInspBarcodeCount", Ids);
        }

        /// <summary>
        /// 读取LogReport的detai_list列
        /// </summary>
        /// <param name="BarcodeId"></param>
        /// <param name="CreateTime"></param>
        /// <returns></returns>
        public SearchLogReportDetailList SearchLogReportDetailList(long BarcodeId, DateTime CreateTime)
        {
            // Both BarcodeId and CreateTime are sent. The statement decides how CreateTime narrows
            // which log row's detail list is read.
            Hashtable _hashtable = new Hashtable();
            _hashtable.Add("BarcodeId", BarcodeId);
            _hashtable.Add("CreateTime", CreateTime);

            SearchLogReportDetailList _SearchLogReportDetailList = SqlMapper.QueryForObject<SearchLogReportDetailList>("InspBarcode.SearchLogReportDetailList", _hashtable);
            return _SearchLogReportDetailList;
        }

        /// <summary>
        /// 查询原始条码的封装项目
        /// </summary>
        /// <param name="BarcodeId"></param>
        /// <returns></returns>
        public IList<SearchReportItem> SearchReportItem(long BarcodeId)
        {
            // BarcodeId is passed as a bare long parameter rather than wrapped in a map, so the
            // statement must refer to the value directly.
            return SqlMapper.QueryForList<SearchReportItem>("InspBarcode.SearchReportItem", BarcodeId);
        }

        /// <summary>
        /// 根据id查询条码
        /// </summary>
        /// <returns></returns>
        public IList<InspBarcode> SearchInspBarcodeById(IList<long> Ids)
        {
            // The list of ids is the parameter object; the rows come back as InspBarcode entities.
            IList<InspBarcode> _InspMasterNoSignGroupList = SqlMapper.QueryForList<InspBarcode>("InspBarcode.SearchInspBarcodeById", Ids);
            return _InspMasterNoSignGroupList;

        }

        /// <summary>
        /// 查询是否存在指定条件的数据
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="PrintFlag"></param>
        /// <param name="Status"></param>
        /// <param name="SampleShareId"></param>
        /// <param name="SampleId"></param>
        /// <param name="SampleFomartId"></param>
        /// <param name="ExcuteDep"></param>
        /// <param name="CollectLogId"></param>
        /// <param name="DeliverLogId"></param>
        /// <param name="SignLogId"></param>
        /// <returns></returns>
        public int CheckInspBarcodeExists(long Id, IList<int> PrintFlag, IList<short> Status, long SampleShareId, IList<int> SampleId, IList<int> SampleFomartId, IList<int> ExcuteDep, long CollectLogId, long DeliverLogId, long SignLogId)
        {
            // Each argument is stored under its own parameter name, lists included, so the
            // statement can test list membership for PrintFlag, Status, SampleId, SampleFomartId
            // and ExcuteDep and compare the scalar ids. The key is spelled "SampleFomartId", and
            // the statement must use that same spelling.
            IDictionary _hashtable = new Hashtable();
            _hashtable.Add("Id", Id);
            _hashtable.Add("PrintFlag", PrintFlag);
            _hashtable.Add("Status", Status);
            _hashtable.Add("SampleShareId", SampleShareId);
            _hashtable.Add("SampleId", SampleId);
            _hashtable.Add("SampleFomartId", SampleFomartId);
            _hashtable.Add("ExcuteDep", ExcuteDep);
            _hashtable.Add("CollectLogId", CollectLogId);
            _hashtable.Add("DeliverLogId", DeliverLogId);
            _hashtable.Add("SignLogId", SignLogId);

            // Returns the integer the statement yields. Callers read it as a count of rows that
            // matched all of the given conditions.
            int _count = SqlMapper.QueryForObject<int>("InspBarcode.CheckInspBarcodeExists", _hashtable);
            return _count;
        }

        /// <summary>
        /// TimeLimit defaults to "Cache", BarcodeId to -1 and RelBarcode to an empty string. All
        /// three are placed in the map even at their defaults, so the statement always receives
        /// them.
        /// </summary>
        public IList<CheckInspBarcodeInfo> CheckInspBarcodeInfo(string InvoiceNo, string Barcode, int HspId, IList<short> ApplyGroupStatus, IList<Int16> BarcodeStatus, string TimeLimit = "Cache", Int64 BarcodeId = -1, string RelBarcode = "")
        {
            // A null ApplyGroupStatus is replaced by a new list holding 0, 1 and 13 before the map
            // is built, so the statement always gets a status list. A list the caller supplies,
            // even an empty one, is used as given. BarcodeStatus gets no such default and may
            // reach the statement as null.
            if (ApplyGroupStatus == null)
            {
                ApplyGroupStatus = new List<short>();
                ApplyGroupStatus.Add((short)0);
                ApplyGroupStatus.Add((short)1);
                ApplyGroupStatus.Add((short)13);
            }

            IDictionary _hashtable = new Hashtable();
            _hashtable.Add("Barcode", Barcode);
            _hashtable.Add("InvoiceNo", InvoiceNo);
            _hashtable.Add("HspId", HspId);
            _hashtable.Add("ApplyGroupStatus", ApplyGroupStatus);
            _hashtable.Add("BarcodeStatus", BarcodeStatus);
            _hashtable.Add("TimeLimit", TimeLimit);
            _hashtable.Add("BarcodeId", BarcodeId);
            _hashtable.Add("RelBarcode", RelBarcode);

            // Returns one CheckInspBarcodeInfo per row the statement produces; the method neither
            // filters nor de-duplicates them.
            return SqlMapper.QueryForList<CheckInspBarcodeInfo>("InspBarcode.CheckInspBarcodeInfo", _hashtable);
        }

        /// <summary>
        /// 根据身份证号查询标本条码
        /// </summary>
        /// <param name="IdCard"></param>
        /// <param name="IdHspOut"></param>
        /// <param name="DepId"></param>
        /// <param name="FeeStatus"></param>
        /// <param name="PatientId"></param>
        /// <returns></returns>
        public IList<GetInspBarcodeByIdCard> GetInspBarcodeByIdCard(string IdCard, string IdHspOut, int DepId, IList<short> FeeStatus, string PatientId = "")
        {
            // PatientId defaults to an empty string. FeeStatus is passed as the list given,
            // including null.
            IDictionary _hashtable = new Hashtable();
            _hashtable.Add("IdCard", IdCard);
            _hashtable.Add("IdHspOut", IdHspOut);
            _hashtable.Add("DepId", DepId);
            _hashtable.Add("PatientId", PatientId);
            _hashtable.Add("FeeStatus", FeeStatus);

            IList<GetInspBarcodeByIdCard> _IList = SqlMapper.QueryForList<GetInspBarcodeByIdCard>("InspBarcode.GetInspBarcodeByIdCard", _hashtable);
            return _IList;
        }

        /// <summary>
        /// 上机
        /// </summary>
        /// <param name="_ReportSample"></param>
        /// <param name="_ReportBarcode"></param>
        /// <param name="_ReportBarcodeLog"></param>
        /// <param name="_ReportMicrobeLog"></param>
        /// <param name="updateReportMicrobeLog"></param>
        /// <param name="_AddReportTemplateLog"></param>
        /// <param name="_UpdateReportTemplateLog"></param>
        /// <param name="listReportItemResultLog"></param>
        /// <param name="listReportItemResult"></param>
        /// <param name="_listInspApplyGroupId"></param>
        /// <param name="_ReportMicrobe"></param>
        /// <param name="listInspReportGroup"></param>
        /// <param name="InsertInspSignLog"></param>
        /// <param name="updateInspBarcode"></param>
        /// <param name="InsertReportMark"></param>
        /// <param name="InsertReportMark1"></param>
        /// <returns></returns>
        public short MachineSample(ReportSample _ReportSample, ReportBarcode _ReportBarcode, ReportBarcodeLog _ReportBarcodeLog,
            ReportMicrobeLog _ReportMicrobeLog, ReportMicrobeLog updateReportMicrobeLog, ReportTemplateLog _AddReportTemplateLog,
            ReportTemplateLog _UpdateReportTemplateLog, IList<ReportItemResultLog> listReportItemResultLog, IList<ReportItemResult> listReportItemResult,
            IList<long> _listInspApplyGroupId, ReportMicrobe _ReportMicrobe, IList<InspReportGroup> listInspReportGroup, InspSignLog InsertInspSignLog,
            InspBarcode updateInspBarcode, ReportMark InsertReportMark, ReportMark InsertReportMark1, IList<long> listResultLogId, IList<long> listSignApplyGroupId, PreRegister preRegister,
            AnimalSample animalSample)
        {
            // Loads a specimen onto a machine in one transaction. The order is: flag the apply
            // groups, insert the sample and optional animal sample, insert or update the report
            // barcode, write the barcode, microbe and template logs, insert the item results,
            // microbe and report groups, the sign log, the barcode update, both report marks,
            // result statuses, the microbe log update, the sign-group statuses and the
            // pre-register. Each step runs only while _result is still 1.
            ISqlMapper _ISqlMapper = this.SqlMapper;
            // _result starts at 1 and is only ever replaced by a negative code. Every later step
            // tests it, so the first failure stops all remaining work and also blocks the commit
            // at the end.
            short _result = 1;
            int _count = 0;
            // Opens a new connection for the transaction only when the current thread has no
            // session. Otherwise the transaction begins on the session that is already open, so
            // this method can run inside a session the caller opened.
            ISqlMapSession _Session =
                (_ISqlMapper.LocalSession == null) ? _ISqlMapper.BeginTransaction(true) : _ISqlMapper.BeginTransaction(false);
            {
                try
                {
                    if (_result.Equals(1))
                    {
                        _count = 0;
                        // This first status update on the apply groups has no count check. The
                        // method continues whatever number of rows it touches, including none.
                        _ISqlMapper.Update("InspApplyGroup.UpdateMachineStatusByApplyGroupId", _listInspApplyGroupId);
                    }

                    if (_result.Equals(1))
                    {
                        _count = 0;
                        // Insert, then count by Id: the Id read from _ReportSample after Insert
                        // must identify the new row, and the count for that one id must be exactly
                        // 1. Any other result rolls back and returns -3.
                        _ISqlMapper.Insert("ReportSample.InsertReportSample", _ReportSample);
                        List<long> _idList = new List<long>();
                        _idList.Add(_ReportSample.Id);
                        _count = _ISqlMapper.QueryForObject<int>("ReportSample.SearchReportSampleCount", _idList);
                        if (!_count.Equals(1))
                        {
                            // Rollback passes false, which keeps the connection open. The finally
                            // block's Complete still runs on this path, just as it does after a
                            // commit.
                            _Session.RollBackTransaction(false);
                            _result = -3;
                        }
                    }
                    // Skipped when animalSample is null. Otherwise the same insert-and-count check
                    // applies, and a count other than 1 returns -53.
                    if (_result.Equals(1) && animalSample != null)
                    {
                        _count = 0;
                        _ISqlMapper.Insert("AnimalSample.InsertAnimalSample", animalSample);
                        List<long> _idList = new List<long>();
                        _idList.Add(animalSample.Id);
                        _count = _ISqlMapper.QueryForObject<int>("AnimalSample.SearchAnimalSampleCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -53;
                        }
                    }
                    // The report barcode is inserted only when an add template log is supplied,
                    // and updated in the next block only when an update template log is supplied.
                    // With both null, _ReportBarcode is not written at all; with both set, it is
                    // inserted and then updated.
                    if (_result.Equals(1) && _AddReportTemplateLog != null)
                    {
                        _count = 0;
                        _ISqlMapper.Insert("ReportBarcode.InsertReportBarcode", _ReportBarcode);
                        List<long> _idList = new List<long>();
                        _idList.Add(_ReportBarcode.Id);
                        _count = _ISqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -4;
                        }
                    }
                    if (_result.Equals(1) && _UpdateReportTemplateLog != null)
                    {
                        _count = 0;
                        // Here the Update's own row count is checked: exactly one report barcode
                        // row must change, otherwise the transaction is rolled back with -2.
                        _count = _ISqlMapper.Update("ReportBarcode.UpdateReportBarcode", _ReportBarcode);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -2;
                        }
                    }
                    if (_result.Equals(1))
                    {
                        _count = 0;
                        // The barcode log is inserted with no null guard. A null _ReportBarcodeLog
                        // throws when its Id is read, and that exception ends in the catch block
                        // with -1.
                        _ISqlMapper.Insert("ReportBarcodeLog.InsertReportBarcodeLog", _ReportBarcodeLog);
                        List<long> _idList = new List<long>();
                        _idList.Add(_ReportBarcodeLog.Id);
                        _count = _ISqlMapper.QueryForObject<int>("ReportBarcodeLog.SearchReportBarcodeLogCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -5;
                        }
                    }
                    // The microbe log is optional. When one is given it must be found exactly once
                    // after the insert, or the result is -6.
                    if (_result.Equals(1) && _ReportMicrobeLog != null)
                    {
                        _count = 0;
                        _ISqlMapper.Insert("ReportMicrobeLog.InsertReportMicrobeLog", _ReportMicrobeLog);
                        List<long> _idList = new List<long>();
                        _idList.Add(_ReportMicrobeLog.Id);
                        _count = _ISqlMapper.QueryForObject<int>("ReportMicrobeLog.SearchReportMicrobeLogCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -6;
                        }
                    }
                    if (_result.Equals(1) && _AddReportTemplateLog != null)
                    {
                        _count = 0;
                        // The added template log is confirmed by counting its single Id, and a
                        // count other than 1 gives -7.
                        _ISqlMapper.Insert("ReportTemplateLog.InsertReportTemplateLog", _AddReportTemplateLog);
                        List<long> _idList = new List<long>();
                        _idList.Add(_AddReportTemplateLog.Id);
                        _count = _ISqlMapper.QueryForObject<int>("ReportTemplateLog.SearchReportTemplateLogCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -7;
                        }
                    }
                    if (_result.Equals(1) && _UpdateReportTemplateLog != null)
                    {
                        _count = 0;
                        // _count was just reset to 0, so += gives the same value as plain
                        // assignment. The update must touch exactly one row, or the result is -8.
                        _count += _ISqlMapper.Update("ReportTemplateLog.UpdateReportTemplateLog", _UpdateReportTemplateLog);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -8;
                        }
                    }

                    // Skipped for an empty list. A null list throws on Count inside the try and
                    // ends as -1.
                    if (_result.Equals(1) && !listReportItemResultLog.Count.Equals(0))
                    {
                        _count = 0;
                        // Lists of more than 20 result logs go through the batch statement in
                        // slices of 20, and each slice is verified before the next one is
                        // inserted. Lists of 20 or fewer are inserted in a single batch call.
                        if (listReportItemResultLog.Count > 20)
                        {
                            int _skip = 0;
                            int _count1 = listReportItemResultLog.Count;
                            // For 45 rows: with _skip at 0 it takes rows 0 to 19, at 20 it takes
                            // 20 to 39, and at 40 it takes 40 to 44. _skip then becomes 60, and 45
                            // > 60 is false, so the loop ends. For 21 rows the slices are 20 and
                            // 1.
                            do
                            {
                                IList<ReportItemResultLog> _List = listReportItemResultLog.Skip(_skip).Take(20).ToList();
                                _ISqlMapper.Insert("ASQLBatch.InsertReportItemResultLog", _List);
                                IList<long> _idList = _List.Select(key => key.Id).ToList();
                                _count = _ISqlMapper.QueryForObject<int>("ReportItemResultLog.SearchReportItemResultLogCount", _idList);
                                // The count must equal the size of the current slice. On a
                                // mismatch the transaction is rolled back with -9, and break stops
                                // the loop so no further slices are inserted.
                                if (!_count.Equals(_idList.Count()))
                                {
                                    _Session.RollBackTransaction(false);
                                    _result = -9;
                                    break;
                                }
                                _skip = _skip + 20;
                            } while (_count1 > _skip);
                        }
                        else
                        {
                            // The single-batch path checks the whole list at once: the count for
                            // all Ids must equal listReportItemResultLog.Count, or the result is
                            // -9.
                            _ISqlMapper.Insert("ASQLBatch.InsertReportItemResultLog", listReportItemResultLog);
                            IList<long> _idList = listReportItemResultLog.Select(key => key.Id).ToList();
                            _count = _ISqlMapper.QueryForObject<int>("ReportItemResultLog.SearchReportItemResultLogCount", _idList);
                            if (!_count.Equals(listReportItemResultLog.Count))
                            {
                                _Session.RollBackTransaction(false);
                                _result = -9;
                            }
                        }
                    }
                    // Item results follow the same rule as the result logs: more than 20 are
                    // sliced into groups of 20, otherwise a single batch call, and a failure in
                    // either path gives -10.
                    if (_result.Equals(1) && !listReportItemResult.Count.Equals(0))
                    {
                        _count = 0;
                        if (listReportItemResult.Count > 20)
                        {
                            int _skip = 0;
                            int _count1 = listReportItemResult.Count;
                            do
                            {

                                List<ReportItemResult> _List = listReportItemResult.Skip(_skip).Take(20).ToList();
                                _ISqlMapper.Insert("ASQLBatch.InsertReportItemResult", _List);
                                IList<long> _idList = _List.Select(key => key.Id).ToList();
                                _count = _ISqlMapper.QueryForObject<int>("ReportItemResult.SearchReportItemResultCount", _idList);
                                // A slice whose count falls short rolls back and breaks out,
                                // leaving later slices uninserted.
                                if (!_count.Equals(_idList.Count))
                                {
                                    _Session.RollBackTransaction(false);
                                    _result = -10;
                                    break;
                                }
                                _skip = _skip + 20;
                            } while (_count1 > _skip);
                        }
                        else
                        {
                            _ISqlMapper.Insert("ASQLBatch.InsertReportItemResult", listReportItemResult);
                            IList<long> _idList = listReportItemResult.Select(key => key.Id).ToList();
                            _count = _ISqlMapper.QueryForObject<int>("ReportItemResult.SearchReportItemResultCount", _idList);
                            if (!_count.Equals(listReportItemResult.Count))
                            {
                                _Session.RollBackTransaction(false);
                                _result = -10;
                            }
                        }
                    }
                    if (_result.Equals(1) && _ReportMicrobe != null)
                    {
                        _count = 0;
                        // The optional microbe record is inserted and confirmed as one row,
                        // otherwise -12.
                        _ISqlMapper.Insert("ReportMicrobe.InsertReportMicrobe", _ReportMicrobe);
                        List<long> _idList = new List<long>();
                        _idList.Add(_ReportMicrobe.Id);
                        _count = _ISqlMapper.QueryForObject<int>("ReportMicrobe.SearchReportMicrobeCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -12;
                        }
                    }
                    if (_result.Equals(1) && !listInspReportGroup.Count.Equals(0))
                    {
                        _count = 0;
                        // Report groups are inserted in a single batch call with no slicing,
                        // whatever their number. The count for their Ids must equal the list size,
                        // or the result is -10.
                        _ISqlMapper.Insert("ASQLBatch.InsertInspReportGroup", listInspReportGroup);
                        IList<long> _idList = listInspReportGroup.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspReportGroup.SearchInspReportGroupCount", _idList);
                        if (!_count.Equals(listInspReportGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -10;
                        }
                    }
                    if (_result.Equals(1) && InsertInspSignLog != null)
                    {
                        _count = 0;
                        // The optional sign log is inserted and confirmed as one row, otherwise
                        // -14.
                        _ISqlMapper.Insert("InspSignLog.InsertInspSignLog", InsertInspSignLog);
                        List<long> _idList = new List<long>();
                        _idList.Add(InsertInspSignLog.Id);
                        _count = _ISqlMapper.QueryForObject<int>("InspSignLog.SearchInspSignLogCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -14;
                        }
                    }
                    if (_result.Equals(1) && updateInspBarcode != null)
                    {
                        _count = 0;
                        // Runs only when updateInspBarcode is given. Its row count is stored but
                        // not checked, so an update that matches no row does not fail the method.
                        _count = _ISqlMapper.Update("InspBarcode.UpdateInspBarcode", updateInspBarcode);
                    }
                    // InsertReportMark is always read, so it must not be null. An Id of -1 skips
                    // the insert; any other Id means insert and confirm exactly one row, otherwise
                    // -15.
                    if (_result.Equals(1) && !InsertReportMark.Id.Equals(-1))
                    {
                        _count = 0;
                        _ISqlMapper.Insert("ReportMark.InsertReportMark", InsertReportMark);
                        List<long> _idList = new List<long>();
                        _idList.Add(InsertReportMark.Id);
                        _count = _ISqlMapper.QueryForObject<int>("ReportMark.SearchReportMarkCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -15;
                        }
                    }
                    // The second report mark follows the same rule: an Id of -1 skips it, and a
                    // failed count gives -16.
                    if (_result.Equals(1) && !InsertReportMark1.Id.Equals(-1))
                    {
                        _count = 0;
                        _ISqlMapper.Insert("ReportMark.InsertReportMark", InsertReportMark1);
                        List<long> _idList = new List<long>();
                        _idList.Add(InsertReportMark1.Id);
                        _count = _ISqlMapper.QueryForObject<int>("ReportMark.SearchReportMarkCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -16;
                        }
                    }
                    if (_result.Equals(1) && !listResultLogId.Count.Equals(0))
                    {
                        // Resets the status of the listed result rows. The affected count is not
                        // checked, so zero rows does not fail this step.
                        _count = _ISqlMapper.Update("ReportItemResult.UpdateReportItemResultStatus", listResultLogId);
                    }
                    if (_result.Equals(1) && updateReportMicrobeLog != null)
                    {
                        _count = 0;
                        // The microbe log update must change exactly one row, otherwise the result
                        // is -17.
                        _count = _ISqlMapper.Update("ReportMicrobeLog.UpdateReportMicrobeLog", updateReportMicrobeLog);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -17;
                        }
                    }
                    if (_result.Equals(1) && !listSignApplyGroupId.Count.Equals(0))
                    {
                        _count = 0;
                        // The sign-group ids go in under "Id", with Status 6 and CheckStatus
                        // values 2, 3, 4, 5 and 14 passed alongside. The statement decides how
                        // CheckStatus limits which rows change, and the affected count is not
                        // checked.
                        IDictionary _hashtable1 = new Hashtable();
                        _hashtable1.Add("Id", listSignApplyGroupId);
                        _hashtable1.Add("Status", 6);
                        IList<short> _statusList = new List<short>();
                        _statusList.Add((short)2);
                        _statusList.Add((short)3);
                        _statusList.Add((short)4);
                        _statusList.Add((short)5);
                        _statusList.Add((short)14);
                        _hashtable1.Add("CheckStatus", _statusList);
                        _ISqlMapper.Update("InspApplyGroup.UpdateInspApplyGroupStatus", _hashtable1);
                    }
                    if (_result.Equals(1) && preRegister != null)
                    {
                        _count = 0;
                        // The optional pre-register row is inserted and confirmed as one row,
                        // otherwise -18.
                        _ISqlMapper.Insert("PreRegister.InsertPreRegister", preRegister);
                        List<long> _idList = new List<long>();
                        _idList.Add(preRegister.Id);
                        _count = _ISqlMapper.QueryForObject<int>("PreRegister.SearchPreRegisterCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -18;
                        }
                    }
                    // The commit happens only when no step set a negative code. A step that failed
                    // has already rolled back, so nothing is committed on that path.
                    if (_result.Equals(1))
                    {
                        _Session.CommitTransaction(false);
                    }
                }
                catch (Exception)
                {
                    // Any exception raised inside the try rolls the transaction back and replaces
                    // whatever code had been set with -1.
                    _Session.RollBackTransaction(false);
                    _result = -1;
                }
                finally
                {
                    // Complete runs on every path: after a commit, after a step's rollback, and
                    // after the catch.
                    _Session.Complete();
                }
            }

            return _result;
        }


        /// <summary>
        /// 上机
        /// </summary>
        /// <returns></returns>
        public short MachineSample(ReportSample _ReportSample, ReportBarcode _ReportBarcode, ReportBarcodeLog _ReportBarcodeLog,
            ReportMicrobeLog _ReportMicrobeLog, IList<ReportItemResultLog> listReportItemResultLog, IList<ReportItemResult> listReportItemResult,
            IList<InspApplyGroup> _listInspApplyGroup, IList<long> _listInspApplyGroupId, ReportMicrobe _ReportMicrobe, IList<InspReportGroup> listInspReportGroup, IDictionary CheckMap)
        {
            // A second loading path. It first verifies the apply-group statuses and a template
            // usage check, then inserts the sample, report barcode, logs and results one row at a
            // time rather than in batches. It then updates the apply groups and adds the microbe
            // and report-group rows. Codes -1 to -11 follow that order.
            ISqlMapper _ISqlMapper = this.SqlMapper;
            short _result = 1;
            int _count = 0;
            ISqlMapSession _Session =
                (_ISqlMapper.LocalSession == null) ? _ISqlMapper.BeginTransaction(true) : _ISqlMapper.BeginTransaction(false);
            {
                try
                {
                    if (_result.Equals(1))
                    {
                        _count = 0;

                        // The check passes only if the count returned for the listed ids with
                        // statuses 2, 3, 6, 8, 9 or 10 equals the number of ids. For example, if 3
                        // ids are sent and the statement counts 2, the transaction is rolled back
                        // with -1 before anything is written.
                        IList<short> _statusList = new List<short>();
                        _statusList.Add((short)2);
                        _statusList.Add((short)3);
                        _statusList.Add((short)6);
                        _statusList.Add((short)8);
                        _statusList.Add((short)9);
                        _statusList.Add((short)10);

                        IDictionary _hashtable = new Hashtable();
                        _hashtable.Add("Ids", _listInspApplyGroupId);
                        _hashtable.Add("Statuss", _statusList);
                        _count += _ISqlMapper.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCheckCount", _hashtable);
                        if (!_count.Equals(_listInspApplyGroupId.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -1;
                        }
                    }

                    if (_result.Equals(1))
                    {
                        _count = 0;
                        // CheckMap is passed unchanged to the template log usage check. Any
                        // nonzero count rolls back with -2, so this step requires the statement to
                        // report no conflicting use.
                        _count = _ISqlMapper.QueryForObject<int>("ReportTemplateLog.CheckUseByNum", CheckMap);
                        if (!_count.Equals(0))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -2;
                        }
                    }

                    if (_result.Equals(1))
                    {
                        _count = 0;
                        _ISqlMapper.Insert("ReportSample.InsertReportSample", _ReportSample);
                        List<long> _idList = new List<long>();
                        _idList.Add(_ReportSample.Id);
                        _count = _ISqlMapper.QueryForObject<int>("ReportSample.SearchReportSampleCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -3;
                        }
                    }

                    if (_result.Equals(1))
                    {
                        _count = 0;
                        // Unlike the first overload, this one always inserts the report barcode,
                        // and a failed count gives -4.
                        _ISqlMapper.Insert("ReportBarcode.InsertReportBarcode", _ReportBarcode);
                        List<long> _idList = new List<long>();
                        _idList.Add(_ReportBarcode.Id);
                        _count = _ISqlMapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -4;
                        }
                    }

                    if (_result.Equals(1))
                    {
                        _count = 0;
                        // The barcode log is required here as well and is confirmed as one row,
                        // otherwise -5.
                        _ISqlMapper.Insert("ReportBarcodeLog.InsertReportBarcodeLog", _ReportBarcodeLog);
                        List<long> _idList = new List<long>();
                        _idList.Add(_ReportBarcodeLog.Id);
                        _count = _ISqlMapper.QueryForObject<int>("ReportBarcodeLog.SearchReportBarcodeLogCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -5;
                        }
                    }
                    if (_result.Equals(1) && _ReportMicrobeLog != null)
                    {
                        _count = 0;
                        _ISqlMapper.Insert("ReportMicrobeLog.InsertReportMicrobeLog", _ReportMicrobeLog);
                        List<long> _idList = new List<long>();
                        _idList.Add(_ReportMicrobeLog.Id);
                        _count = _ISqlMapper.QueryForObject<int>("ReportMicrobeLog.SearchReportMicrobeLogCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -6;
                        }
                    }


                    if (_result.Equals(1) && !listReportItemResultLog.Count.Equals(0))
                    {
                        _count = 0;
                        // Each result log is inserted with its own call, and then all the Ids are
                        // counted together. The count must equal the list size, otherwise -7.
                        foreach (var item in listReportItemResultLog)
                        {
                            _ISqlMapper.Insert("ReportItemResultLog.InsertReportItemResultLog", item);
                        }
                        IList<long> _idList = listReportItemResultLog.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("ReportItemResultLog.SearchReportItemResultLogCount", _idList);
                        if (!_count.Equals(listReportItemResultLog.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -7;
                        }
                    }

                    if (_result.Equals(1) && !listReportItemResult.Count.Equals(0))
                    {
                        _count = 0;
                        // Item results are inserted one by one and counted together; a shortfall
                        // gives -8.
                        foreach (var item in listReportItemResult)
                        {
                            _ISqlMapper.Insert("ReportItemResult.InsertReportItemResult", item);
                        }
                        IList<long> _idList = listReportItemResult.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("ReportItemResult.SearchReportItemResultCount", _idList);
                        if (!_count.Equals(listReportItemResult.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -8;
                        }
                    }
                    if (_result.Equals(1) && !_listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;
                        // Per-row update counts are summed. With 4 groups where one update touches
                        // no row, the total is 3, not 4, so the method rolls back with -9.
                        foreach (var item in _listInspApplyGroup)
                        {
                            _count += _ISqlMapper.Update("InspApplyGroup.UpdateInspApplyGroup", item);
                        }
                        if (!_count.Equals(_listInspApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -9;
                        }
                    }
                    if (_result.Equals(1) && _ReportMicrobe != null)
                    {
                        _count = 0;
                        // The optional microbe record must be found as one row after the insert,
                        // otherwise -10.
                        _ISqlMapper.Insert("ReportMicrobe.InsertReportMicrobe", _ReportMicrobe);
                        List<long> _idList = new List<long>();
                        _idList.Add(_ReportMicrobe.Id);
                        _count = _ISqlMapper.QueryForObject<int>("ReportMicrobe.SearchReportMicrobeCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -10;
                        }
                    }

                    if (_result.Equals(1) && !listInspReportGroup.Count.Equals(0))
                    {
                        _count = 0;
                        // Report groups are inserted one by one; the count for their Ids must
                        // match the list size, otherwise -11.
                        foreach (var item in listInspReportGroup)
                        {
                            _ISqlMapper.Insert("InspReportGroup.InsertInspReportGroup", item);
                        }
                        IList<long> _idList = listInspReportGroup.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspReportGroup.SearchInspReportGroupCount", _idList);
                        if (!_count.Equals(listInspReportGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -11;
                        }
                    }

                    if (_result.Equals(1))
                    {
                        _Session.CommitTransaction(false);
                    }
                }
                catch (Exception)
                {
                    _Session.RollBackTransaction(false);
                    _result = -1;
                }
                finally
                {
                    _Session.Complete();
                }
            }

            return _result;
        }


        /// <summary>
        /// 共享条码
        /// </summary>
        /// <returns></returns>
        public IList<ShareBarcode> ShareBarcode(string IdHspOut, short PatientType, IList<long> BarcodeIds, long ApplyId = -1)
        {
            IDictionary _hashtable = new Hashtable();
            _hashtable.Add("IdHspOut", IdHspOut);
            _hashtable.Add("PatientType", PatientType);
            _hashtable.Add("BarcodeIds", BarcodeIds);
            _hashtable.Add("ApplyId", ApplyId);

            IList<ShareBarcode> _List = SqlMapper.QueryForList<ShareBarcode>("InspBarcode.ShareBarcode", _hashtable);
            return _List;
        }



        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="listInspPrintLog"></param>
        /// <param name="listInspBarcode"></param>
        /// <param name="listInspCollectLog"></param>
        /// <param name="listInspDeliverLog"></param>
        /// <param name="listInspApplyGroup"></param>
        /// <returns></returns>
        public short Print(IList<InspPrintLog> listInspPrintLog, IList<InspBarcode> listInspBarcode, IList<InspCollectLog> listInspCollectLog,
            IList<InspDeliverLog> listInspDeliverLog, IList<InspApplyGroup> listInspApplyGroup, out string ErrorInfo)
        {
            // ErrorInfo is assigned first so the out parameter has a value on every return path.
            // It stays empty unless an exception is caught.
            ErrorInfo = "";

            ISqlMapper _ISqlMapper = this.SqlMapper;
            short _result = 1;
            int _count = 0;
            ISqlMapSession _Session =
                (_ISqlMapper.LocalSession == null) ? _ISqlMapper.BeginTransaction(true) : _ISqlMapper.BeginTransaction(false);
            {
                try
                {
                    //修正申请单的状态
                    if (_result.Equals(1) && !listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;

                        // Only apply groups in status 2 or 3 pass this check. The count for the
                        // listed ids must equal the number of groups, otherwise -1 is returned
                        // before anything is written.
                        IList<short> _statusList = new List<short>();
                        _statusList.Add((short)2);
                        _statusList.Add((short)3);

                        IDictionary _hashtable = new Hashtable();
                        // The group ids are projected from the entities, so each InspApplyGroup
                        // must already carry the Id of an existing row.
                        _hashtable.Add("Ids", listInspApplyGroup.Select(key => key.Id).ToList());
                        _hashtable.Add("Statuss", _statusList);
                        _count += _ISqlMapper.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCheckCount", _hashtable);
                        if (!_count.Equals(listInspApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -1;
                        }
                    }

                    //修改申请单状态
                    if (_result.Equals(1) && !listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;
                        // Each group update must change exactly one row. The summed count must
                        // equal the list size, otherwise -3.
                        foreach (var item in listInspApplyGroup)
                        {
                            _count += _ISqlMapper.Update("InspApplyGroup.UpdateInspApplyGroup", item);
                        }
                        if (!_count.Equals(listInspApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -3;
                        }
                    }

                    //修改条码组的条码
                    if (_result.Equals(1) && !listInspBarcode.Count.Equals(0))
                    {
                        _count = 0;
                        // Barcode updates are summed the same way, and a shortfall gives -4.
                        foreach (var item in listInspBarcode)
                        {
                            _count += _ISqlMapper.Update("InspBarcode.UpdateInspBarcode", item);
                        }
                        if (!_count.Equals(listInspBarcode.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -4;
                        }
                    }


                    //插入打印记录
                    if (_result.Equals(1))
                    {
                        _count = 0;
                        // Print logs go through the batch insert with no empty-list guard, unlike
                        // the collect and deliver logs below. The count must equal
                        // listInspPrintLog.Count, otherwise -5.
                        _ISqlMapper.Insert("ASQLBatch.InsertInspPrintLog", listInspPrintLog);
                        IList<long> _idList = listInspPrintLog.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspPrintLog.SearchInspPrintLogCount", _idList);
                        if (!_count.Equals(listInspPrintLog.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -5;
                        }
                    }
                    //插入采集记录
                    if (_result.Equals(1) && !listInspCollectLog.Count.Equals(0))
                    {
                        _count = 0;
                        // Collect logs are inserted in one batch call only when any are given; a
                        // count mismatch gives -6.
                        _ISqlMapper.Insert("ASQLBatch.InsertInspCollectLog", listInspCollectLog);
                        IList<long> _idList = listInspCollectLog.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspCollectLog.SearchInspCollectLogCount", _idList);
                        if (!_count.Equals(listInspCollectLog.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -6;
                        }
                    }
                    //插入送检记录
                    if (_result.Equals(1) && !listInspDeliverLog.Count.Equals(0))
                    {
                        _count = 0;
                        // Deliver logs are inserted in one batch call only when any are given; a
                        // count mismatch gives -7.
                        _ISqlMapper.Insert("ASQLBatch.InsertInspDeliverLog", listInspDeliverLog);
                        IList<long> _idList = listInspDeliverLog.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspDeliverLog.SearchInspDeliverLogCount", _idList);
                        if (!_count.Equals(listInspDeliverLog.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -7;
                        }
                    }
                    if (_result.Equals(1))
                    {
                        _Session.CommitTransaction(false);
                    }
                }
                catch (Exception ex)
                {
                    // The message, source and stack trace are joined with carriage returns so the
                    // caller can show or log the failure. Only this catch path fills ErrorInfo.
                    ErrorInfo = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
                    _Session.RollBackTransaction(false);
                    _result = -1;
                }
                finally
                {
                    _Session.Complete();
                }
            }

            return _result;

        }


        /// <summary>
        /// 审核标本
        /// </summary>
        /// <param name="_InspSignLog"></param>
        /// <param name="_InspBarcode"></param>
        /// <param name="_listInspApplyGroup"></param>
        /// <returns></returns>
        public short SignSample(InspSignLog _InspSignLog, InspBarcode _InspBarcode, IList<InspApplyGroup> _listInspApplyGroup)
        {
            // Signs one barcode in a single transaction. The steps are: check that the apply
            // groups are in an allowed status, update the groups, insert the sign log, update the
            // barcode, then set its register status.
            ISqlMapper _ISqlMapper = this.SqlMapper;
            short _result = 1;
            int _count = 0;
            ISqlMapSession _Session =
                (_ISqlMapper.LocalSession == null) ? _ISqlMapper.BeginTransaction(true) : _ISqlMapper.BeginTransaction(false);
            {
                try
                {
                    // The outer block only resets _count. The inner condition tests _result again,
                    // which is still 1 at this point, so the status check runs whenever any groups
                    // were passed.
                    if (_result.Equals(1))
                    {
                        _count = 0;
                        //修正条码组状态
                        if (_result.Equals(1) && !_listInspApplyGroup.Count.Equals(0))
                        {
                            _count = 0;

                            // Allowed statuses are 14, 4, 5, 7 and 13. The count for the group ids
                            // must equal the number of groups, otherwise -4.
                            IList<short> _statusList = new List<short>();
                            _statusList.Add((short)14);
                            _statusList.Add((short)4);
                            _statusList.Add((short)5);
                            _statusList.Add((short)7);
                            _statusList.Add((short)13);
                            IDictionary _hashtable = new Hashtable();
                            _hashtable.Add("Ids", _listInspApplyGroup.Select(key => key.Id).ToList());
                            _hashtable.Add("Statuss", _statusList);
                            _count += _ISqlMapper.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCheckCount", _hashtable);
                            if (!_count.Equals(_listInspApplyGroup.Count))
                            {
                                _Session.RollBackTransaction(false);
                                _result = -4;
                            }
                        }
                    }
                    //修改多申请单的状态
                    if (_result.Equals(1) && !_listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in _listInspApplyGroup)
                        {
                            // Each group update must change one row; the summed count must equal
                            // the list size, otherwise -5.
                            _count += _ISqlMapper.Update("InspApplyGroup.UpdateInspApplyGroup", item);
                        }
                        if (!_count.Equals(_listInspApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -5;
                        }
                    }
                    //插入签收记录
                    if (_result.Equals(1))
                    {
                        _count = 0;
                        // The sign log is always inserted and must be found as one row, otherwise
                        // -6. A null _InspSignLog throws here and ends as -1.
                        _ISqlMapper.Insert("InspSignLog.InsertInspSignLog", _InspSignLog);
                        List<long> _idList = new List<long>();
                        _idList.Add(_InspSignLog.Id);
                        _count = _ISqlMapper.QueryForObject<int>("InspSignLog.SearchInspSignLogCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -6;
                        }
                    }
                    //修改标本条码
                    if (_result.Equals(1))
                    {
                        _count = 0;
                        // The barcode update must change exactly one row, otherwise -7.
                        _count += _ISqlMapper.Update("InspBarcode.UpdateInspBarcode", _InspBarcode);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -7;
                        }
                    }
                    if (_result.Equals(1))
                    {
                        // Sets Status 3 in the register table for this barcode. The single id is
                        // wrapped in a list because the statement takes a BarcodeId list. No row
                        // count is required, so a barcode with no register row still commits.
                        IDictionary _hashtable = new Hashtable();
                        _hashtable.Add("Status", 3);
                        _hashtable.Add("BarcodeId", new List<long>() { _InspBarcode.Id });
                        _ISqlMapper.Update("CenterRegister.UpdateRegisterStatus", _hashtable);
                    }
                    if (_result.Equals(1))
                    {
                        _Session.CommitTransaction(false);
                    }
                }
                catch (Exception)
                {
                    _Session.RollBackTransaction(false);
                    _result = -1;
                }
                finally
                {
                    _Session.Complete();
                }
            }
            return _result;
        }

        /// <summary>
        /// 根据条码查询标本编号
        /// </summary>
        /// <param name="Barcodes"></param>
        /// <param name="TimeLimit"></param>
        /// <returns></returns>
        public IList<long> GetIdByBarcode(IList<string> Barcodes, string TimeLimit = "Cache")
        {

            // Barcodes are sent as a list, and TimeLimit defaults to "Cache". The ids returned are
            // whatever the statement selects for those strings.
            IDictionary _hashtable = new Hashtable();
            _hashtable.Add("Barcodes", Barcodes);
            _hashtable.Add("TimeLimit", TimeLimit);

            IList<long> _result = SqlMapper.QueryForList<long>("InspBarcode.GetIdByBarcode", _hashtable);
            return _result;
        }

        /// <summary>
        /// 根据条码号查询执行医生Id
        /// </summary>
        /// <param name="Barcodes"></param>
        /// <returns></returns>
        public IList<GetExcuteIdByBarcode> GetExcuteIdByBarcode(IList<string> Barcodes)
        {
            // The barcode list is the entire parameter object.
            return SqlMapper.QueryForList<GetExcuteIdByBarcode>("InspBarcode.GetExcuteIdByBarcode", Barcodes);
        }


        /// <summary>
        /// 取消计费
        /// </summary>
        /// <param name="_listInspNosignLog"></param>
        /// <param name="_listInspApplyGroup"></param>
        /// <returns></returns>
        public short CancelFee(IList<InspNosignLog> _listInspNosignLog, IList<InspApplyGroup> _listInspApplyGroup, IList<long> BarcodeId, IList<long> listApplyGroupId = null)
        {
            // Cancels fees in one transaction. It updates the apply groups, records the no-sign
            // logs, optionally resets the price rows, and then updates the barcode status.
            ISqlMapper _ISqlMapper = this.SqlMapper;
            short _result = 1;
            int _count = 0;
            ISqlMapSession _Session =
                (_ISqlMapper.LocalSession == null) ? _ISqlMapper.BeginTransaction(true) : _ISqlMapper.BeginTransaction(false);
            {
                try
                {
                    if (_result.Equals(1) && !_listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in _listInspApplyGroup)
                        {
                            // Group updates are summed and must equal the list size, otherwise -5.
                            _count += _ISqlMapper.Update("InspApplyGroup.UpdateInspApplyGroup", item);
                        }
                        if (!_count.Equals(_listInspApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -5;
                        }
                    }

                    if (_result.Equals(1))
                    {
                        _count = 0;
                        // There is no empty-list guard here. When the no-sign log list is empty,
                        // nothing is inserted and the count for an empty id list must come back as
                        // 0 for the step to pass. Otherwise a mismatch gives -6.
                        foreach (var item in _listInspNosignLog)
                        {
                            _ISqlMapper.Insert("InspNosignLog.InsertInspNosignLog", item);
                        }
                        IList<long> _idList = _listInspNosignLog.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspNosignLog.SearchInspNosignLogCount", _idList);
                        if (!_count.Equals(_listInspNosignLog.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -6;

                        }
                    }
                    // 结果申请修改状态
                    if (listApplyGroupId != null)
                    {
                        // listApplyGroupId is optional and defaults to null. Only a non-empty list
                        // triggers the price status reset, and its row count is not checked.
                        if (_result.Equals(1) && listApplyGroupId.Count > 0)
                        {
                            _count = _ISqlMapper.Update("CenterApplyPrice.UpdateStatus0ByApplyGroupId", listApplyGroupId);
                        }
                    }
                    //申请单和费用状态都修改
                    if (_result.Equals(1) && !_listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;
                        // The barcode status update runs only when apply groups were passed; the
                        // condition looks at _listInspApplyGroup, not at BarcodeId. The count is
                        // stored but not checked.
                        _count += _ISqlMapper.Update("InspBarcode.UpdateStatueByFeeCancel", BarcodeId);
                    }
                    if (_result.Equals(1))
                    {
                        _Session.CommitTransaction(false);
                    }
                }
                catch (Exception)
                {
                    _Session.RollBackTransaction(false);
                    _result = -1;
                }
                finally
                {
                    _Session.Complete();
                }
            }

            return _result;

        }

        /// <summary>
        /// 获取状态条码数量
        /// </summary>
        /// <returns></returns>
        public IList<GetStatusCount> GetStatusCount(string TimeLimit, string BeginTime, string EndTime)
        {
            // The time bounds are passed as strings without parsing, so their format has to suit
            // the statement.
            IDictionary _hashtable = new Hashtable();

            _hashtable.Add("TimeLimit", TimeLimit);
            _hashtable.Add("BeginTime", BeginTime);
            _hashtable.Add("EndTime", EndTime);

            IList<GetStatusCount> _result = SqlMapper.QueryForList<GetStatusCount>("InspBarcode.GetStatusCount", _hashtable);
            return _result;
        }



        /// <summary>
        /// 采集
        /// </summary>
        /// <param name="listInspBarcode"></param>
        /// <param name="listInspCollectLog"></param>
        /// <param name="listInspDeliverLog"></param>
        /// <param name="listInspApplyGroup"></param>
        /// <returns></returns>
        public short Collection(IList<InspBarcode> listInspBarcode, IList<InspCollectLog> listInspCollectLog,
            IList<InspDeliverLog> listInspDeliverLog, IList<InspApplyGroup> listInspApplyGroup, out string ErrorInfo)
        {
            // ErrorInfo is cleared up front and is filled only by the catch block.
            ErrorInfo = "";

            ISqlMapper _ISqlMapper = this.SqlMapper;
            short _result = 1;
            int _count = 0;
            ISqlMapSession _Session =
                (_ISqlMapper.LocalSession == null) ? _ISqlMapper.BeginTransaction(true) : _ISqlMapper.BeginTransaction(false);
            {
                try
                {
                    //修正申请单的状态
                    if (_result.Equals(1) && !listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;

                        // Collection accepts apply groups in statuses 2, 3, 7 or 14. The count for
                        // the ids must equal the number of groups, otherwise -1.
                        IList<short> _statusList = new List<short>();
                        _statusList.Add((short)2);
                        _statusList.Add((short)3);
                        _statusList.Add((short)7);
                        _statusList.Add((short)14);
                        IDictionary _hashtable = new Hashtable();
                        _hashtable.Add("Ids", listInspApplyGroup.Select(key => key.Id).ToList());
                        _hashtable.Add("Statuss", _statusList);
                        _count += _ISqlMapper.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCheckCount", _hashtable);
                        if (!_count.Equals(listInspApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -1;
                        }
                    }

                    //修改申请单状态
                    if (_result.Equals(1) && !listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspApplyGroup)
                        {
                            // Group updates are summed against the list size; a shortfall gives
                            // -2.
                            _count += _ISqlMapper.Update("InspApplyGroup.UpdateInspApplyGroup", item);
                        }
                        if (!_count.Equals(listInspApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -2;
                        }
                    }

                    //修改条码组的条码
                    if (_result.Equals(1) && !listInspBarcode.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspBarcode)
                        {
                            // Barcode updates are summed against the list size; a shortfall gives
                            // -3.
                            _count += _ISqlMapper.Update("InspBarcode.UpdateInspBarcode", item);
                        }
                        if (!_count.Equals(listInspBarcode.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -3;
                        }
                    }

                    //插入采集记录
                    if (_result.Equals(1) && !listInspCollectLog.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspCollectLog)
                        {
                            // Collect logs are inserted one at a time and then counted together; a
                            // mismatch gives -4.
                            _ISqlMapper.Insert("InspCollectLog.InsertInspCollectLog", item);
                        }
                        IList<long> _idList = listInspCollectLog.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspCollectLog.SearchInspCollectLogCount", _idList);
                        if (!_count.Equals(listInspCollectLog.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -4;
                        }
                    }
                    //插入送检记录
                    if (_result.Equals(1) && !listInspDeliverLog.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspDeliverLog)
                        {
                            // Deliver logs are inserted one at a time and then counted together; a
                            // mismatch gives -5.
                            _ISqlMapper.Insert("InspDeliverLog.InsertInspDeliverLog", item);
                        }
                        IList<long> _idList = listInspDeliverLog.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspDeliverLog.SearchInspDeliverLogCount", _idList);
                        if (!_count.Equals(listInspDeliverLog.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -5;
                        }
                    }
                    if (_result.Equals(1))
                    {
                        _Session.CommitTransaction(false);
                    }
                }
                catch (Exception ex)
                {
                    ErrorInfo = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
                    _Session.RollBackTransaction(false);
                    _result = -1;
                }
                finally
                {
                    _Session.Complete();
                }
            }

            return _result;

        }

        /// <summary>
        /// 取消采集
        /// </summary>
        /// <param name="listInspBarcode"></param>
        /// <param name="listInspCollectLog"></param>
        /// <param name="listInspApplyGroup"></param>
        /// <returns></returns>
        public short CancelCollection(IList<InspBarcode> listInspBarcode, IList<InspCollectLog> listInspCollectLog, IList<InspApplyGroup> listInspApplyGroup)
        {
            // Reverses a collection. The listed groups must all pass the status check; then groups
            // and barcodes are updated and collect log rows are inserted. Codes run from -1 to -4.
            ISqlMapper _ISqlMapper = this.SqlMapper;
            short _result = 1;
            int _count = 0;
            ISqlMapSession _Session =
                (_ISqlMapper.LocalSession == null) ? _ISqlMapper.BeginTransaction(true) : _ISqlMapper.BeginTransaction(false);
            {
                try
                {
                    //修正申请单的状态
                    if (_result.Equals(1) && !listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;

                        // Only status 4 passes this check. If any listed group is counted outside
                        // it, the method returns -1 before writing.
                        IList<short> _statusList = new List<short>();
                        _statusList.Add((short)4);
                        IDictionary _hashtable = new Hashtable();
                        _hashtable.Add("Ids", listInspApplyGroup.Select(key => key.Id).ToList());
                        _hashtable.Add("Statuss", _statusList);
                        _count += _ISqlMapper.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCheckCount", _hashtable);
                        if (!_count.Equals(listInspApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -1;
                        }
                    }

                    //修改申请单状态
                    if (_result.Equals(1) && !listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspApplyGroup)
                        {
                            // Each group update must touch exactly one row, otherwise -2.
                            _count += _ISqlMapper.Update("InspApplyGroup.UpdateInspApplyGroup", item);
                        }
                        if (!_count.Equals(listInspApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -2;
                        }
                    }

                    //修改条码组的条码
                    if (_result.Equals(1) && !listInspBarcode.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspBarcode)
                        {
                            // Each barcode update must touch exactly one row, otherwise -3.
                            _count += _ISqlMapper.Update("InspBarcode.UpdateInspBarcode", item);
                        }
                        if (!_count.Equals(listInspBarcode.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -3;
                        }
                    }
                    //插入采集记录
                    if (_result.Equals(1) && !listInspCollectLog.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspCollectLog)
                        {
                            // Collect log entries passed in are inserted as new rows and confirmed
                            // by one count over their Ids, otherwise -4.
                            _ISqlMapper.Insert("InspCollectLog.InsertInspCollectLog", item);
                        }
                        IList<long> _idList = listInspCollectLog.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspCollectLog.SearchInspCollectLogCount", _idList);
                        if (!_count.Equals(listInspCollectLog.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -4;
                        }
                    }
                    if (_result.Equals(1))
                    {
                        _Session.CommitTransaction(false);
                    }
                }
                catch (Exception)
                {
                    _Session.RollBackTransaction(false);
                    _result = -1;
                }
                finally
                {
                    _Session.Complete();
                }
            }

            return _result;

        }

        /// <summary>
        /// 送检根据条码
        /// </summary>
        /// <param name="listInspBarcode"></param>
        /// <param name="listInspDeliverLog"></param>
        /// <param name="listInspApplyGroup"></param>
        /// <param name="listInspBatchBarcode"></param>
        /// <param name="listInspBatch"></param>
        /// <param name="listColdBatchRel"></param>
        /// <param name="listCenterRegister"></param>
        /// <returns></returns>
        public short DeliverByBarcode(IList<InspBarcode> listInspBarcode, IList<InspDeliverLog> listInspDeliverLog,
            IList<InspApplyGroup> listInspApplyGroup, IList<InspBatchBarcode> listInspBatchBarcode,
            IList<InspBatch> listInspBatch, IList<ColdBatchRel> listColdBatchRel,
            IList<CenterRegister> listCenterRegister, IList<InspCollectLog> listInspCollectLog)
        {
            // Delivers specimens. The steps are: check and update the apply groups, update the
            // barcodes, insert deliver logs, batch-barcode links, batches and cold-batch links,
            // then update the register and collect log rows. Codes -1 to -9 follow that order.
            ISqlMapper _ISqlMapper = this.SqlMapper;
            short _result = 1;
            int _count = 0;
            ISqlMapSession _Session =
                (_ISqlMapper.LocalSession == null) ? _ISqlMapper.BeginTransaction(true) : _ISqlMapper.BeginTransaction(false);
            {
                try
                {
                    //修正申请单的状态
                    if (_result.Equals(1) && !listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;

                        // This overload accepts groups in status 4 or 2. The Deliver method that
                        // follows accepts only 4.
                        IList<short> _statusList = new List<short>();
                        _statusList.Add((short)4);
                        _statusList.Add((short)2);
                        IDictionary _hashtable = new Hashtable();
                        _hashtable.Add("Ids", listInspApplyGroup.Select(key => key.Id).ToList());
                        _hashtable.Add("Statuss", _statusList);
                        _count += _ISqlMapper.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCheckCount", _hashtable);
                        if (!_count.Equals(listInspApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -1;
                        }
                    }

                    //修改申请单状态
                    if (_result.Equals(1) && !listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspApplyGroup)
                        {
                            // Group updates must total the list size, otherwise -2.
                            _count += _ISqlMapper.Update("InspApplyGroup.UpdateInspApplyGroup", item);
                        }
                        if (!_count.Equals(listInspApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -2;
                        }
                    }

                    //修改条码组的条码
                    if (_result.Equals(1) && !listInspBarcode.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspBarcode)
                        {
                            // Barcode updates must total the list size, otherwise -3.
                            _count += _ISqlMapper.Update("InspBarcode.UpdateInspBarcode", item);
                        }
                        if (!_count.Equals(listInspBarcode.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -3;
                        }
                    }
                    //插入送检记录
                    if (_result.Equals(1) && !listInspDeliverLog.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspDeliverLog)
                        {
                            // Deliver logs are inserted one by one and counted by Id, otherwise
                            // -4.
                            _ISqlMapper.Insert("InspDeliverLog.InsertInspDeliverLog", item);
                        }
                        IList<long> _idList = listInspDeliverLog.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspDeliverLog.SearchInspDeliverLogCount", _idList);
                        if (!_count.Equals(listInspDeliverLog.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -4;
                        }
                    }

                    //插入送检批次条码
                    if (_result.Equals(1) && !listInspBatchBarcode.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspBatchBarcode)
                        {
                            // Batch-barcode links are inserted and counted the same way; a
                            // mismatch gives -5.
                            _ISqlMapper.Insert("InspBatchBarcode.InsertInspBatchBarcode", item);
                        }
                        IList<long> _idList = listInspBatchBarcode.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspBatchBarcode.SearchInspBatchBarcodeCount", _idList);
                        if (!_count.Equals(listInspBatchBarcode.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -5;
                        }
                    }
                    //插入送检批次
                    if (_result.Equals(1) && !listInspBatch.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspBatch)
                        {
                            // New batches are inserted and counted; a mismatch gives -6.
                            _ISqlMapper.Insert("InspBatch.InsertInspBatch", item);
                        }
                        IList<long> _idList = listInspBatch.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspBatch.SearchInspBatchCount", _idList);
                        if (!_count.Equals(listInspBatch.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -6;
                        }
                    }
                    //插入冷藏批次记录
                    if (_result.Equals(1) && !listColdBatchRel.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listColdBatchRel)
                        {
                            // Cold-batch link rows are inserted and counted; a mismatch gives -7.
                            _ISqlMapper.Insert("ColdBatchRel.InsertColdBatchRel", item);
                        }
                        IList<long> _idList = listColdBatchRel.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("ColdBatchRel.SearchColdBatchRelCount", _idList);
                        if (!_count.Equals(listColdBatchRel.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -7;
                        }
                    }

                    //修改外带登记
                    if (_result.Equals(1) && !listCenterRegister.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listCenterRegister)
                        {
                            // Existing register rows are updated, and each must change exactly one
                            // row, otherwise -8.
                            _count += _ISqlMapper.Update("CenterRegister.UpdateCenterRegister", item);
                        }
                        if (!_count.Equals(listCenterRegister.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -8;
                        }
                    }
                    //修改采集标本
                    if (_result.Equals(1) && !listInspCollectLog.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspCollectLog)
                        {
                            // Existing collect log rows are updated rather than inserted here, and
                            // each must change one row, otherwise -9.
                            _count += _ISqlMapper.Update("InspCollectLog.UpdateInspCollectLog", item);
                        }
                        if (!_count.Equals(listInspCollectLog.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -9;
                        }
                    }
                    if (_result.Equals(1))
                    {
                        _Session.CommitTransaction(false);
                    }
                }
                catch (Exception)
                {
                    _Session.RollBackTransaction(false);
                    _result = -1;
                }
                finally
                {
                    _Session.Complete();
                }
            }

            return _result;


        }


        /// <summary>
        /// 送检
        /// </summary>
        /// <param name="listInspBarcode"></param>
        /// <param name="listInspDeliverLog"></param>
        /// <param name="listInspApplyGroup"></param>
        /// <param name="listInspBatchBarcode"></param>
        /// <param name="listInspBatch"></param>
        /// <param name="listColdBatchRel"></param>
        /// <param name="listCenterRegister"></param>
        /// <returns></returns>
        public short Deliver(IList<InspBarcode> listInspBarcode, IList<InspDeliverLog> listInspDeliverLog,
            IList<InspApplyGroup> listInspApplyGroup, IList<InspBatchBarcode> listInspBatchBarcode,
            IList<InspBatch> listInspBatch, IList<ColdBatchRel> listColdBatchRel,
            IList<CenterRegister> listCenterRegister, IList<InspCollectLog> listInspCollectLog)
        {
            // Runs the same steps with the same codes as DeliverByBarcode. The only difference is
            // the status check, which here accepts status 4 alone.
            ISqlMapper _ISqlMapper = this.SqlMapper;
            short _result = 1;
            int _count = 0;
            ISqlMapSession _Session =
                (_ISqlMapper.LocalSession == null) ? _ISqlMapper.BeginTransaction(true) : _ISqlMapper.BeginTransaction(false);
            {
                try
                {
                    //修正申请单的状态
                    if (_result.Equals(1) && !listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;

                        // A group in status 2 passes DeliverByBarcode's check but fails this one
                        // with -1.
                        IList<short> _statusList = new List<short>();
                        _statusList.Add((short)4);
                        IDictionary _hashtable = new Hashtable();
                        _hashtable.Add("Ids", listInspApplyGroup.Select(key => key.Id).ToList());
                        _hashtable.Add("Statuss", _statusList);
                        _count += _ISqlMapper.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCheckCount", _hashtable);
                        if (!_count.Equals(listInspApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -1;
                        }
                    }

                    //修改申请单状态
                    if (_result.Equals(1) && !listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspApplyGroup)
                        {
                            // Group updates must total the list size, otherwise -2.
                            _count += _ISqlMapper.Update("InspApplyGroup.UpdateInspApplyGroup", item);
                        }
                        if (!_count.Equals(listInspApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -2;
                        }
                    }

                    //修改条码组的条码
                    if (_result.Equals(1) && !listInspBarcode.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspBarcode)
                        {
                            // Barcode updates must total the list size, otherwise -3.
                            _count += _ISqlMapper.Update("InspBarcode.UpdateInspBarcode", item);
                        }
                        if (!_count.Equals(listInspBarcode.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -3;
                        }
                    }
                    //插入送检记录
                    if (_result.Equals(1) && !listInspDeliverLog.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspDeliverLog)
                        {
                            // Deliver logs are confirmed by count after inserting, otherwise -4.
                            _ISqlMapper.Insert("InspDeliverLog.InsertInspDeliverLog", item);
                        }
                        IList<long> _idList = listInspDeliverLog.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspDeliverLog.SearchInspDeliverLogCount", _idList);
                        if (!_count.Equals(listInspDeliverLog.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -4;
                        }
                    }

                    //插入送检批次条码
                    if (_result.Equals(1) && !listInspBatchBarcode.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspBatchBarcode)
                        {
                            // Batch-barcode links are confirmed by count, otherwise -5.
                            _ISqlMapper.Insert("InspBatchBarcode.InsertInspBatchBarcode", item);
                        }
                        IList<long> _idList = listInspBatchBarcode.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspBatchBarcode.SearchInspBatchBarcodeCount", _idList);
                        if (!_count.Equals(listInspBatchBarcode.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -5;
                        }
                    }
                    //插入送检批次
                    if (_result.Equals(1) && !listInspBatch.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspBatch)
                        {
                            // Batches are confirmed by count, otherwise -6.
                            _ISqlMapper.Insert("InspBatch.InsertInspBatch", item);
                        }
                        IList<long> _idList = listInspBatch.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspBatch.SearchInspBatchCount", _idList);
                        if (!_count.Equals(listInspBatch.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -6;
                        }
                    }
                    //插入冷藏批次记录
                    if (_result.Equals(1) && !listColdBatchRel.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listColdBatchRel)
                        {
                            // Cold-batch links are confirmed by count, otherwise -7.
                            _ISqlMapper.Insert("ColdBatchRel.InsertColdBatchRel", item);
                        }
                        IList<long> _idList = listColdBatchRel.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("ColdBatchRel.SearchColdBatchRelCount", _idList);
                        if (!_count.Equals(listColdBatchRel.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -7;
                        }
                    }

                    //修改外带登记
                    if (_result.Equals(1) && !listCenterRegister.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listCenterRegister)
                        {
                            // Register updates must each change one row, otherwise -8.
                            _count += _ISqlMapper.Update("CenterRegister.UpdateCenterRegister", item);
                        }
                        if (!_count.Equals(listCenterRegister.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -8;
                        }
                    }
                    //修改采集标本
                    if (_result.Equals(1) && !listInspCollectLog.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspCollectLog)
                        {
                            // Collect log updates must each change one row, otherwise -9.
                            _count += _ISqlMapper.Update("InspCollectLog.UpdateInspCollectLog", item);
                        }
                        if (!_count.Equals(listInspCollectLog.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -9;
                        }
                    }
                    if (_result.Equals(1))
                    {
                        _Session.CommitTransaction(false);
                    }
                }
                catch (Exception)
                {
                    _Session.RollBackTransaction(false);
                    _result = -1;
                }
                finally
                {
                    _Session.Complete();
                }
            }

            return _result;

        }


        /// <summary>
        /// 取消送检
        /// </summary>
        /// <param name="listInspBarcode"></param>
        /// <param name="listInspDeliverLog"></param>
        /// <param name="listInspApplyGroup"></param>
        /// <returns></returns>
        public short CancelDeliver(IList<InspBarcode> listInspBarcode, IList<InspDeliverLog> listInspDeliverLog,
            IList<InspApplyGroup> listInspApplyGroup)
        {
            // Reverses a delivery. All listed groups must be in status 5; then the groups and
            // barcodes are updated and deliver log rows are inserted. Codes run from -1 to -4.
            ISqlMapper _ISqlMapper = this.SqlMapper;
            short _result = 1;
            int _count = 0;
            ISqlMapSession _Session =
                (_ISqlMapper.LocalSession == null) ? _ISqlMapper.BeginTransaction(true) : _ISqlMapper.BeginTransaction(false);
            {
                try
                {
                    //修正申请单的状态
                    if (_result.Equals(1) && !listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;

                        // Status 5 is the only status accepted. Any listed group counted outside
                        // it stops the method with -1.
                        IList<short> _statusList = new List<short>();
                        _statusList.Add((short)5);
                        IDictionary _hashtable = new Hashtable();
                        _hashtable.Add("Ids", listInspApplyGroup.Select(key => key.Id).ToList());
                        _hashtable.Add("Statuss", _statusList);
                        _count += _ISqlMapper.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCheckCount", _hashtable);
                        if (!_count.Equals(listInspApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -1;
                        }
                    }

                    //修改申请单状态
                    if (_result.Equals(1) && !listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspApplyGroup)
                        {
                            // Group updates must total the list size, otherwise -2.
                            _count += _ISqlMapper.Update("InspApplyGroup.UpdateInspApplyGroup", item);
                        }
                        if (!_count.Equals(listInspApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -2;
                        }
                    }

                    //修改条码组的条码
                    if (_result.Equals(1) && !listInspBarcode.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspBarcode)
                        {
                            // Barcode updates must total the list size, otherwise -3.
                            _count += _ISqlMapper.Update("InspBarcode.UpdateInspBarcode", item);
                        }
                        if (!_count.Equals(listInspBarcode.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -3;
                        }
                    }
                    //插入送检记录
                    if (_result.Equals(1) && !listInspDeliverLog.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspDeliverLog)
                        {
                            // Deliver log entries are inserted and counted together, otherwise -4.
                            _ISqlMapper.Insert("InspDeliverLog.InsertInspDeliverLog", item);
                        }
                        IList<long> _idList = listInspDeliverLog.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspDeliverLog.SearchInspDeliverLogCount", _idList);
                        if (!_count.Equals(listInspDeliverLog.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -4;
                        }
                    }
                    if (_result.Equals(1))
                    {
                        _Session.CommitTransaction(false);
                    }
                }
                catch (Exception)
                {
                    _Session.RollBackTransaction(false);
                    _result = -1;
                }
                finally
                {
                    _Session.Complete();
                }
            }

            return _result;


        }


        /// <summary>
        /// 检查标本条码是否有特别重要的
        /// </summary>
        /// <param name="BarcodeIds"></param>
        /// <returns></returns>
        public int CheckInspBarcodeCloseBarcode(IList<long> BarcodeIds)
        {
            // Returns the number of rows the list query produces, not a scalar computed in the
            // database. Two rows for one id count as 2.
            return SqlMapper.QueryForList<int>("InspBarcode.CheckInspBarcodeCloseBarcode", BarcodeIds).Count;
        }

        /// <summary>
        /// 查询标本执行时间
        /// </summary>
        /// <param name="BarcodeId"></param>
        /// <returns></returns>
        public DateTime GetExcuteTime(long BarcodeId)
        {
            // BarcodeId is passed bare, and the statement must yield a single date-time value.
            return SqlMapper.QueryForObject<DateTime>("InspBarcode.GetExcuteTime", BarcodeId);
        }

        /// <summary>
        /// 签收标本 数据
        /// </summary>
        /// <returns></returns>
        public IList<SignMachineRemind> GetSignMachineRemind()
        {
            // This statement takes no parameters, so null is passed as the parameter object.
            return SqlMapper.QueryForList<SignMachineRemind>("InspBarcode.GetSignMachineRemind", null);
        }

        /// <summary>
        /// 取消检验报告
        /// </summary>
        /// <returns></returns>
        public short CancelSampleReport(IList<long> BarcodeIds, IList<InspSignLog> _listInspSignLog, IList<InspBarcode> _listInspBarcode, IList<InspApplyGroup> _listInspApplyGroup,
            IList<InspPhoneLog> listInspPhoneLog, IList<ReportBarcode> listReportBarcode, IList<ReportBarcodeLog> listReportBarcodeLog, IList<ReportDelay> listReportDelay,
            IList<InspSampleFailed> listInspSampleFailed, IList<ReportTemplateLog> listReportTemplateLog)
        {
            // Cancels a specimen report in one transaction. The steps are: update the groups,
            // insert sign logs, update the barcodes, insert phone logs, update report barcodes,
            // insert report barcode logs, delays and failure records, then update template logs.
            // Codes run from -5 to -13 in that order.
            ISqlMapper _ISqlMapper = this.SqlMapper;
            short _result = 1;
            int _count = 0;

            // Unlike the other workflows, this one calls BeginTransaction with no argument and
            // does not look at LocalSession first.
            ISqlMapSession _Session = _ISqlMapper.BeginTransaction();
            {
                try
                {
                    //修改多申请单的状态
                    if (_result.Equals(1) && !_listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in _listInspApplyGroup)
                        {
                            // Group updates are summed and must equal the list size, otherwise -5.
                            _count += _ISqlMapper.Update("InspApplyGroup.UpdateInspApplyGroup", item);
                        }
                        if (!_count.Equals(_listInspApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -5;
                        }
                    }
                    //插入签收记录
                    if (_result.Equals(1))
                    {
                        _count = 0;
                        // Sign logs have no empty-list guard. With an empty list, the count for no
                        // ids must come back as 0 to pass; otherwise a mismatch gives -6.
                        foreach (var item in _listInspSignLog)
                        {
                            _ISqlMapper.Insert("InspSignLog.InsertInspSignLog", item);
                        }
                        var _idList = _listInspSignLog.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspSignLog.SearchInspSignLogCount", _idList);
                        if (!_count.Equals(_listInspSignLog.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -6;
                        }
                    }
                    //修改标本条码
                    if (_result.Equals(1) && !_listInspBarcode.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in _listInspBarcode)
                        {
                            // Barcode updates must total the list size, otherwise -7.
                            _count += _ISqlMapper.Update("InspBarcode.UpdateInspBarcode", item);
                        }
                        if (!_count.Equals(_listInspBarcode.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -7;
                        }
                    }
                    //插入电话联系记录
                    if (_result.Equals(1) && listInspPhoneLog.Count > 0)
                    {
                        _count = 0;
                        foreach (var item in listInspPhoneLog)
                        {
                            // Phone logs are inserted only when the list has entries and are
                            // confirmed by count, otherwise -8.
                            _ISqlMapper.Insert("InspPhoneLog.InsertInspPhoneLog", item);
                        }
                        var _idList = listInspPhoneLog.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspPhoneLog.SearchInspPhoneLogCount", _idList);
                        if (!_count.Equals(listInspPhoneLog.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -8;
                        }
                    }
                    //修改报告条码状态
                    if (_result.Equals(1) && !listReportBarcode.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listReportBarcode)
                        {
                            // Each report barcode update must change one row, otherwise -9.
                            _count += _ISqlMapper.Update("ReportBarcode.UpdateReportBarcode", item);
                        }
                        if (!_count.Equals(listReportBarcode.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -9;
                        }
                    }

                    //插入报告条码记录
                    if (_result.Equals(1) && listReportBarcodeLog.Count > 0)
                    {
                        _count = 0;
                        foreach (var item in listReportBarcodeLog)
                        {
                            // Report barcode logs are inserted and counted together, otherwise
                            // -10.
                            _ISqlMapper.Insert("ReportBarcodeLog.InsertReportBarcodeLog", item);
                        }
                        var _idList = listReportBarcodeLog.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("ReportBarcodeLog.SearchReportBarcodeLogCount", _idList);
                        if (!_count.Equals(listReportBarcodeLog.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -10;
                        }
                    }

                    //插入报告延迟原因
                    if (_result.Equals(1) && listReportDelay.Count > 0)
                    {
                        _count = 0;
                        foreach (var item in listReportDelay)
                        {
                            // Delay records are inserted and counted together, otherwise -11.
                            _ISqlMapper.Insert("ReportDelay.InsertReportDelay", item);
                        }
                        var _idList = listReportDelay.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("ReportDelay.SearchReportDelayCount", _idList);
                        if (!_count.Equals(listReportDelay.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -11;
                        }
                    }

                    //插入退单错误日志
                    if (_result.Equals(1) && listInspSampleFailed.Count > 0)
                    {
                        _count = 0;
                        foreach (var item in listInspSampleFailed)
                        {
                            // Failure records are inserted and counted together, otherwise -12.
                            _ISqlMapper.Insert("InspSampleFailed.InsertInspSampleFailed", item);
                        }
                        var _idList = listInspSampleFailed.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspSampleFailed.SearchInspSampleFailedCount", _idList);
                        if (!_count.Equals(listInspSampleFailed.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -12;
                        }
                    }

                    //修改报告模板记录
                    if (_result.Equals(1) && !listReportTemplateLog.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listReportTemplateLog)
                        {
                            // Each template log update must change one row, otherwise -13.
                            _count += _ISqlMapper.Update("ReportTemplateLog.UpdateReportTemplateLog", item);
                        }
                        if (!_count.Equals(listReportTemplateLog.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -13;
                        }
                    }
                    if (_result.Equals(1))
                    {
                        _Session.CommitTransaction(false);
                    }
                }
                catch (Exception)
                {
                    _Session.RollBackTransaction(false);
                    _result = -1;
                }
                finally
                {
                    _Session.Complete();
                }
            }

            return _result;

        }

        /// <summary>
        /// 获取病人信息
        /// </summary>
        /// <returns></returns>
        public IList<PatientInformations> GetPatientInformation(IList<long> ListBarcodeId, string TimeLimit = "Cache")
        {
            // The barcode ids go under "Ids", and TimeLimit defaults to "Cache".
            Hashtable _hashtable = new Hashtable();
            _hashtable.Add("Ids", ListBarcodeId);
            _hashtable.Add("TimeLimit", TimeLimit);

            IList<PatientInformations> _List = SqlMapper.QueryForList<PatientInformations>("InspBarcode.GetPatientInformation", _hashtable);
            return _List;
        }

        /// <summary>
        /// 回单
        /// </summary>
        /// <returns></returns>
        public IList<ReceivingNote> GetReceivingNote(IList<long> BarcodeIdList, string TimeLimit = "Cache")
        {
            // Uses the same "Ids" and "TimeLimit" keys as GetPatientInformation, but runs the
            // receiving-note statement.
            Hashtable _hashtable = new Hashtable();
            _hashtable.Add("Ids", BarcodeIdList);
            _hashtable.Add("TimeLimit", TimeLimit);

            IList<ReceivingNote> _List = SqlMapper.QueryForList<ReceivingNote>("InspBarcode.GetReceivingNote", _hashtable);
            return _List;
        }

        /// <summary>
        /// 根据BarcodeId查询病人信息
        /// </summary>
        /// <param name="BarcodeId"></param>
        /// <param name="TimeLimit"></param>
        /// <param name="Status"></param>
        /// <returns></returns>
        public IList<GetPatientInfoByBarcodeId> GetPatientInfoByBarcodeId(IList<long> BarcodeId, string TimeLimit, Int16 Status = -1)
        {
            // Status defaults to -1 and is always placed in the map. What -1 means as a filter is
            // up to the statement.
            IDictionary _hashtable = new Hashtable();
            _hashtable.Add("TimeLimit", TimeLimit);
            _hashtable.Add("BarcodeId", BarcodeId);
            _hashtable.Add("Status", Status);


            return SqlMapper.QueryForList<GetPatientInfoByBarcodeId>("InspBarcode.GetPatientInfoByBarcodeId", _hashtable);
        }
        /// <summary>
        /// 签收仅输入条码时提醒信息
        /// </summary>
        /// <returns></returns>
        public IList<SignMachineRemindOnlyBarcode> SignMachineRemindOnlyBarcode()
        {
            // This statement has no parameters, so null is the parameter object.
            return SqlMapper.QueryForList<SignMachineRemindOnlyBarcode>("InspBarcode.SignMachineRemindOnlyBarcode", null);
        }

        /// <summary>
        /// Like SignMachineRemindOnlyBarcode, runs a parameterless statement with a null parameter
        /// object.
        /// </summary>
        public IList<GetCollectionDeliverRemindOnlyBarcode> GetCollectionDeliverRemindOnlyBarcode()
        {
            return SqlMapper.QueryForList<GetCollectionDeliverRemindOnlyBarcode>("InspBarcode.GetCollectionDeliverRemindOnlyBarcode", null);
        }

        /// <summary>
        /// All seven filters are sent as given. The result is a list of longs, one per row the
        /// statement returns.
        /// </summary>
        public IList<long> GetCountByStatusTime(string TimeLimit, Int16 Status, string BeginTime, string EndTime, Int16 NoReport, Int16 CheckFee, int ExcuteDep)
        {
            IDictionary _hashtable = new Hashtable();
            _hashtable.Add("TimeLimit", TimeLimit);
            _hashtable.Add("Status", Status);
            _hashtable.Add("BeginTime", BeginTime);
            _hashtable.Add("EndTime", EndTime);
            _hashtable.Add("NoReport", NoReport);
            _hashtable.Add("CheckFee", CheckFee);
            _hashtable.Add("ExcuteDep", ExcuteDep);

            return SqlMapper.QueryForList<long>("InspBarcode.GetCountByStatusTime", _hashtable);
        }

        /// <summary>
        /// Both id lists are sent under their own keys. The statement decides how barcode ids and
        /// group ids combine.
        /// </summary>
        public IList<GetBarcodeEasyInfo> GetBarcodeEasyInfo(IList<long> BarcodeId, IList<long> ApplyGroupId)
        {
            IDictionary _hashtable = new Hashtable();
            _hashtable.Add("BarcodeId", BarcodeId);
            _hashtable.Add("ApplyGroupId", ApplyGroupId);

            return SqlMapper.QueryForList<GetBarcodeEasyInfo>("InspBarcode.GetBarcodeEasyInfo", _hashtable);
        }

        /// <summary>
        /// The id list is the whole parameter object.
        /// </summary>
        public IList<GetBarcodeEasyRemindInfo> GetBarcodeEasyRemindInfo(IList<long> Id)
        {
            return SqlMapper.QueryForList<GetBarcodeEasyRemindInfo>("InspBarcode.GetBarcodeEasyRemindInfo", Id);
        }

        /// <summary>
        /// Changes only the barcode string of one row by Id and returns the affected-row count
        /// without checking it.
        /// </summary>
        public Int32 UpdateInspBarcodeBarcode(Int64 Id, string Barcode)
        {
            IDictionary _hashtable = new Hashtable();
            _hashtable.Add("Id", Id);
            _hashtable.Add("Barcode", Barcode);

            return SqlMapper.Update("InspBarcode.UpdateInspBarcodeBarcode", _hashtable);
        }

        /// <summary>
        /// Runs the same statement as CancelFee's last step, but outside any transaction this class
        /// begins, and returns its row count.
        /// </summary>
        public Int32 UpdateStatueByFeeCancel(IList<long> Id)
        {
            return SqlMapper.Update("InspBarcode.UpdateStatueByFeeCancel", Id);
        }
        /// <summary>
        /// 获取条码
        /// </summary>
        /// <param name="BarcodeId"></param>
        /// <returns></returns>
        public IList<string> GetBarcodeById(IList<long> BarcodeId)
        {
            // Returns one barcode string per row the statement yields for the given ids.
            return SqlMapper.QueryForList<string>("InspBarcode.GetBarcodeById", BarcodeId);
        }


        /// <summary>
        /// 登记
        /// </summary>
        /// <param name="_InspApply"></param>
        /// <param name="_InspBarcode"></param>
        /// <param name="listCenterApplyPrice"></param>
        /// <param name="listInspApplyGroup"></param>
        /// <param name="listInspBarcodeGroup"></param>
        /// <param name="listHisExcuteLog"></param>
        /// <param name="listHisFeeLog"></param>
        /// <param name="_InspCollectLog"></param>
        /// <param name="_InspDeliverLog"></param>
        /// <param name="_InspSignLog"></param>
        /// <param name="_InfInspRel"></param>
        /// <returns></returns>
        public short RegisterSample(InspApply _InspApply, InspBarcode _InspBarcode, IList<CenterApplyPrice> listCenterApplyPrice,
            IList<InspApplyGroup> listInspApplyGroup, IList<InspOpenLog> listInspOpenLog, IList<InspBarcodeGroup> listInspBarcodeGroup,
            IList<HisExcuteLog> listHisExcuteLog, IList<HisFeeLog> listHisFeeLog,
            InspCollectLog _InspCollectLog, InspDeliverLog _InspDeliverLog, InspSignLog _InspSignLog, InfInspRel _InfInspRel, out string ErrorInfo)
        {
            // Registers a specimen in one transaction. It inserts the apply, barcode, collect log,
            // deliver log, optional sign log and interface relation, then the price rows, apply
            // groups, open logs, barcode groups and both external log lists, confirming each by
            // count.
            ISqlMapper _ISqlMapper = this.SqlMapper;
            short _result = 1;
            int _count = 0;
            // ErrorInfo is assigned before the transaction starts, so the out parameter has a
            // value even if BeginTransaction throws.
            ErrorInfo = "";
            ISqlMapSession _Session =
                (_ISqlMapper.LocalSession == null) ? _ISqlMapper.BeginTransaction(true) : _ISqlMapper.BeginTransaction(false);
            {
                try
                {
                    if (_result.Equals(1))
                    {
                        _count = 0;
                        // The apply record must be found as one row after the insert, otherwise
                        // -3.
                        _ISqlMapper.Insert("InspApply.InsertInspApply", _InspApply);
                        List<long> _idList = new List<long>();
                        _idList.Add(_InspApply.Id);
                        _count = _ISqlMapper.QueryForObject<int>("InspApply.SearchInspApplyCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -3;
                        }
                    }
                    if (_result.Equals(1))
                    {
                        _count = 0;
                        // The barcode must be found as one row after the insert, otherwise -4.
                        _ISqlMapper.Insert("InspBarcode.InsertInspBarcode", _InspBarcode);
                        List<long> _idList = new List<long>();
                        _idList.Add(_InspBarcode.Id);
                        _count = _ISqlMapper.QueryForObject<int>("InspBarcode.SearchInspBarcodeCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -4;
                        }
                    }
                    if (_result.Equals(1))
                    {
                        _count = 0;
                        // The collect log is required and confirmed as one row, otherwise -5.
                        _ISqlMapper.Insert("InspCollectLog.InsertInspCollectLog", _InspCollectLog);
                        List<long> _idList = new List<long>();
                        _idList.Add(_InspCollectLog.Id);
                        _count = _ISqlMapper.QueryForObject<int>("InspCollectLog.SearchInspCollectLogCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -5;
                        }
                    }
                    if (_result.Equals(1))
                    {
                        _count = 0;
                        // The deliver log is required and confirmed as one row, otherwise -6.
                        _ISqlMapper.Insert("InspDeliverLog.InsertInspDeliverLog", _InspDeliverLog);
                        List<long> _idList = new List<long>();
                        _idList.Add(_InspDeliverLog.Id);
                        _count = _ISqlMapper.QueryForObject<int>("InspDeliverLog.SearchInspDeliverLogCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -6;
                        }
                    }
                    // _InspSignLog is always read, so it must be non-null. An Id of -1 skips the
                    // insert; otherwise exactly one row must be found, and a mismatch gives -14.
                    if (_result.Equals(1) && !_InspSignLog.Id.Equals(-1))
                    {
                        _count = 0;
                        _ISqlMapper.Insert("InspSignLog.InsertInspSignLog", _InspSignLog);
                        List<long> _idList = new List<long>();
                        _idList.Add(_InspSignLog.Id);
                        _count = _ISqlMapper.QueryForObject<int>("InspSignLog.SearchInspSignLogCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -14;
                        }
                    }
                    if (_result.Equals(1))
                    {
                        _count = 0;
                        // The interface relation row is required and confirmed as one row,
                        // otherwise -7.
                        _ISqlMapper.Insert("InfInspRel.InsertInfInspRel", _InfInspRel);
                        List<long> _idList = new List<long>();
                        _idList.Add(_InfInspRel.Id);
                        _count = _ISqlMapper.QueryForObject<int>("InfInspRel.SearchInfInspRelCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -7;
                        }
                    }
                    if (_result.Equals(1) && !listCenterApplyPrice.Count.Equals(0))
                    {
                        _count = 0;
                        // Price rows are inserted one by one and counted together, otherwise -8.
                        foreach (var item in listCenterApplyPrice)
                        {
                            _ISqlMapper.Insert("CenterApplyPrice.InsertCenterApplyPrice", item);
                        }
                        IList<long> _idList = listCenterApplyPrice.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("CenterApplyPrice.SearchCenterApplyPriceCount", _idList);
                        if (!_count.Equals(listCenterApplyPrice.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -8;
                        }
                    }

                    if (_result.Equals(1) && !listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;
                        // Apply groups are inserted here rather than updated, and are counted
                        // together, otherwise -9.
                        foreach (var item in listInspApplyGroup)
                        {
                            _ISqlMapper.Insert("InspApplyGroup.InsertInspApplyGroup", item);
                        }
                        IList<long> _idList = listInspApplyGroup.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCount", _idList);
                        if (!_count.Equals(listInspApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -9;
                        }
                    }
                    if (_result.Equals(1) && !listInspOpenLog.Count.Equals(0))
                    {
                        _count = 0;
                        // Open logs are inserted and counted together, otherwise -10.
                        foreach (var item in listInspOpenLog)
                        {
                            _ISqlMapper.Insert("InspOpenLog.InsertInspOpenLog", item);
                        }
                        IList<long> _idList = listInspOpenLog.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspOpenLog.SearchInspOpenLogCount", _idList);
                        if (!_count.Equals(listInspOpenLog.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -10;
                        }
                    }
                    if (_result.Equals(1) && !listInspBarcodeGroup.Count.Equals(0))
                    {
                        _count = 0;
                        // Barcode group links are inserted and counted together, otherwise -11.
                        foreach (var item in listInspBarcodeGroup)
                        {
                            _ISqlMapper.Insert("InspBarcodeGroup.InsertInspBarcodeGroup", item);
                        }
                        IList<long> _idList = listInspBarcodeGroup.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspBarcodeGroup.SearchInspBarcodeGroupCount", _idList);
                        if (!_count.Equals(listInspBarcodeGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -11;
                        }
                    }
                    if (_result.Equals(1) && !listHisExcuteLog.Count.Equals(0))
                    {
                        _count = 0;
                        // Execute log rows are inserted and counted together, otherwise -12.
                        foreach (var item in listHisExcuteLog)
                        {
                            _ISqlMapper.Insert("HisExcuteLog.InsertHisExcuteLog", item);
                        }
                        IList<long> _idList = listHisExcuteLog.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("HisExcuteLog.SearchHisExcuteLogCount", _idList);
                        if (!_count.Equals(listHisExcuteLog.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -12;
                        }
                    }
                    if (_result.Equals(1) && !listHisFeeLog.Count.Equals(0))
                    {
                        _count = 0;
                        // Fee log rows are inserted and counted together, otherwise -13.
                        foreach (var item in listHisFeeLog)
                        {
                            _ISqlMapper.Insert("HisFeeLog.InsertHisFeeLog", item);
                        }
                        IList<long> _idList = listHisFeeLog.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("HisFeeLog.SearchHisFeeLogCount", _idList);
                        if (!_count.Equals(listHisFeeLog.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -13;
                        }
                    }
                    if (_result.Equals(1))
                    {
                        _Session.CommitTransaction(false);
                    }
                }
                catch (Exception ex)
                {
                    // The exception details are joined with carriage returns and handed back
                    // through ErrorInfo before the rollback.
                    ErrorInfo = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
                    _Session.RollBackTransaction(false);
                    _result = -1;
                }
                finally
                {
                    _Session.Complete();
                }
            }
            return _result;

        }

        /// <summary>
        /// 取消打印
        /// </summary>
        /// <param name="listInspBarcode"></param>
        /// <param name="listInspApplyGroup"></param>
        /// <param name="listInspLoseBarcodeLog"></param>
        /// <returns></returns>
        public short CancelPrint(IList<InspBarcode> listInspBarcode, IList<InspApplyGroup> listInspApplyGroup, IList<InspLoseBarcodeLog> listInspLoseBarcodeLog)
        {
            // Cancels a print. The steps are: check the group statuses, update the groups and
            // barcodes, then insert lost-barcode log rows.
            ISqlMapper _ISqlMapper = this.SqlMapper;
            short _result = 1;
            int _count = 0;
            ISqlMapSession _Session =
                (_ISqlMapper.LocalSession == null) ? _ISqlMapper.BeginTransaction(true) : _ISqlMapper.BeginTransaction(false);
            {
                try
                {
                    //修正申请单的状态
                    if (_result.Equals(1) && !listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;

                        // Accepted statuses are 2, 3, 4, 5 and 14. If the count for the ids falls
                        // short of the number of groups, the method returns -3.
                        IList<short> _statusList = new List<short>();
                        _statusList.Add((short)2);
                        _statusList.Add((short)3);
                        _statusList.Add((short)4);
                        _statusList.Add((short)5);
                        _statusList.Add((short)14);
                        IDictionary _hashtable = new Hashtable();
                        _hashtable.Add("Ids", listInspApplyGroup.Select(key => key.Id).ToList());
                        _hashtable.Add("Statuss", _statusList);
                        _count += _ISqlMapper.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCheckCount", _hashtable);
                        if (!_count.Equals(listInspApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -3;
                        }
                    }

                    //取消打印
                    if (_result.Equals(1) && !listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspApplyGroup)
                        {
                            // Group updates must total the list size. A shortfall also returns -3,
                            // the same code the status check uses.
                            _count += _ISqlMapper.Update("InspApplyGroup.UpdateInspApplyGroup", item);
                        }
                        if (!_count.Equals(listInspApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -3;
                        }
                    }

                    //修改条码组的条码
                    if (_result.Equals(1) && !listInspBarcode.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspBarcode)
                        {
                            // Barcode updates must total the list size, otherwise -4.
                            _count += _ISqlMapper.Update("InspBarcode.UpdateInspBarcode", item);
                        }
                        if (!_count.Equals(listInspBarcode.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -4;
                        }
                    }
                    //插入丢失条码记录
                    if (_result.Equals(1) && !listInspLoseBarcodeLog.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspLoseBarcodeLog)
                        {
                            // Lost-barcode log rows are inserted and counted together, otherwise
                            // -5.
                            _ISqlMapper.Insert("InspLoseBarcodeLog.InsertInspLoseBarcodeLog", item);
                        }
                        IList<long> _idList = listInspLoseBarcodeLog.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspLoseBarcodeLog.SearchInspLoseBarcodeLogCount", _idList);
                        if (!_count.Equals(listInspLoseBarcodeLog.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -5;
                        }
                    }
                    if (_result.Equals(1))
                    {
                        _Session.CommitTransaction(false);
                    }
                }
                catch (Exception)
                {
                    _Session.RollBackTransaction(false);
                    _result = -1;
                }
                finally
                {
                    _Session.Complete();
                }
            }

            return _result;

        }

        /// <summary>
        /// CRM条码管理界面
        /// </summary>
        /// <param name="OpenDepId"></param>
        /// <param name="SignBackFlag"></param>
        /// <param name="PatientType"></param>
        /// <param name="Barcode"></param>
        /// <param name="TimeLimit"></param>
        /// <param name="Status"></param>
        /// <param name="SearchTimeKey"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="SearchDepKey"></param>
        /// <param name="DepId"></param>
        /// <param name="SendUser"></param>
        /// <param name="OperUser"></param>
        /// <param name="ApplyDoc"></param>
        /// <param name="PatientName"></param>
        /// <param name="IdHspOut"></param>
        /// <param name="IdCard"></param>
        /// <param name="PatientId"></param>
        /// <param name="Sample"></param>
        /// <param name="SignUser"></param>
        /// <param name="InspPro"></param>
        /// <param name="PriceType"></param>
        /// <returns></returns>
        public IList<GetBarcodeFeeInfo> GetBarcodeFeeInfo(IList<int> OpenDepId, Int32 SignBackFlag, Int16 PatientType, string Barcode, string TimeLimit,
            IList<Int16> Status, string SearchTimeKey, string BeginTime, string EndTime, string SearchDepKey, int DepId, IList<Int64> SendUser, Int64 OperUser = -1, Int64 ApplyDoc = -1,
            string PatientName = "", string IdHspOut = "", string IdCard = "", string PatientId = "", int Sample = -1, IList<long> SignUser = null, IList<int> InspPro = null, Int16 PriceType = 0)
        {
            // All 22 filters go into the map, including defaults such as -1 for OperUser, ApplyDoc
            // and Sample and null for SignUser and InspPro. How each default is treated is up to
            // the statement.
            IDictionary _hashtable = new Hashtable();
            _hashtable.Add("Barcode", Barcode);
            _hashtable.Add("TimeLimit", TimeLimit);
            _hashtable.Add("Status", Status);
            _hashtable.Add("SearchTimeKey", SearchTimeKey);
            _hashtable.Add("BeginTime", BeginTime);
            _hashtable.Add("EndTime", EndTime);
            _hashtable.Add("SearchDepKey", SearchDepKey);
            _hashtable.Add("DepId", DepId);
            _hashtable.Add("PatientType", PatientType);
            _hashtable.Add("OpenDepId", OpenDepId);
            _hashtable.Add("SignBackFlag", SignBackFlag);
            _hashtable.Add("SendUser", SendUser);
            _hashtable.Add("OperUser", OperUser);
            _hashtable.Add("ApplyDoc", ApplyDoc);
            _hashtable.Add("PatientName", PatientName);
            _hashtable.Add("IdHspOut", IdHspOut);
            _hashtable.Add("IdCard", IdCard);
            _hashtable.Add("PatientId", PatientId);
            _hashtable.Add("Sample", Sample);
            _hashtable.Add("SignUser", SignUser);
            _hashtable.Add("InspPro", InspPro);
            _hashtable.Add("PriceType", PriceType);

            IList<GetBarcodeFeeInfo> _List = SqlMapper.QueryForList<GetBarcodeFeeInfo>("InspBarcode.GetBarcodeFeeInfo", _hashtable);
            return _List;
        }

        /// <summary>
        /// OnlyFee and DictFee default to -1, InspType and FeeStatus to empty strings, OrderKey to
        /// "Report" and PriceType to 0. All of them are always sent.
        /// </summary>
        public IList<GetBarcodeFeeInfo> GetBarcodeFeeInfoById(IList<Int64> Ids, string TimeLimit, int HspId, Int16 OnlyFee = -1, string InspType = "", string FeeStatus = "", string OrderKey = "Report", Int64 DictFee = -1, Int16 PriceType = 0)
        {
            IDictionary _hashtable = new Hashtable();
            _hashtable.Add("Ids", Ids);
            _hashtable.Add("TimeLimit", TimeLimit);
            _hashtable.Add("HspId", HspId);
            _hashtable.Add("OnlyFee", OnlyFee);
            _hashtable.Add("InspType", InspType);
            _hashtable.Add("FeeStatus", FeeStatus);
            _hashtable.Add("OrderKey", OrderKey);
            _hashtable.Add("DictFee", DictFee);
            _hashtable.Add("PriceType", PriceType);


            IList<GetBarcodeFeeInfo> _List = SqlMapper.QueryForList<GetBarcodeFeeInfo>("InspBarcode.GetBarcodeFeeInfoById", _hashtable);
            return _List;
        }

        /// <summary>
        /// Builds the same nine-key map as GetBarcodeFeeInfoById, but runs the V2 statement and
        /// maps the rows to GetBarcodeFeeInfoV2.
        /// </summary>
        public IList<GetBarcodeFeeInfoV2> GetBarcodeFeeInfoV2ById(IList<Int64> Ids, string TimeLimit, int HspId, Int16 OnlyFee = -1, string InspType = "", string FeeStatus = "", string OrderKey = "Report", Int64 DictFee = -1, Int16 PriceType = 0)
        {
            IDictionary _hashtable = new Hashtable();
            _hashtable.Add("Ids", Ids);
            _hashtable.Add("TimeLimit", TimeLimit);
            _hashtable.Add("HspId", HspId);
            _hashtable.Add("OnlyFee", OnlyFee);
            _hashtable.Add("InspType", InspType);
            _hashtable.Add("FeeStatus", FeeStatus);
            _hashtable.Add("OrderKey", OrderKey);
            _hashtable.Add("DictFee", DictFee);
            _hashtable.Add("PriceType", PriceType);


            IList<GetBarcodeFeeInfoV2> _List = SqlMapper.QueryForList<GetBarcodeFeeInfoV2>("InspBarcode.GetBarcodeFeeInfoV2ById", _hashtable);
            return _List;
        }

        /// <summary>
        /// CRM条码管理界面
        /// </summary>
        /// <param name="OpenDepId"></param>
        /// <param name="SignBackFlag"></param>
        /// <param name="PatientType"></param>
        /// <param name="Barcode"></param>
        /// <param name="TimeLimit"></param>
        /// <param name="Status">记费界面有查询15 相当于查询已签收至预登记</param>
        /// <param name="SearchTimeKey"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="SearchDepKey"></param>
        /// <param name="DepId"></param>
        /// <param name="SendUser"></param>
        /// <param name="OperUser"></param>
        /// <param name="ApplyDoc"></param>
        /// <param name="PatientName"></param>
        /// <param name="IdHspOut"></param>
        /// <param name="IdCard"></param>
        /// <param name="PatientId"></param>
        /// <param name="Sample"></param>
        /// <param name="FeeStatus"></param>
        /// <param name="listFeeId">计费方式Id</param>
        /// <param name="Prof"></param>
        /// <param name="OnlyMixture">1仅混检2不混检</param>
        /// <param name="InspType"></param>
        /// <returns></returns>
        public IList<Int64> GetBarcodeFeeInfoByWhere(IList<int> OpenDepId, Int32 SignBackFlag, Int16 PatientType, string Barcode, string TimeLimit,
            IList<Int16> Status, string SearchTimeKey, string BeginTime, string EndTime, string SearchDepKey, int DepId, IList<Int64> SendUser, Int64 OperUser = -1, Int64 ApplyDoc = -1,
            string PatientName = "", string IdHspOut = "", string IdCard = "", string PatientId = "", int Sample = -1, IList<short> FeeStatus = null, IList<long> listFeeId = null,
            int Prof = -1, Int16 OnlyMixture = -1, IList<Int16> InspType = null, Int64 ApplyArea = -1, string RelBarcode = "", IList<Int64> ApplyFee = null, Int16 PrintFlag = -1,
            Int64 BusinessUser = -1, Int16 HelpPrintFlag = -1, Int64 DictFee = -1, short EmptyCollectTime = -1, IList<int> HspProf = null,
            string PatientIdCard = "", string PatientPhone = "",Int16 FlagPre =-1, string LogisticsNumber = "", Int64 DealersId = -1,IList<int> ApplyHsp = null,
            IList<int> Age = null, Int16 AgeUnit = -1, Int16 Sex = -1)
        {
            // Fee statuses 1 and 13 are treated as a pair. If the list holds 1, 13 is added;
            // otherwise, if it holds 13, 1 is added. So {1, 5} becomes {1, 5, 13}, {13} becomes
            // {13, 1}, and a list that already holds both gets a second 13. The caller's list
            // itself is changed, and a fixed-size list such as an array throws
            // NotSupportedException here.
            if (FeeStatus != null && FeeStatus.Contains((short)1))
            {
                FeeStatus.Add((short)13);
            }
            else if (FeeStatus != null && FeeStatus.Contains((short)13))
            {
                FeeStatus.Add((short)1);
            }


            // The map carries 42 keys, one for every filter, whether or not the caller set it.
            IDictionary _hashtable = new Hashtable();
            _hashtable.Add("Barcode", Barcode);
            _hashtable.Add("TimeLimit", TimeLimit);
            _hashtable.Add("Status", Status);
            _hashtable.Add("SearchTimeKey", SearchTimeKey);
            _hashtable.Add("BeginTime", BeginTime);
            _hashtable.Add("EndTime", EndTime);
            _hashtable.Add("SearchDepKey", SearchDepKey);
            _hashtable.Add("DepId", DepId);
            _hashtable.Add("PatientType", PatientType);
            _hashtable.Add("OpenDepId", OpenDepId);
            _hashtable.Add("SignBackFlag", SignBackFlag);
            _hashtable.Add("SendUser", SendUser);
            _hashtable.Add("OperUser", OperUser);
            _hashtable.Add("ApplyDoc", ApplyDoc);
            _hashtable.Add("PatientName", PatientName);
            _hashtable.Add("IdHspOut", IdHspOut);
            _hashtable.Add("IdCard", IdCard);
            _hashtable.Add("PatientId", PatientId);
            _hashtable.Add("Sample", Sample);
            _hashtable.Add("FeeStatus", FeeStatus);
            // listFeeId is stored under the key "FeeId", not under its parameter name, so the
            // statement must refer to "FeeId".
            _hashtable.Add("FeeId", listFeeId);
            _hashtable.Add("Prof", Prof);
            _hashtable.Add("OnlyMixture", OnlyMixture);
            _hashtable.Add("InspType", InspType);
            _hashtable.Add("ApplyArea", ApplyArea);
            _hashtable.Add("RelBarcode", RelBarcode);
            _hashtable.Add("ApplyFee", ApplyFee);
            _hashtable.Add("PrintFlag", PrintFlag);
            _hashtable.Add("BusinessUser", BusinessUser);
            _hashtable.Add("HelpPrintFlag", HelpPrintFlag);
            _hashtable.Add("DictFee", DictFee);
            _hashtable.Add("EmptyCollectTime", EmptyCollectTime);
            _hashtable.Add("HspProf", HspProf);
            _hashtable.Add("PatientIdCard", PatientIdCard);
            _hashtable.Add("PatientPhone", PatientPhone);
            _hashtable.Add("FlagPre", FlagPre);
            _hashtable.Add("LogisticsNumber", LogisticsNumber);
            _hashtable.Add("DealersId", DealersId);
            _hashtable.Add("ApplyHsp", ApplyHsp);
            _hashtable.Add("Age", Age);
            _hashtable.Add("AgeUnit", AgeUnit);
            _hashtable.Add("Sex", Sex);
            

            // Only barcode ids come back. The full fee rows can then be loaded by id through
            // GetBarcodeFeeInfoById.
            IList<Int64> _List = SqlMapper.QueryForList<Int64>("InspBarcode.GetBarcodeFeeInfoByWhere", _hashtable);
            return _List;
        }

        /// <summary>
        /// CRM条码管理界面
        /// </summary>
        /// <param name="OpenDepId"></param>
        /// <param name="SignBackFlag"></param>
        /// <param name="PatientType"></param>
        /// <param name="Barcode"></param>
        /// <param name="TimeLimit"></param>
        /// <param name="Status">记费界面有查询15 相当于查询已签收至预登记</param>
        /// <param name="SearchTimeKey"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="SearchDepKey"></param>
        /// <param name="DepId"></param>
        /// <param name="SendUser"></param>
        /// <param name="OperUser"></param>
        /// <param name="ApplyDoc"></param>
        /// <param name="PatientName"></param>
        /// <param name="IdHspOut"></param>
        /// <param name="IdCard"></param>
        /// <param name="PatientId"></param>
        /// <param name="Sample"></param>
        /// <param name="FeeStatus"></param>
        /// <param name="listFeeId">计费方式Id</param>
        /// <param name="Prof"></param>
        /// <param name="ApplyArea"></param>
        /// <returns></returns>
        public Hashtable GetBarcodeFeeInfoByStatistics(IList<Int32> OpenDepId, Int32 SignBackFlag, Int16 PatientType, string Barcode, string TimeLimit,
            IList<Int16> Status, string SearchTimeKey, string BeginTime, string EndTime, string SearchDepKey, int DepId, IList<Int64> SendUser, Int64 OperUser = -1, Int64 ApplyDoc = -1,
            string PatientName = "", string IdHspOut = "", string IdCard = "", string PatientId = "", int Sample = -1, IList<short> FeeStatus = null, IList<long> listFeeId = null,
            Int32 Prof = -1, Int64 ApplyArea = -1)
        {
            // This overload puts empty strings under Group, GroupBy and StatisticsType. It reaches
            // the same statement as the list overload below, but with those three keys blank, and
            // reads back a single Hashtable.
            IDictionary _hashtable = new Hashtable();
            _hashtable.Add("Barcode", Barcode);
            _hashtable.Add("TimeLimit", TimeLimit);
            _hashtable.Add("Status", Status);
            _hashtable.Add("SearchTimeKey", SearchTimeKey);
            _hashtable.Add("BeginTime", BeginTime);
            _hashtable.Add("EndTime", EndTime);
            _hashtable.Add("SearchDepKey", SearchDepKey);
            _hashtable.Add("DepId", DepId);
            _hashtable.Add("PatientType", PatientType);
            _hashtable.Add("OpenDepId", OpenDepId);
            _hashtable.Add("SignBackFlag", SignBackFlag);
            _hashtable.Add("SendUser", SendUser);
            _hashtable.Add("OperUser", OperUser);
            _hashtable.Add("ApplyDoc", ApplyDoc);
            _hashtable.Add("PatientName", PatientName);
            _hashtable.Add("IdHspOut", IdHspOut);
            _hashtable.Add("IdCard", IdCard);
            _hashtable.Add("PatientId", PatientId);
            _hashtable.Add("Sample", Sample);
            _hashtable.Add("FeeStatus", FeeStatus);
            // As in GetBarcodeFeeInfoByWhere, the fee id list travels under "FeeId".
            _hashtable.Add("FeeId", listFeeId);
            _hashtable.Add("Prof", Prof);
            _hashtable.Add("ApplyArea", ApplyArea);
            _hashtable.Add("Group", "");
            _hashtable.Add("GroupBy", "");
            _hashtable.Add("StatisticsType", "");

            return SqlMapper.QueryForObject < Hashtable>("InspBarcode.GetBarcodeFeeInfoByStatistics", _hashtable);
 
        }

        /// <summary>
        /// CRM条码汇总表
        /// </summary>
        /// <param name="OpenDepId"></param>
        /// <param name="SignBackFlag"></param>
        /// <param name="PatientType"></param>
        /// <param name="Barcode"></param>
        /// <param name="TimeLimit"></param>
        /// <param name="Status"></param>
        /// <param name="SearchTimeKey"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="SearchDepKey"></param>
        /// <param name="DepId"></param>
        /// <param name="SendUser"></param>
        /// <param name="OperUser"></param>
        /// <param name="ApplyDoc"></param>
        /// <param name="PatientName"></param>
        /// <param name="IdHspOut"></param>
        /// <param name="IdCard"></param>
        /// <param name="PatientId"></param>
        /// <param name="Sample"></param>
        /// <param name="FeeStatus"></param>
        /// <param name="listFeeId">计费方式Id</param>
        /// <returns></returns>
        public IList<System.Collections.Hashtable> GetBarcodeFeeInfoByStatistics(IList<Int32> OpenDepId, Int32 SignBackFlag, Int16 PatientType, string Barcode, string TimeLimit,
            IList<Int16> Status, string SearchTimeKey, string BeginTime, string EndTime, string SearchDepKey, int DepId, IList<Int64> SendUser, Int64 OperUser = -1, Int64 ApplyDoc = -1,
            string PatientName = "", string IdHspOut = "", string IdCard = "", string PatientId = "", int Sample = -1, IList<short> FeeStatus = null, IList<long> listFeeId = null,
            Int32 Prof=-1,string Group = "",string GroupBy="",string StatisticsType = "Oper", Int64 ApplyArea = -1)
        {
            // Unlike the single-row overload, Group and GroupBy come from the caller here, and
            // StatisticsType defaults to "Oper" instead of an empty string.
            IDictionary _hashtable = new Hashtable();
            _hashtable.Add("Barcode", Barcode);
            _hashtable.Add("TimeLimit", TimeLimit);
            _hashtable.Add("Status", Status);
            _hashtable.Add("SearchTimeKey", SearchTimeKey);
            _hashtable.Add("BeginTime", BeginTime);
            _hashtable.Add("EndTime", EndTime);
            _hashtable.Add("SearchDepKey", SearchDepKey);
            _hashtable.Add("DepId", DepId);
            _hashtable.Add("PatientType", PatientType);
            _hashtable.Add("OpenDepId", OpenDepId);
            _hashtable.Add("SignBackFlag", SignBackFlag);
            _hashtable.Add("SendUser", SendUser);
            _hashtable.Add("OperUser", OperUser);
            _hashtable.Add("ApplyDoc", ApplyDoc);
            _hashtable.Add("PatientName", PatientName);
            _hashtable.Add("IdHspOut", IdHspOut);
            _hashtable.Add("IdCard", IdCard);
            _hashtable.Add("PatientId", PatientId);
            _hashtable.Add("Sample", Sample);
            _hashtable.Add("FeeStatus", FeeStatus);
            _hashtable.Add("FeeId", listFeeId);
            _hashtable.Add("Prof", Prof);
            _hashtable.Add("ApplyArea", ApplyArea);
            _hashtable.Add("Group", Group);
            _hashtable.Add("GroupBy", GroupBy);
            _hashtable.Add("StatisticsType", StatisticsType);

            // Each result row comes back as its own Hashtable of column values.
            return SqlMapper.QueryForList<System.Collections.Hashtable>("InspBarcode.GetBarcodeFeeInfoByStatistics", _hashtable);
        }


        /// <summary>
        /// 取条码采集信息
        /// </summary>
        /// <param name="Barcode"></param>
        /// <param name="BarcodeId"></param>
        /// <param name="TimeLimit"></param>
        /// <returns></returns>
        public GetBarcodeCollectInfo GetBarcodeCollectInfo(List<string> Barcode, List<Int64> BarcodeId, string TimeLimit)
        {
            // Both the barcode strings and the ids are sent, either of which may be null. The
            // statement returns one collect-info object.
            Hashtable _hashtable = new Hashtable();
            _hashtable.Add("TimeLimit", TimeLimit);
            _hashtable.Add("BarcodeId", BarcodeId);
            _hashtable.Add("Barcode", Barcode);

            GetBarcodeCollectInfo _GetBarcodeCollectInfo = SqlMapper.QueryForObject<GetBarcodeCollectInfo>("InspBarcode.GetBarcodeCollectInfo", _hashtable);
            return _GetBarcodeCollectInfo;
        }

        /// <summary>
        /// 不同状态记录数
        /// </summary>
        /// <param name="Barcode"></param>
        /// <param name="Status"></param>
        /// <param name="TimeLimit"></param>
        /// <returns></returns>
        public int GetCountByBarcodeStatusTime(List<string> Barcode, IList<Int16> Status, string TimeLimit)
        {
            // The barcode list, the status list and TimeLimit are sent, and the statement returns
            // a single count.
            Hashtable _hashtable = new Hashtable();
            _hashtable.Add("TimeLimit", TimeLimit);
            _hashtable.Add("Status", Status);
            _hashtable.Add("Barcode", Barcode);

            return SqlMapper.QueryForObject<int>("InspBarcode.GetCountByBarcodeStatusTime", _hashtable);
        }

        /// <summary>
        /// Fills in collection data before signing. The barcode update must touch exactly one row
        /// (-4); then one collect log (-5) and one deliver log (-6) are inserted and confirmed.
        /// </summary>
        public short SignBeforeFill(InspBarcode _InspBarcode, InspCollectLog _InspCollectLog, InspDeliverLog _InspDeliverLog, out string ErrorInfo)
        {
            ISqlMapper _ISqlMapper = this.SqlMapper;
            short _result = 1;
            int _count = 0;
            ErrorInfo = "";
            ISqlMapSession _Session =
                (_ISqlMapper.LocalSession == null) ? _ISqlMapper.BeginTransaction(true) : _ISqlMapper.BeginTransaction(false);
            {
                try
                {
                    //修改条码的采集时间
                    if (_result.Equals(1))
                    {
                        _count = 0;
                        // The row count of the update is checked directly, so an entity whose Id
                        // matches no row stops the method with -4.
                        _count = _ISqlMapper.Update("InspBarcode.UpdateInspBarcode", _InspBarcode);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -4;
                        }
                    }
                    if (_result.Equals(1))
                    {
                        _count = 0;
                        // The collect log must be found as one row after the insert, otherwise -5.
                        _ISqlMapper.Insert("InspCollectLog.InsertInspCollectLog", _InspCollectLog);
                        List<long> _idList = new List<long>();
                        _idList.Add(_InspCollectLog.Id);
                        _count = _ISqlMapper.QueryForObject<int>("InspCollectLog.SearchInspCollectLogCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -5;
                        }
                    }
                    if (_result.Equals(1))
                    {
                        _count = 0;
                        // The deliver log must be found as one row after the insert, otherwise -6.
                        _ISqlMapper.Insert("InspDeliverLog.InsertInspDeliverLog", _InspDeliverLog);
                        List<long> _idList = new List<long>();
                        _idList.Add(_InspDeliverLog.Id);
                        _count = _ISqlMapper.QueryForObject<int>("InspDeliverLog.SearchInspDeliverLogCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -6;
                        }
                    }
                    if (_result.Equals(1))
                    {
                        _Session.CommitTransaction(false);
                    }
                }
                catch (Exception ex)
                {
                    ErrorInfo = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
                    _Session.RollBackTransaction(false);
                    _result = -1;
                }
                finally
                {
                    _Session.Complete();
                }
            }
            return _result;

        }

        /// <summary>
        /// 按条码Id修改状态
        /// </summary>
        /// <param name="NewStatus"></param>
        /// <param name="Status"></param>
        /// <param name="BarcodeId"></param>
        /// <returns></returns>
        public int UpdateStatusById(Int16 NewStatus, IList<Int16> Status, IList<long> BarcodeId)
        {
            // The map carries the target status, the list of current statuses a row must have, and
            // the barcode ids. The method returns the integer the statement yields.
            Hashtable _hashtable = new Hashtable();
            _hashtable.Add("NewStatus", NewStatus);
            _hashtable.Add("Status", Status);
            _hashtable.Add("BarcodeId", BarcodeId);

            return SqlMapper.QueryForObject<int>("InspBarcode.UpdateStatusById", _hashtable);
        }

        /// <summary>
        /// Delivers by barcode id with one new batch. The steps are: check that the groups are in
        /// status 4 (-1), update them (-2), insert batch-barcode links (-5) and the batch (-6),
        /// move barcodes from status 1 to 2, set the register status to 2 (-8 if nothing changed),
        /// and optionally update an existing batch (-9).
        /// </summary>
        public short Deliver(IList<long> listInspBarcodeId, IList<InspApplyGroup> listInspApplyGroup, IList<InspBatchBarcode> listInspBatchBarcode, InspBatch inspBatch, Data.Model.InspBatch updateInspBatch, out string ErrorInfo)
        {
            ErrorInfo = "";
            ISqlMapper _ISqlMapper = this.SqlMapper;
            short _result = 1;
            int _count = 0;
            ISqlMapSession _Session =
                (_ISqlMapper.LocalSession == null) ? _ISqlMapper.BeginTransaction(true) : _ISqlMapper.BeginTransaction(false);
            {
                try
                {
                    if (_result.Equals(1) && !listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;

                        IList<short> _statusList = new List<short>();
                        // Only status 4 passes this check. Any listed group counted outside it
                        // returns -1 before any write.
                        _statusList.Add((short)4);
                        IDictionary _hashtable = new Hashtable();
                        _hashtable.Add("Ids", listInspApplyGroup.Select(key => key.Id).ToList());
                        _hashtable.Add("Statuss", _statusList);
                        _count += _ISqlMapper.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCheckCount", _hashtable);
                        if (!_count.Equals(listInspApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -1;
                        }
                    }
                    //修改申请单状态
                    if (_result.Equals(1) && !listInspApplyGroup.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspApplyGroup)
                        {
                            // Group updates must total the list size, otherwise -2.
                            _count += _ISqlMapper.Update("InspApplyGroup.UpdateInspApplyGroup", item);
                        }
                        if (!_count.Equals(listInspApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -2;
                        }
                    }
                    //插入送检批次条码
                    if (_result.Equals(1) && !listInspBatchBarcode.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listInspBatchBarcode)
                        {
                            // Batch-barcode links are inserted and counted together, otherwise -5.
                            _ISqlMapper.Insert("InspBatchBarcode.InsertInspBatchBarcode", item);
                        }
                        IList<long> _idList = listInspBatchBarcode.Select(key => key.Id).ToList();
                        _count = _ISqlMapper.QueryForObject<int>("InspBatchBarcode.SearchInspBatchBarcodeCount", _idList);
                        if (!_count.Equals(listInspBatchBarcode.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -5;
                        }
                    }
                    //插入送检批次
                    if (_result.Equals(1))
                    {
                        _count = 0;
                        // Exactly one new batch is inserted and confirmed, otherwise -6. A null
                        // inspBatch throws here and ends as -1.
                        _ISqlMapper.Insert("InspBatch.InsertInspBatch", inspBatch);
                        List<long> _idList = new List<long>();
                        _idList.Add(inspBatch.Id);
                        _count = _ISqlMapper.QueryForObject<int>("InspBatch.SearchInspBatchCount", _idList);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -6;
                        }
                    }
                    //批量修改条码组的状态
                    if (_result.Equals(1))
                    {
                        _count = 0;
                        Hashtable _hashtable = new Hashtable();
                        // Moves the listed barcodes to status 2, only where the current status is
                        // in the one-element list {1}, using the statement UpdateStatusById names.
                        // The count is not checked, so this step never fails on row count.
                        _hashtable.Add("NewStatus", 2);
                        _hashtable.Add("Status", new List<short>() { (short)1 });
                        _hashtable.Add("BarcodeId", listInspBarcodeId);
                        _count = _ISqlMapper.Update("InspBarcode.UpdateStatusById", _hashtable);
                    }
                    //修改外带状态
                    if (_result.Equals(1))
                    {
                        _count = 0;
                        Hashtable _hashtable = new Hashtable();
                        // Unlike SignSample's register update, this one requires at least one
                        // changed row. Zero rolls back with -8, and any positive count passes,
                        // even if it is lower than the number of ids.
                        _hashtable.Add("Status", 2);
                        _hashtable.Add("BarcodeId", listInspBarcodeId);
                        _count = _ISqlMapper.Update("CenterRegister.UpdateRegisterStatus", _hashtable);
                        if (_count.Equals(0))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -8;
                        }
                    }
                    //修改批次条码
                    if (_result.Equals(1) && !string.IsNullOrEmpty(updateInspBatch.Barcode))
                    {
                        _count = 0;
                        _count = _ISqlMapper.Update("InspBatch.UpdateInspBatch", updateInspBatch);
                        if (!_count.Equals(1))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -9;
                        }
                    }
                    if (_result.Equals(1))
                    {
                        _Session.CommitTransaction(false);
                    }
                }
                catch (Exception ex)
                {
                    // Exception details are returned through ErrorInfo, joined with carriage
                    // returns.
                    ErrorInfo = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
                    _Session.RollBackTransaction(false);
                    _result = -1;
                }
                finally
                {
                    _Session.Complete();
                }
            }

            return _result;

        }

        /// <summary>
        /// 修改申请价格和申请组合
        /// </summary>
        /// <param name="listCenterApplyPrice"></param>
        /// <param name="listEasyApplyGroup"></param>
        /// <returns></returns>
        public short UpdateYueJieTiaoJiaByBarcode(IList<CenterApplyPrice> listCenterApplyPrice,
            IList<EasyApplyGroup> listEasyApplyGroup, out string ErrorInfo)
        {
            // Updates the price rows and then the easy apply groups in one transaction. Each
            // entity must change exactly one row.
            ErrorInfo = "";
            ISqlMapper _ISqlMapper = this.SqlMapper;
            short _result = 1;
            int _count = 0;
            ISqlMapSession _Session =
                (_ISqlMapper.LocalSession == null) ? _ISqlMapper.BeginTransaction(true) : _ISqlMapper.BeginTransaction(false);
            {
                try
                {
                    if (_result.Equals(1) && !listCenterApplyPrice.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listCenterApplyPrice)
                        {
                            // Price updates are summed, and a total below the list size returns
                            // -1. That is the same code the catch block uses.
                            _count += _ISqlMapper.Update("CenterApplyPrice.UpdateCenterApplyPrice", item);
                        }
                        if (!_count.Equals(listCenterApplyPrice.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -1;
                        }
                    }
                    if (_result.Equals(1) && !listEasyApplyGroup.Count.Equals(0))
                    {
                        _count = 0;
                        foreach (var item in listEasyApplyGroup)
                        {
                            // Easy apply group updates are summed against the list size; a
                            // shortfall gives -2.
                            _count += _ISqlMapper.Update("EasyApplyGroup.UpdateEasyApplyGroup", item);
                        }
                        if (!_count.Equals(listEasyApplyGroup.Count))
                        {
                            _Session.RollBackTransaction(false);
                            _result = -2;
                        }
                    }
                    if (_result.Equals(1))
                    {
                        _Session.CommitTransaction(false);
                    }
                }
                catch (Exception ex)
                {
                    // On an exception, the details go into ErrorInfo, the transaction is rolled
                    // back, and -1 is returned.
                    ErrorInfo = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
                    _Session.RollBackTransaction(false);
                    _result = -1;
                }
                finally
                {
                    _Session.Complete();
                }
            }
            return _result;
        }
    }
}
