/*
 * Wraps named IBatisNet statements for report samples and their related rows. Most methods pack
 * their arguments into a Hashtable, or pass a single object, list or scalar, and return whatever
 * SqlMapper.QueryForObject, QueryForList, Update or Insert gives back. Each statement name has the
 * form "ReportSample.X" or the form of another entity, so a method's behaviour comes from the
 * matching entry in the SQL map configured through the base class. Two methods, UpdateReportSample
 * with its many lists and UpdateReportSampleRemark, run several writes in one transaction. They
 * check each write with a row count and report the first failed step as a negative short code; 1
 * means every write was committed.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO
{
    /// <summary>
    /// Data access for report samples. Every statement runs through the SqlMapper inherited from
    /// BaseIBatisDao, and this class keeps no state of its own.
    /// </summary>
    public class ReportSampleDAO : Data.Common.BaseIBatisDao
    {
        /// <summary>
        /// Passes the map configuration name SqlMap.config to the base class, which supplies the
        /// SqlMapper that every method here uses.
        /// </summary>
        public ReportSampleDAO()
            : base("SqlMap.config")
        {

        }

        /// <summary>
        /// 搜索单个ReportSample时使用
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public ReportSample SearchSingleReportSample(long Id)
        {
            // Sends the same four keys as the overload below, with ReportBarcodeId -1, TimeLimit
            // "Cache" and an empty PatientIdCard. Calling this is therefore the same as calling
            // SearchSingleReportSample(Id, -1) with its default arguments.
            IDictionary NvIn = new Hashtable();
            NvIn.Add("Id", Id);
            NvIn.Add("ReportBarcodeId", -1);
            NvIn.Add("TimeLimit", "Cache");
            NvIn.Add("PatientIdCard", "");
            ReportSample Out = SqlMapper.QueryForObject<ReportSample>("ReportSample.SearchSingleReportSample", NvIn);
            return Out;
        }

        /// <summary>
        /// Runs the same statement as the one-argument overload. When omitted, TimeLimit defaults
        /// to "Cache" and PatientIdCard to an empty string, and both are still sent to the
        /// statement.
        /// </summary>
        public ReportSample SearchSingleReportSample(long Id,long ReportBarcodeId, string TimeLimit = "Cache", string PatientIdCard = "")
        {
            IDictionary NvIn = new Hashtable();
            NvIn.Add("Id", Id);
            NvIn.Add("ReportBarcodeId", ReportBarcodeId);
            NvIn.Add("TimeLimit", TimeLimit);
            NvIn.Add("PatientIdCard", PatientIdCard);
            ReportSample Out = SqlMapper.QueryForObject<ReportSample>("ReportSample.SearchSingleReportSample", NvIn);
            return Out;
        }

        /// <summary>
        /// Uses the same four keys and defaults as SearchSingleReportSample, but a separate
        /// statement, and returns every matching row as a list instead of one object.
        /// </summary>
        public IList<ReportSample> SearchReportSample(long Id, long ReportBarcodeId, string TimeLimit = "Cache", string PatientIdCard = "")
        {
            IDictionary NvIn = new Hashtable();
            NvIn.Add("Id", Id);
            NvIn.Add("ReportBarcodeId", ReportBarcodeId);
            NvIn.Add("TimeLimit", TimeLimit);
            NvIn.Add("PatientIdCard", PatientIdCard);
            IList<ReportSample> Out = SqlMapper.QueryForList<ReportSample>("ReportSample.SearchReportSample", NvIn);
            return Out;
        }

        /// <summary>
        /// The sample object itself is the parameter, so its properties are the values the
        /// statement sees. The result is a list of PageKey rows, not full samples.
        /// </summary>
        public IList<PageKey> SearchReportSampleByWhere(ReportSample _ReportSample)
        {
            IList<PageKey> Out = SqlMapper.QueryForList<PageKey>("ReportSample.SearchReportSampleByWhere", _ReportSample);
            return Out;
        }

        public IList<ReportSample> SearchReportSampleByContent(IList<long> Ids)
        {
            // The id list is passed directly as the parameter object, with no Hashtable around it.
            IList<ReportSample> Out = SqlMapper.QueryForList<ReportSample>("ReportSample.SearchReportSampleByContent", Ids);
            return Out;
        }

        public int UpdateReportSample(ReportSample _ReportSample)
        {
            // Returns the row count that Update reports. The transactional methods below run this
            // same statement and treat any count other than 1 as a failure.
            int Out = SqlMapper.Update("ReportSample.UpdateReportSample", _ReportSample);
            return Out;
        }

        public void InsertReportSample(ReportSample _ReportSample)
        {
            // Runs the same insert statement used inside the transactions, but alone, with no
            // count check and no result returned to the caller.
            SqlMapper.Insert("ReportSample.InsertReportSample", _ReportSample);
        }

        /// <summary>
        /// 查询ReportSample数
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public int SearchReportSampleCount(IList<long> Ids)
        {
            // The transactional methods reuse this statement with a one-element list to confirm
            // that a sample they just inserted can be found.
            int Out = SqlMapper.QueryForObject<int>("ReportSample.SearchReportSampleCount", Ids);
            return Out;
        }

        public IList<ReportSample> SearchReportSampleById(IList<long> Ids)
        {
            // Like SearchReportSampleByContent, it takes the bare id list as the parameter, but it
            // runs a different statement.
            IList<ReportSample> Out = SqlMapper.QueryForList<ReportSample>("ReportSample.SearchReportSampleById", Ids);
            return Out;
        }

        public ReportSample SearchReportSampleByReport(long TemplateId, string TimeLimit = "Cache")
        {
            // Here the template id is sent under the key TemplateId. The Short and Long variants
            // below send it under ReportBarcodeId instead.
            IDictionary NvIn = new Hashtable();
            NvIn.Add("TemplateId", TemplateId);
            NvIn.Add("TimeLimit", TimeLimit);
            ReportSample Out = SqlMapper.QueryForObject<ReportSample>("ReportSample.SearchReportSampleByReport", NvIn);
            return Out;
        }

        /// <summary>
        /// 查询是否存在要导入的记录
        /// </summary>
        /// <returns></returns>
        public int CheckReportSampleExists(long Id, long ReportBarcodeId, long OperaId, IList<int> OperaDepId, IList<short> Sex, IList<short> AgeUnit, IList<short> Age, IList<int> ApplyDep, long ApplyDocId, long RecheckId, IList<short> PatientType, IList<int> SampleId, IList<int> SampleFomartId)
        {
            // Scalar ids and list filters go into one Hashtable. Each list is added exactly as
            // given, null included, and the statement's integer result is returned unchanged.
            IDictionary NvIn = new Hashtable();
            NvIn.Add("Id", Id);
            NvIn.Add("ReportBarcodeId", ReportBarcodeId);
            NvIn.Add("OperaId", OperaId);
            NvIn.Add("OperaDepId", OperaDepId);
            NvIn.Add("Sex", Sex);
            NvIn.Add("AgeUnit", AgeUnit);
            NvIn.Add("Age", Age);
            NvIn.Add("ApplyDep", ApplyDep);
            NvIn.Add("ApplyDocId", ApplyDocId);
            NvIn.Add("RecheckId", RecheckId);
            NvIn.Add("PatientType", PatientType);
            NvIn.Add("SampleId", SampleId);
            NvIn.Add("SampleFomartId", SampleFomartId);
            int Out = SqlMapper.QueryForObject<int>("ReportSample.CheckReportSampleExists", NvIn);
            return Out;
        }

        public SearchReportSampleByReportShort SearchReportSampleByReportShort(long TemplateId, string TimeLimit)
        {
            IDictionary NvIn = new Hashtable();
            // The TemplateId argument is stored under the key ReportBarcodeId, so the statement
            // receives it by that name. TimeLimit has no default here.
            NvIn.Add("ReportBarcodeId", TemplateId);
            NvIn.Add("TimeLimit", TimeLimit);
            SearchReportSampleByReportShort Out = SqlMapper.QueryForObject<SearchReportSampleByReportShort>("ReportSample.SearchReportSampleByReportShort", NvIn);
            return Out;
        }

        public SearchReportSampleByReportLong SearchReportSampleByReportLong(long TemplateId, string TimeLimit)
        {
            IDictionary NvIn = new Hashtable();
            // Uses the same key mapping as the Short variant, with TemplateId sent as
            // ReportBarcodeId; only the statement and the result type differ.
            NvIn.Add("ReportBarcodeId", TemplateId);
            NvIn.Add("TimeLimit", TimeLimit);
            SearchReportSampleByReportLong Out = SqlMapper.QueryForObject<SearchReportSampleByReportLong>("ReportSample.SearchReportSampleByReportLong", NvIn);
            return Out;
        }

        /// <summary>
        /// 修改ReportSample
        /// </summary>
        /// <param name="_UpdateReportSample"></param>
        /// <param name="_AddReportSample"></param>
        /// <param name="_ReportBarcode"></param>
        /// <param name="listReportItemResultLog"></param>
        /// <param name="listReportItemResult"></param>
        /// <param name="ResultId"></param>
        /// <param name="listReportItemRetestLog"></param>
        /// <param name="listReportItemRetest"></param>
        /// <param name="RetestId"></param>
        /// <param name="_UpdateReportTemplateLog"></param>
        /// <returns></returns>
        public short UpdateReportSample(ReportSample _UpdateReportSample, ReportSample _AddReportSample, ReportBarcode _ReportBarcode, IList<ReportItemResultLog> listReportItemResultLog, IList<ReportItemResult> listReportItemResult, IList<long> ResultId, IList<ReportItemRetestLog> listReportItemRetestLog, IList<ReportItemRetest> listReportItemRetest, IList<long> RetestId, ReportTemplateLog _UpdateReportTemplateLog = null, short check = 1,AnimalSample _UpdateAnimalSample = null,AnimalSample _AddAnimalSample = null)
        {
            // Stays empty unless the catch block fills it. It is passed to the error log after the
            // transaction on every path.
            string logtxt = "";
            ISqlMapper mapper = base.SqlMapper;
            ISqlMapSession sqlMapperInstance;
            // status starts at 1, and each later step runs only while it is still 1. The first
            // step that fails fixes the returned code, and every step after it, including the
            // commit, is skipped.
            short status = 1;
            int count = 0;
            // With true the transaction opens its own connection. With false it begins on the
            // session the mapper already holds, so a caller's open session is reused rather than
            // replaced.
            if (mapper.LocalSession == null)
            {
                sqlMapperInstance = mapper.BeginTransaction(true);
            }
            else
            {
                sqlMapperInstance = mapper.BeginTransaction(false);
            }
            try
            {
                // Runs only when check is 1. It counts ReportBarcode rows with this Id whose
                // Status is in a list holding just 0, and anything other than exactly one match
                // rolls back with -2. Passing any other check value skips this guard.
                if (status.Equals(1) && check.Equals(1))
                {
                    count = 0;
                    IList<short> list = new List<short>();
                    list.Add(0);
                    IDictionary NvIn = new Hashtable();
                    NvIn.Add("Id", _ReportBarcode.Id);
                    NvIn.Add("Status", list);
                    count += mapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", NvIn);
                    if (!count.Equals(1))
                    {
                        // Rolling back with false leaves the connection open; the Complete call in
                        // the finally block ends the session on every path.
                        sqlMapperInstance.RollBackTransaction(false);
                        status = -2;
                    }
                }

                // Inserts the new sample, then counts rows by its Id, which is read only after the
                // insert. A count other than 1 rolls back with -3.
                if (status.Equals(1) && _AddReportSample != null)
                {
                    count = 0;
                    mapper.Insert("ReportSample.InsertReportSample", _AddReportSample);
                    IList<long> SearchId = new List<long>();
                    SearchId.Add(_AddReportSample.Id);
                    count += mapper.QueryForObject<int>("ReportSample.SearchReportSampleCount", SearchId);
                    if (!count.Equals(1))
                    {
                        sqlMapperInstance.RollBackTransaction(false);
                        status = -3;
                    }
                }

                if (status.Equals(1) && _UpdateReportSample != null)
                {
                    count = 0;
                    // The update must affect exactly one row. Zero rows, for example when no row
                    // has that key, or more than one row gives -4.
                    count += mapper.Update("ReportSample.UpdateReportSample", _UpdateReportSample);
                    if (!count.Equals(1))
                    {
                        sqlMapperInstance.RollBackTransaction(false);
                        status = -4;
                    }
                }
                // A SampleLogId of -1 skips the barcode update. _ReportBarcode is read here even
                // when check is not 1, so a null barcode throws and ends in the catch with -1.
                if (status.Equals(1) && !_ReportBarcode.SampleLogId.Equals(-1))
                {
                    count = 0;
                    count += mapper.Update("ReportBarcode.UpdateReportBarcode", _ReportBarcode);
                    if (!count.Equals(1))
                    {
                        sqlMapperInstance.RollBackTransaction(false);
                        status = -5;
                    }
                }
                // Count is read directly, so a null list throws into the catch with -1, while an
                // empty list just skips the step. Log rows are inserted one at a time, then one
                // count over all their Ids must equal the list size. For example, 3 inserted and 3
                // counted passes, but 2 counted gives -6.
                if (status.Equals(1) && !listReportItemResultLog.Count.Equals(0))
                {
                    count = 0;
                    foreach (var it in listReportItemResultLog)
                    {
                        mapper.Insert("ReportItemResultLog.InsertReportItemResultLog", it);
                    }
                    // Ids are gathered only after every insert in the loop has run.
                    IList<long> SearchId = listReportItemResultLog.Select(key => key.Id).ToList();
                    count = mapper.QueryForObject<int>("ReportItemResultLog.SearchReportItemResultLogCount", SearchId);
                    if (!count.Equals(listReportItemResultLog.Count))
                    {
                        sqlMapperInstance.RollBackTransaction(false);
                        status = -6;
                    }
                }
                // Uses the same insert-then-count check for result rows; a mismatch gives -7.
                if (status.Equals(1) && !listReportItemResult.Count.Equals(0))
                {
                    count = 0;
                    foreach (var it in listReportItemResult)
                    {
                        mapper.Insert("ReportItemResult.InsertReportItemResult", it);
                    }
                    IList<long> SearchId = listReportItemResult.Select(key => key.Id).ToList();
                    count = mapper.QueryForObject<int>("ReportItemResult.SearchReportItemResultCount", SearchId);
                    if (!count.Equals(listReportItemResult.Count))
                    {
                        sqlMapperInstance.RollBackTransaction(false);
                        status = -7;
                    }
                }
                if (status.Equals(1) && !ResultId.Count.Equals(0))
                {
                    // Updates status for the whole id list at once. The affected row count must
                    // equal the number of ids, so 4 ids must change 4 rows; otherwise the result
                    // is -8.
                    count = mapper.Update("ReportItemResult.UpdateReportItemResultStatus", ResultId);
                    if (!count.Equals(ResultId.Count))
                    {
                        sqlMapperInstance.RollBackTransaction(false);
                        status = -8;
                    }
                }
                // Retest log rows follow the same insert-then-count pattern, and a mismatch gives
                // -12.
                if (status.Equals(1) && !listReportItemRetestLog.Count.Equals(0))
                {
                    count = 0;
                    foreach (var it in listReportItemRetestLog)
                    {
                        mapper.Insert("ReportItemRetestLog.InsertReportItemRetestLog", it);
                    }
                    IList<long> SearchId = listReportItemRetestLog.Select(key => key.Id).ToList();
                    count = mapper.QueryForObject<int>("ReportItemRetestLog.SearchReportItemRetestLogCount", SearchId);
                    if (!count.Equals(listReportItemRetestLog.Count))
                    {
                        sqlMapperInstance.RollBackTransaction(false);
                        status = -12;
                    }
                }
                // Retest rows are inserted and counted the same way, and a mismatch gives -13.
                if (status.Equals(1) && !listReportItemRetest.Count.Equals(0))
                {
                    count = 0;
                    foreach (var it in listReportItemRetest)
                    {
                        mapper.Insert("ReportItemRetest.InsertReportItemRetest", it);
                    }
                    IList<long> SearchId = listReportItemRetest.Select(key => key.Id).ToList();
                    count = mapper.QueryForObject<int>("ReportItemRetest.SearchReportItemRetestCount", SearchId);
                    if (!count.Equals(listReportItemRetest.Count))
                    {
                        sqlMapperInstance.RollBackTransaction(false);
                        status = -13;
                    }
                }
                if (status.Equals(1) && !RetestId.Count.Equals(0))
                {
                    // Works like the ResultId step: the number of retest rows changed must equal
                    // RetestId.Count, otherwise -14.
                    count = mapper.Update("ReportItemRetest.UpdateReportItemRetestStatus", RetestId);
                    if (!count.Equals(RetestId.Count))
                    {
                        sqlMapperInstance.RollBackTransaction(false);
                        status = -14;
                    }
                }

                // Runs only when a template log is given. Its update must affect exactly one row,
                // otherwise -15.
                if (status.Equals(1) && _UpdateReportTemplateLog != null)
                {
                    count = 0;
                    count += mapper.Update("ReportTemplateLog.UpdateReportTemplateLogLocaionShelf", _UpdateReportTemplateLog);
                    if (!count.Equals(1))
                    {
                        sqlMapperInstance.RollBackTransaction(false);
                        status = -15;
                    }
                }
                // The animal sample insert is verified by counting its Id, like the report sample
                // insert, and gives -23 when the count is not 1.
                if (status.Equals(1) && _AddAnimalSample != null)
                {
                    count = 0;
                    mapper.Insert("AnimalSample.InsertAnimalSample", _AddAnimalSample);
                    IList<long> SearchId = new List<long>();
                    SearchId.Add(_AddAnimalSample.Id);
                    count += mapper.QueryForObject<int>("AnimalSample.SearchAnimalSampleCount", SearchId);
                    if (!count.Equals(1))
                    {
                        sqlMapperInstance.RollBackTransaction(false);
                        status = -23;
                    }
                }
                if (status.Equals(1) && _UpdateAnimalSample != null)
                {
                    count = 0;
                    // The animal sample update must affect exactly one row, otherwise -24.
                    count += mapper.Update("AnimalSample.UpdateAnimalSample", _UpdateAnimalSample);
                    if (!count.Equals(1))
                    {
                        sqlMapperInstance.RollBackTransaction(false);
                        status = -24;
                    }
                }
                // Commits only when every step left status at 1. A step that failed has already
                // rolled back.
                if (status.Equals(1))
                {
                    sqlMapperInstance.CommitTransaction(false);
                }
            }
            catch (Exception err)
            {
                // Joins the message, source and stack trace with carriage returns for the log call
                // below. Any exception in any step, including one from a null argument, maps to
                // -1.
                logtxt = err.Message + "\r" + err.Source + "\r" + err.StackTrace;
                sqlMapperInstance.RollBackTransaction(false);
                status = -1;
            }
            finally
            {
                // Runs after commit, rollback or exception alike, and ends the session begun at
                // the top of the method.
                sqlMapperInstance.Complete();
            }
            //报警日志
            LogUtil.WriteErrorLog(logtxt, "UpdateReportSample");
            // Possible results are 1 for committed, -1 for an exception, and -2 through -8, -12
            // through -15, -23 or -24 for the step whose check failed.
            return status;
        }

        public GetReportInfo GetReportInfo(string TimeLimit, long ReportBarcodeId, long ReportSampleLogId)
        {
            // The argument ReportSampleLogId is sent under the key SampleLogId, next to TimeLimit
            // and ReportBarcodeId.
            IDictionary NvIn = new Hashtable();
            NvIn.Add("TimeLimit", TimeLimit);
            NvIn.Add("ReportBarcodeId", ReportBarcodeId);
            NvIn.Add("SampleLogId", ReportSampleLogId);

            GetReportInfo Out = SqlMapper.QueryForObject<GetReportInfo>("ReportSample.GetReportInfo", NvIn);
            return Out;
        }
        public GermReportInfo GermReportInfo(string TimeLimit, long ReportBarcodeId, long ReportSampleLogId)
        {
            // Sends the same three keys as GetReportInfo to a different statement, mapped to the
            // GermReportInfo result type.
            IDictionary NvIn = new Hashtable();
            NvIn.Add("TimeLimit", TimeLimit);
            NvIn.Add("ReportBarcodeId", ReportBarcodeId);
            NvIn.Add("SampleLogId", ReportSampleLogId);

            GermReportInfo Out = SqlMapper.QueryForObject<GermReportInfo>("ReportSample.GermReportInfo", NvIn);
            return Out;
        }
        public string GetIdCardById(string TimeLimit,long ReportBarcodeId,string Key="IdCard")
        {
            IDictionary NvIn = new Hashtable();
            NvIn.Add("TimeLimit", TimeLimit);
            NvIn.Add("ReportBarcodeId", ReportBarcodeId);
            // Key defaults to "IdCard" and is sent as a parameter value beside the barcode id;
            // which value comes back depends on the mapped statement.
            NvIn.Add("Key", Key);
            string Out = SqlMapper.QueryForObject<string>("ReportSample.GetIdCardById", NvIn);
            return Out;
        }
        public GetRemarkInfo GetRemarkInfo(string TimeLimit, long ReportBarcodeId)
        {
            IDictionary NvIn = new Hashtable();
            NvIn.Add("TimeLimit", TimeLimit);
            NvIn.Add("ReportBarcodeId", ReportBarcodeId);

            GetRemarkInfo Out = SqlMapper.QueryForObject<GetRemarkInfo>("ReportSample.GetRemarkInfo", NvIn);
            return Out;
        }

        /// <summary>
        /// Repeats the first four steps of the larger UpdateReportSample with the same codes -2 to
        /// -5. Here the barcode status check always runs, no child rows are written, and exception
        /// details are dropped without any log call.
        /// </summary>
        public short UpdateReportSampleRemark(ReportSample _UpdateReportSample, ReportSample _AddReportSample, ReportBarcode _ReportBarcode)
        {
            ISqlMapper mapper = base.SqlMapper;
            ISqlMapSession sqlMapperInstance;
            short status = 1;
            int count = 0;
            if (mapper.LocalSession == null)
            {
                sqlMapperInstance = mapper.BeginTransaction(true);
            }
            else
            {
                sqlMapperInstance = mapper.BeginTransaction(false);
            }
            try
            {
                // status is always 1 at this point, so this guard always runs. A barcode that is
                // not matched exactly once with Status 0 ends the method with -2.
                if (status.Equals(1))
                {
                    count = 0;
                    IList<short> list = new List<short>();
                    list.Add(0);
                    IDictionary NvIn = new Hashtable();
                    NvIn.Add("Id", _ReportBarcode.Id);
                    NvIn.Add("Status", list);
                    count += mapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", NvIn);
                    if (!count.Equals(1))
                    {
                        sqlMapperInstance.RollBackTransaction(false);
                        status = -2;
                    }
                }

                if (status.Equals(1) && _AddReportSample != null)
                {
                    count = 0;
                    mapper.Insert("ReportSample.InsertReportSample", _AddReportSample);
                    IList<long> SearchId = new List<long>();
                    SearchId.Add(_AddReportSample.Id);
                    count += mapper.QueryForObject<int>("ReportSample.SearchReportSampleCount", SearchId);
                    if (!count.Equals(1))
                    {
                        sqlMapperInstance.RollBackTransaction(false);
                        status = -3;
                    }
                }

                if (status.Equals(1) && _UpdateReportSample != null)
                {
                    count = 0;
                    count += mapper.Update("ReportSample.UpdateReportSample", _UpdateReportSample);
                    if (!count.Equals(1))
                    {
                        sqlMapperInstance.RollBackTransaction(false);
                        status = -4;
                    }
                }
                // As in the larger method, _ReportBarcode must not be null. A SampleLogId of -1
                // leaves the barcode row untouched.
                if (status.Equals(1) && !_ReportBarcode.SampleLogId.Equals(-1))
                {
                    count = 0;
                    count += mapper.Update("ReportBarcode.UpdateReportBarcode", _ReportBarcode);
                    if (!count.Equals(1))
                    {
                        sqlMapperInstance.RollBackTransaction(false);
                        status = -5;
                    }
                }



                if (status.Equals(1))
                {
                    sqlMapperInstance.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                sqlMapperInstance.RollBackTransaction(false);
                status = -1;
            }
            finally
            {
                sqlMapperInstance.Complete();
            }
            return status;
        }

        /// <param name="TimeLimit"></param>
        /// <param name="ReportBarcodeId"></param>
        /// <param name="SelectKey">"PatientId","AnimalNo","AnimalEarNo","AnimalCageNo","AnimalChargeNo"</param>
        /// <returns></returns>
        public string GetPatientIdById(string TimeLimit, long ReportBarcodeId, string SelectKey = "PatientId")
        {
            IDictionary NvIn = new Hashtable();
            NvIn.Add("TimeLimit", TimeLimit);
            NvIn.Add("ReportBarcodeId", ReportBarcodeId);
            // SelectKey defaults to "PatientId" and goes to the statement as a plain value; the
            // result is one string or whatever the statement maps for no row.
            NvIn.Add("SelectKey", SelectKey);

            string Out = SqlMapper.QueryForObject<string>("ReportSample.GetPatientIdById", NvIn);
            return Out;
        }

        public GetPatientKeyById GetPatientKeyById(string TimeLimit, long ReportBarcodeId)
        {

            // Sends only TimeLimit and the barcode id, and maps the result to a GetPatientKeyById
            // object instead of a single string.
            IDictionary NvIn = new Hashtable();
            NvIn.Add("TimeLimit", TimeLimit);
            NvIn.Add("ReportBarcodeId", ReportBarcodeId);

            GetPatientKeyById Out = SqlMapper.QueryForObject<GetPatientKeyById>("ReportSample.GetPatientKeyById", NvIn);
            return Out;
        }


        

        /// <summary>
        /// 根据ReportId查询组和仪器总结果数(组内有无回发结果,并相同返回"1",each1,反之返回"0")
        /// </summary>
        /// <param name="ReportId"></param>
        /// <returns></returns>
        public GetResultApplyGroupOper GetResultApplyGroupOper(long ReportId, string TimeLimit)
        {
            IDictionary NvIn = new Hashtable();
            NvIn.Add("TimeLimit", TimeLimit);
            // The report id is sent under the key ReportId, not ReportBarcodeId as in the
            // neighbouring lookups.
            NvIn.Add("ReportId", ReportId);

            GetResultApplyGroupOper Out = SqlMapper.QueryForObject<GetResultApplyGroupOper>("ReportSample.GetResultApplyGroupOper", NvIn);
            return Out;
        }



        /// <summary>
        /// 根据检验险种Id 得到number
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public int GetFastFlagById(long Id)
        {
            // The id is passed as a bare long parameter, not inside a Hashtable.
            int Out = SqlMapper.QueryForObject<int>("ReportSample.GetFastFlagById",Id);
            return Out;
        }


        /// <summary>
        /// 条码查询 条码信息
        /// </summary>
        /// <param name="Barcode"></param>
        /// <returns></returns>
        public GetReportSampleByBarcode GetReportSampleByBarcode(string Barcode)
        {
            
            // The barcode string itself is the parameter object.
            GetReportSampleByBarcode Out = SqlMapper.QueryForObject<GetReportSampleByBarcode>("ReportSample.GetReportSampleByBarcode", Barcode);
            return Out;
        }

        /// <summary>
        /// 根据传来的对应报告 Id 得到 报告类型的 number
        /// </summary>
        /// <param name="ReportBarcodeId"></param>
        /// <returns></returns>
        public int GetReportPatientType(long ReportBarcodeId)
        {
            // The barcode id is passed bare, and the statement's value is returned as an int.
            int Out = SqlMapper.QueryForObject<int>("ReportSample.GetReportPatientType", ReportBarcodeId);
            return Out;
        }

        public IList<GetReportAllInfo> GetReportAllInfo(string BeginTime, string EndTime, string TimeLimit, int InspHspId, int ApplyHspId,  IList<string> NotId)
        {
            // NotId goes in as a list, and BeginTime and EndTime as strings, so their format is
            // whatever the caller supplies.
            IDictionary NvIn = new Hashtable();        
            NvIn.Add("TimeLimit", TimeLimit);
            NvIn.Add("InspHspId", InspHspId);
            NvIn.Add("ApplyHspId", ApplyHspId);
            NvIn.Add("NotId", NotId);
            
            NvIn.Add("BeginTime", BeginTime);
            NvIn.Add("EndTime", EndTime);
            IList<GetReportAllInfo> Out = SqlMapper.QueryForList<GetReportAllInfo>("ReportSample.GetReportAllInfo", NvIn);
            return Out;
        }

        /// <summary>
        /// 更新条码样本类型
        /// </summary>
        /// <param name="ReportBarcodeId"></param>
        /// <param name="SampleFormartId"></param>
        /// <returns></returns>
        public int UpdateReportSampleFormart(long ReportBarcodeId, int SampleFormartId)
        {
            IDictionary NvIn = new Hashtable();
            NvIn.Add("ReportBarcodeId", ReportBarcodeId);
            NvIn.Add("SampleFormartId", SampleFormartId);
            // Returns the number of rows that Update reports as changed for this barcode id.
            int Out = SqlMapper.Update("ReportSample.UpdateReportSampleFormart", NvIn);
            return Out;
        }

        /// <summary>
        /// 得到前一报告(已上传,建议报告结果不为空) 的number
        /// </summary>
        /// <returns></returns>
        public long CheckReportEmpty(int MachineId, int TemplateNumber, short FlagPatientName, short FlagGroupName, IList<short> Status = null)
        {
            IDictionary NvIn = new Hashtable();
            NvIn.Add("MachineId", MachineId);
            NvIn.Add("TemplateNumber", TemplateNumber);
            NvIn.Add("FlagPatientName", FlagPatientName);
            NvIn.Add("FlagGroupName", FlagGroupName);          
            // Status defaults to null and is still added, so when no list is given the statement
            // receives the key with a null value.
            NvIn.Add("Status", Status);
            long Out = SqlMapper.QueryForObject<long>("ReportSample.CheckReportEmpty", NvIn);
            return Out;
        }
        /// <summary>
        /// 条码的备注
        /// </summary>
        /// <param name="ReportBarcodeId"></param>
        /// <param name="SkillComment"></param>
        /// <returns></returns>
        public int UpdateReportSampleSkillComment(long ReportBarcodeId,string SkillComment)
        {
            IDictionary NvIn = new Hashtable();
            NvIn.Add("ReportBarcodeId", ReportBarcodeId);
            NvIn.Add("SkillComment", SkillComment);
            // Returns the number of rows changed; SkillComment is sent exactly as given, null
            // included.
            int Out = SqlMapper.Update("ReportSample.UpdateReportSampleSkillComment", NvIn);
            return Out;
        }

        /// <summary>
        /// 返回this HospitalId 历史身份证
        /// </summary>
        /// <param name="PatientId"></param>
        /// <param name="IdCard"></param>  
        /// <param name="TimeLimit"></param>
        /// <param name="PatientType"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="HspId"></param>
        /// <param name="ApplyDepId"></param>
        /// <param name="PatientName"></param>
        /// <param name="PatientPhone"></param>
        /// <returns></returns>
        public string GetIdHspOutByIdCard(string TimeLimit, string PatientId, string IdCard, string PatientIdCard, int PatientType, string BeginTime, string EndTime,int HspId, int ApplyDepId, string PatientName, string PatientPhone)
        {
            IDictionary NvIn = new Hashtable();
            // Every argument is added, even when empty, so both IdCard and PatientIdCard reach the
            // statement as separate keys with the values given.
            NvIn.Add("TimeLimit", TimeLimit); 
            NvIn.Add("IdCard", IdCard);
            NvIn.Add("PatientId", PatientId);
            NvIn.Add("PatientIdCard", PatientIdCard);
            NvIn.Add("PatientType", PatientType);
            NvIn.Add("BeginTime", BeginTime);
            NvIn.Add("EndTime", EndTime);
            NvIn.Add("HspId", HspId);
            NvIn.Add("ApplyDepId", ApplyDepId);
            NvIn.Add("PatientName", PatientName);
            NvIn.Add("PatientPhone", PatientPhone);
            string Out = SqlMapper.QueryForObject<string>("ReportSample.GetIdHspOutByIdCard", NvIn);
            return Out;
        }


        



        /// <summary>
        /// 得到反染条码身份证输入数量
        /// </summary>
        /// <param name="ReportBarcodeId"></param>
        /// <returns></returns>
        public int GetCountByPatientIdCard(long ReportBarcodeId)
        {
            // The barcode id is passed bare, and the statement's count is returned as an int.
            int Out = SqlMapper.QueryForObject<int>("ReportSample.GetCountByPatientIdCard", ReportBarcodeId);
            return Out;
        }

        public IList<GetScienceReportInfo> GetScienceReportInfo(string TimeLimit,string BeginTime,string EndTime,string PreText)
        {
            IDictionary NvIn = new Hashtable();
            // Sends the time window and PreText, and returns each matching row as a
            // GetScienceReportInfo.
            NvIn.Add("TimeLimit", TimeLimit);
            NvIn.Add("PreText", PreText);
            NvIn.Add("BeginTime", BeginTime);
            NvIn.Add("EndTime", EndTime);
            IList<GetScienceReportInfo> Out = SqlMapper.QueryForList<GetScienceReportInfo>("ReportSample.GetScienceReportInfo", NvIn);
            return Out;
        }
        public IList<GetScienceReportInfo> GetScienceReportInfoCancel(string TimeLimit, string BeginTime,string EndTime,string SampleNo)
        {
            IDictionary NvIn = new Hashtable();
            // Differs from GetScienceReportInfo only by sending SampleNo instead of PreText to a
            // separate statement; the result type is the same.
            NvIn.Add("TimeLimit", TimeLimit);
            NvIn.Add("SampleNo", SampleNo);
            NvIn.Add("BeginTime", BeginTime);
            NvIn.Add("EndTime", EndTime);
            IList<GetScienceReportInfo> Out = SqlMapper.QueryForList<GetScienceReportInfo>("ReportSample.GetScienceReportInfoCancel", NvIn);
            return Out;
        }
    }
}
