/*
 * Data access for ReportMark rows, plus several multi-table operations that each run in one
 * iBatis.NET transaction. Suffice, UpdateMark, UnRetest, Fast and Dilute share a pattern. First
 * they run UpdateStatus0ByReportBarcodeType on the marks for a barcode and a set of Type values.
 * Then they insert the new ReportMark and confirm it by counting its Id. Some then touch further
 * tables. SureDangerReport follows the same step-and-verify idea over a barcode update and batch
 * inserts. Every operation returns 1 only after commit, -1 on an exception, and another negative
 * code naming the step that failed. Each step is guarded so nothing runs after the first failure.
 */
using System.Collections.Generic;
using Data.Model;
using Data.Common;
using System.Collections;
using System.Linq;
using System;
using IBatisNet.Common;
using IBatisNet.DataMapper;

namespace Data.DAO
{
    public class ReportMarkDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the config file name to BaseIBatisDao; every method uses the inherited SqlMapper.
        /// </summary>
        public ReportMarkDAO()
            : base("SqlMap.config")
        { }

        /// <summary>
        /// 查询详情
        /// </summary>
        public ReportMark SearchSingleReportMark(long Id)
        {
            return SqlMapper.QueryForObject<ReportMark>("ReportMark.SearchSingleReportMark", Id);
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        public IList<PageKey> SearchReportMarkByWhere(ReportMark _ReportMark)
        {
            // Returns PageKey objects, not ReportMark rows, with the filter object as the
            // statement parameter.
            IList<PageKey> result = SqlMapper.QueryForList<PageKey>("ReportMark.SearchReportMarkByWhere", _ReportMark);
            return result;
        }

        /// <summary>
        /// 根据ID列表批量查询列表
        /// </summary>
        public IList<ReportMark> SearchReportMarkByContent(IList<long> Ids)
        {
            IList<ReportMark> result = SqlMapper.QueryForList<ReportMark>("ReportMark.SearchReportMarkByContent", Ids);
            return result;
        }

        /// <summary>
        /// 更数据
        /// </summary>
        public int UpdateReportMark(ReportMark _ReportMark)
        {
            // Returns the affected-row count, so 0 means no row matched.
            return SqlMapper.Update("ReportMark.UpdateReportMark", _ReportMark);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        public void InsertReportMark(ReportMark _ReportMark)
        {
            SqlMapper.Insert("ReportMark.InsertReportMark", _ReportMark);
        }

        /// <summary>
        /// 根据ID列表查询满足条件的个数
        /// </summary>
        public int SearchReportMarkCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("ReportMark.SearchReportMarkCount", Ids);
        }
        /// <summary>
        /// 根据ID列表查询满足条件的数据
        /// </summary>
        public IList<ReportMark> SearchReportMarkById(IList<long> Ids)
        {
            IList<ReportMark> result = SqlMapper.QueryForList<ReportMark>("ReportMark.SearchReportMarkById", Ids);
            return result;
        }

        /// <summary>
        /// 查询满足条件的个数
        /// </summary>
        public int CheckReportMarkExists(long Id, IList<short> Status, IList<short> Type, long ReportBarcodeId, long OperaId, IList<int> OperaDepId)
        {
            // Status, Type and OperaDepId go in as lists and the three ids as single values; the
            // key names must match the mapped statement.
            IDictionary lhtParam = new Hashtable();
            lhtParam.Add("Id", Id);
            lhtParam.Add("Status", Status);
            lhtParam.Add("Type", Type);
            lhtParam.Add("ReportBarcodeId", ReportBarcodeId);
            lhtParam.Add("OperaId", OperaId);
            lhtParam.Add("OperaDepId", OperaDepId);
            return SqlMapper.QueryForObject<int>("ReportMark.CheckReportMarkExists", lhtParam);
        }

        /// <summary>
        /// 样本充足度
        /// </summary>
        public short Suffice(long TemplateId, ReportMark _ReportMark, InspSampleFailed _InspSampleFailed)
        {
            // This transaction is opened with the no-argument BeginTransaction, without the
            // LocalSession check used in UpdateMark, Dilute and SureDangerReport.
            ISqlMapper mapper1 = SqlMapper;

            short shoReturnValue = 1;
            int intRecord = 0;

            ISqlMapSession session = mapper1.BeginTransaction();

            try
            {
                if (shoReturnValue.Equals(1))
                {
                    IDictionary lhtParam = new Hashtable();
                    // TemplateId is used as the ReportBarcodeId filter, so the step-1 update
                    // reaches the marks of that barcode whose Type is 0 or 1.
                    lhtParam.Add("ReportBarcodeId", TemplateId);

                    IList<short> Type = new List<short>();
                    Type.Add(0);
                    Type.Add(1);
                    lhtParam.Add("Type", Type);

                    //1:执行ReportMark表
                    intRecord = 0;
                    // The affected-row count here is never compared, so zero matching marks still
                    // lets the method go on to the insert.
                    intRecord += mapper1.Update("ReportMark.UpdateStatus0ByReportBarcodeType", lhtParam);
                }

                if (shoReturnValue.Equals(1))
                {
                    //2:执行ReportMark表
                    intRecord = 0;
                    // The count below reads _ReportMark.Id after this insert, so the Id must
                    // already be set on the object by the time of the query. A null _ReportMark
                    // throws on .Id at the latest and yields -1.
                    mapper1.Insert("ReportMark.InsertReportMark", _ReportMark);

                    IList<long> Ids = new List<long>();
                    Ids.Add(_ReportMark.Id);
                    intRecord = mapper1.QueryForObject<int>("ReportMark.SearchReportMarkCount", Ids);
                    // Exactly one row must match the new Id, otherwise the method rolls back at
                    // once and returns -3.
                    if (!intRecord.Equals(1)) { session.RollBackTransaction(false); shoReturnValue = -3;}
                }

                // A null _InspSampleFailed skips step 3, so the method can commit with only the
                // mark change.
                if (shoReturnValue.Equals(1) && _InspSampleFailed != null)
                {
                    //3:执行InspSampleFailed表
                    intRecord = 0;
                    mapper1.Insert("InspSampleFailed.InsertInspSampleFailed", _InspSampleFailed);

                    IList<long> Ids = new List<long>();
                    Ids.Add(_InspSampleFailed.Id);
                    intRecord = mapper1.QueryForObject<int>("InspSampleFailed.SearchInspSampleFailedCount", Ids);
                    // As with the mark, one row must exist for the inserted Id; otherwise the
                    // result is -4.
                    if (!intRecord.Equals(1)) { session.RollBackTransaction(false); shoReturnValue = -4; }
                }

                if (shoReturnValue.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Rolls back and maps any exception, including a null argument, to -1, so callers
                // get a code instead of an exception.
                session.RollBackTransaction(false); shoReturnValue = -1;
            }
            finally
            {
                // Runs on every path, so the session is completed after commit, rollback or
                // exception.
                session.Complete();
            }

            return shoReturnValue;
        }

        /// <summary>
        /// 获取最高级别的标记
        /// </summary>
        public int GetTopTypeByType(IList<short> Type, long ReportBarcodeId)
        {
            // Type is a list and ReportBarcodeId a single value; the mapped statement's single int
            // result is returned as is.
            IDictionary lhtParam = new Hashtable();
            lhtParam.Add("Type", Type);
            lhtParam.Add("ReportBarcodeId", ReportBarcodeId);

            return SqlMapper.QueryForObject<int>("ReportMark.GetTopTypeByType", lhtParam);
        }


        /// <summary>
        /// 更新标记表里的信息
        /// </summary>
        public short UpdateMark(long TemplateId, ReportMark _ReportMark, IList<short> Type)
        {
            // Same shape as Dilute, but the Type values for step 1 come from the caller instead of
            // being fixed. Returns 1, -3 if the inserted mark is not found, or -1 on an exception.
            ISqlMapper mapper1 = SqlMapper;
            // The BeginTransaction flag is true only when the mapper has no local session yet, and
            // false when one already exists.
            bool blnLocalSession = mapper1.LocalSession == null;
            ISqlMapSession session;
            if (blnLocalSession)
            {
                session = mapper1.BeginTransaction(true);
            }
            else
            {
                session = mapper1.BeginTransaction(false);
            }

            short shoReturnValue = 1;
            int intRecord = 0;

            try
            {
                if (shoReturnValue.Equals(1))
                {
                    IDictionary lhtParam = new Hashtable();
                    lhtParam.Add("ReportBarcodeId", TemplateId);
                    // An empty or null Type list is passed on to the statement unchanged; this
                    // code puts no limit on it.
                    lhtParam.Add("Type", Type);

                    //1:执行ReportMark表
                    intRecord = 0;
                    // The row count is not checked, so finding no existing marks to update is not
                    // a failure.
                    intRecord += mapper1.Update("ReportMark.UpdateStatus0ByReportBarcodeType", lhtParam);
                }

                if (shoReturnValue.Equals(1))
                {
                    //2:执行标记表
                    intRecord = 0;
                    mapper1.Insert("ReportMark.InsertReportMark", _ReportMark);

                    IList<long> Ids = new List<long>();
                    Ids.Add(_ReportMark.Id);
                    intRecord = mapper1.QueryForObject<int>("ReportMark.SearchReportMarkCount", Ids);
                    // Uses the Id that the insert left on _ReportMark. A count other than 1 rolls
                    // back and returns -3.
                    if (!intRecord.Equals(1)) { session.RollBackTransaction(false); shoReturnValue = -3; }
                }

                if (shoReturnValue.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false); shoReturnValue = -1;
            }
            finally
            {
                session.Complete();
            }

            return shoReturnValue;
        }

        /// <summary>
        /// 通过类型查所有的数据
        /// </summary>
        /// <param name="Type"></param>
        /// <returns></returns>
        public IList<ReportMark> SearchAllReportMark(IList<short> Type, long ReportBarcodeId, IList<short> Status)
        {
            // All three filters go into one Hashtable; Type and Status are lists and
            // ReportBarcodeId is one value.
            IDictionary lhtParam = new Hashtable();
            lhtParam.Add("Type", Type);
            lhtParam.Add("ReportBarcodeId", ReportBarcodeId);
            lhtParam.Add("Status", Status);

            return SqlMapper.QueryForList<ReportMark>("ReportMark.SearchAllReportMark", lhtParam);
        }


        /// <summary>
        /// 取消重测
        /// </summary>
        public short UnRetest(long TemplateId, ReportMark _ReportMark)
        {
            // Returns 1 on commit, -3 if the new mark is not found, -4 if no ReportItemRetest row
            // was updated, -5 if no ReportRetestRelation row was updated, and -1 on an exception.
            ISqlMapper mapper1 = SqlMapper;

            short shoReturnValue = 1;
            int intRecord = 0;

            ISqlMapSession session = mapper1.BeginTransaction();

            try
            {
                if (shoReturnValue.Equals(1))
                {
                    IDictionary lhtParam = new Hashtable();
                    lhtParam.Add("ReportBarcodeId", TemplateId);

                    // Step 1 updates the marks of this barcode whose Type is 8 or 9, with
                    // TemplateId as the ReportBarcodeId.
                    IList<short> Type = new List<short>();
                    Type.Add(8);
                    Type.Add(9);
                    lhtParam.Add("Type", Type);

                    //1:执行ReportMark表
                    intRecord = 0;
                    intRecord += mapper1.Update("ReportMark.UpdateStatus0ByReportBarcodeType", lhtParam);
                }

                if (shoReturnValue.Equals(1))
                {
                    //2:执行ReportMark表
                    intRecord = 0;
                    mapper1.Insert("ReportMark.InsertReportMark", _ReportMark);

                    IList<long> Ids = new List<long>();
                    Ids.Add(_ReportMark.Id);
                    intRecord = mapper1.QueryForObject<int>("ReportMark.SearchReportMarkCount", Ids);
                    // Same insert-then-count check as the other operations: exactly one row for
                    // the new Id, or -3.
                    if (!intRecord.Equals(1)) { session.RollBackTransaction(false); shoReturnValue = -3; }
                }

                if (shoReturnValue.Equals(1))
                {
                    //3:执行ReportItemRetest表
                    intRecord = 0;

                    // Unlike the mark update, this step needs at least one affected row. Any count
                    // above zero passes, and zero rolls back with -4.
                    intRecord += mapper1.Update("ReportItemRetest.UpdateStatus0ByTemplateId", TemplateId);

                    if (intRecord.Equals(0))
                    {
                        session.RollBackTransaction(false);
                        shoReturnValue = -4;
                    }
                }

                if (shoReturnValue.Equals(1))
                {
                    //4:执行ReportRetestRelation表
                    intRecord = 0;

                    // Also needs at least one affected row, or the method returns -5; steps 3 and
                    // 4 both take TemplateId alone as their parameter.
                    intRecord += mapper1.Update("ReportRetestRelation.UpdateStatus0ByTemplateId", TemplateId);

                    if (intRecord.Equals(0))
                    {
                        session.RollBackTransaction(false);
                        shoReturnValue = -5;
                    }
                }

                if (shoReturnValue.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false); shoReturnValue = -1;
            }
            finally
            {
                session.Complete();
            }

            return shoReturnValue;
        }


        /// <summary>
        /// 快速审核
        /// </summary>
        public short Fast(long TemplateId, ReportMark _ReportMark, ReportBarcode _ReportBarcode, ReportSample _AddReportSample, ReportSample _UpdateReportSample)
        {
            // Returns 1 on commit, -3 to -6 for the mark insert, sample insert, sample update and
            // barcode update in that order, and -1 on an exception. _ReportMark and _ReportBarcode
            // are required; either sample argument may be null.
            ISqlMapper mapper1 = SqlMapper;

            short shoReturnValue = 1;
            int intRecord = 0;

            ISqlMapSession session = mapper1.BeginTransaction();

            try
            {
                if (shoReturnValue.Equals(1))
                {
                    IDictionary lhtParam = new Hashtable();
                    lhtParam.Add("ReportBarcodeId", TemplateId);

                    // Step 1 updates the marks of this barcode whose Type is 10 or 11.
                    IList<short> Type = new List<short>();
                    Type.Add(10);
                    Type.Add(11);
                    lhtParam.Add("Type", Type);

                    //1:执行ReportMark表
                    intRecord = 0;
                    intRecord += mapper1.Update("ReportMark.UpdateStatus0ByReportBarcodeType", lhtParam);
                }

                if (shoReturnValue.Equals(1))
                {
                    //2:执行ReportMark表
                    intRecord = 0;
                    mapper1.Insert("ReportMark.InsertReportMark", _ReportMark);

                    IList<long> Ids = new List<long>();
                    Ids.Add(_ReportMark.Id);
                    intRecord = mapper1.QueryForObject<int>("ReportMark.SearchReportMarkCount", Ids);
                    if (!intRecord.Equals(1)) { session.RollBackTransaction(false); shoReturnValue = -3; }
                }

                // Runs only when an added sample is given. It is confirmed by counting its Id
                // after the insert, so that Id must be set by then.
                if (shoReturnValue.Equals(1) && _AddReportSample != null)
                {
                    //3:执行ReportSample表
                    intRecord = 0;
                    mapper1.Insert("ReportSample.InsertReportSample", _AddReportSample);

                    IList<long> Ids = new List<long>();
                    Ids.Add(_AddReportSample.Id);
                    intRecord += mapper1.QueryForObject<int>("ReportSample.SearchReportSampleCount", Ids);
                    if (!intRecord.Equals(1)) { session.RollBackTransaction(false); shoReturnValue = -4; }
                }

                if (shoReturnValue.Equals(1) && _UpdateReportSample != null)
                {
                    //4:执行ReportSample表
                    intRecord = 0;
                    // The update must affect exactly one row; 0 or more than 1 gives -5.
                    intRecord += mapper1.Update("ReportSample.UpdateReportSample", _UpdateReportSample);
                    if (!intRecord.Equals(1)) { session.RollBackTransaction(false); shoReturnValue = -5; }
                }

                // SampleLogId of -1 skips the barcode update. A null _ReportBarcode throws here
                // and turns the result into -1.
                if (shoReturnValue.Equals(1) && _ReportBarcode.SampleLogId != -1)
                {
                    //5:执行ReportBarcode表
                    intRecord = 0;

                    intRecord += mapper1.Update("ReportBarcode.UpdateReportBarcode", _ReportBarcode);

                    // Exactly one affected row is required, otherwise the whole transaction is
                    // rolled back with -6.
                    if (!intRecord.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        shoReturnValue = -6;
                    }
                }


                if (shoReturnValue.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false); shoReturnValue = -1;
            }
            finally
            {
                session.Complete();
            }

            return shoReturnValue;
        }

        /// <summary>
        /// 稀释重测操作
        /// </summary>
        public short Dilute(long TemplateId, ReportMark _ReportMark)
        {
            // Same steps and return codes as UpdateMark, with the step-1 Type list fixed to 12 and
            // 13.
            ISqlMapper mapper1 = SqlMapper;
            bool blnLocalSession = mapper1.LocalSession == null;
            ISqlMapSession session;
            if (blnLocalSession)
            {
                session = mapper1.BeginTransaction(true);
            }
            else
            {
                session = mapper1.BeginTransaction(false);
            }

            short shoReturnValue = 1;
            int intRecord = 0;

            try
            {
                if (shoReturnValue.Equals(1))
                {
                    IDictionary lhtParam = new Hashtable();
                    lhtParam.Add("ReportBarcodeId", TemplateId);

                    IList<short> Type = new List<short>();
                    Type.Add(12);
                    Type.Add(13);
                    lhtParam.Add("Type", Type);

                    //1:执行ReportMark表
                    intRecord = 0;
                    intRecord += mapper1.Update("ReportMark.UpdateStatus0ByReportBarcodeType", lhtParam);
                }

                if (shoReturnValue.Equals(1))
                {
                    //2:执行ReportMark表
                    intRecord = 0;
                    mapper1.Insert("ReportMark.InsertReportMark", _ReportMark);

                    IList<long> Ids = new List<long>();
                    Ids.Add(_ReportMark.Id);
                    intRecord = mapper1.QueryForObject<int>("ReportMark.SearchReportMarkCount", Ids);
                    // A count other than 1 for the new mark's Id rolls back and returns -3.
                    if (!intRecord.Equals(1)) { session.RollBackTransaction(false); shoReturnValue = -3; }
                }

                if (shoReturnValue.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any exception rolls back and returns -1.
                session.RollBackTransaction(false); shoReturnValue = -1;
            }
            finally
            {
                session.Complete();
            }

            return shoReturnValue;
        }

        /// <summary>
        /// 危急值操作
        /// </summary>
        public int SureDangerReport(ReportBarcode updateReportBarcode, IList<ReportMark> listReportMark, ReportDanger reportDanger, InspPhoneLog inspPhoneLog)
        {
            // The short status code is returned as an int: 1 on commit, -2 barcode update, -3
            // marks, -4 danger record, -5 phone log, -1 exception. Each of the four steps is
            // skipped when its input is null; for the marks, an empty list also skips the step.
            ISqlMapper mapper1 = SqlMapper;
            bool blnLocalSession = mapper1.LocalSession == null;
            ISqlMapSession session;
            if (blnLocalSession)
            {
                session = mapper1.BeginTransaction(true);
            }
            else
            {
                session = mapper1.BeginTransaction(false);
            }

            short shoReturnValue = 1;
            int intRecord = 0;
            try
            {
                //修改条码信息
                if (shoReturnValue.Equals(1) && updateReportBarcode != null)
                {
                    intRecord = 0;


                    intRecord += mapper1.Update("ReportBarcode.UpdateReportBarcode", updateReportBarcode);

                    // The barcode update must affect exactly one row, or the method rolls back and
                    // returns -2.
                    if (!intRecord.Equals(1)) { session.RollBackTransaction(false); shoReturnValue = -2; }
                }

                //标记表
                if (shoReturnValue.Equals(1) && !listReportMark.Count.Equals(0))
                {
                    //执行标记表
                    intRecord = 0;
                    foreach (var row in listReportMark)
                    {
                        mapper1.Insert("ReportMark.InsertReportMark", row);
                    }

                    // The Ids are collected after all the inserts so that one count query checks
                    // them together. For three marks with Ids 101, 102 and 103, the count must be
                    // 3 or the method returns -3.
                    var ids = listReportMark.Select(key => key.Id).ToList();

                    intRecord = mapper1.QueryForObject<int>("ReportMark.SearchReportMarkCount", ids);
                    if (!intRecord.Equals(listReportMark.Count)) { session.RollBackTransaction(false); shoReturnValue = -3; }
                }

                //执行危急值表
                if (shoReturnValue.Equals(1) && reportDanger != null)
                {
                    intRecord = 0;
                    // Confirmed by counting reportDanger.Id after the insert; a count other than 1
                    // gives -4.
                    mapper1.Insert("ReportDanger.InsertReportDanger", reportDanger);

                    var listIds = new List<long>();
                    listIds.Add(reportDanger.Id);
                    intRecord = mapper1.QueryForObject<int>("ReportDanger.SearchReportDangerCount", listIds);
                    if (!intRecord.Equals(1)) { session.RollBackTransaction(false); shoReturnValue = -4; }
                }

                //执行电话警示表
                if (shoReturnValue.Equals(1) && inspPhoneLog != null)
                {
                    intRecord = 0;
                    // Same check for the phone log: one row for its new Id, or -5.
                    mapper1.Insert("InspPhoneLog.InsertInspPhoneLog", inspPhoneLog);

                    var listIds = new List<long>();
                    listIds.Add(inspPhoneLog.Id);
                    intRecord = mapper1.QueryForObject<int>("InspPhoneLog.SearchInspPhoneLogCount", listIds);
                    if (!intRecord.Equals(1)) { session.RollBackTransaction(false); shoReturnValue = -5; }
                }

                if (shoReturnValue.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Rolls back and returns -1 for any exception thrown in the steps above.
                session.RollBackTransaction(false); shoReturnValue = -1;
            }
            finally
            {
                session.Complete();
            }

            return shoReturnValue;
        }

        /// <summary>
        /// 查询需要提醒的报告结果
        /// </summary>
        /// <param name="MachineId"></param>
        /// <returns></returns>
        public IList<long> GetRemidReportId(int MachineId)
        {
            // MachineId is the whole parameter; the result is a plain list of long values, not
            // mapped rows.
            return SqlMapper.QueryForList<long>("ReportMark.GetRemidReportId", MachineId);
        }

        /// <summary>
        /// 查询条码下那些reportId包含相关的标记
        /// </summary>
        /// <param name="ReportBarcodeId"></param>
        /// <param name="Type"></param>
        /// <returns></returns>
        public IList<long> GetReportMarkReportBarcodeIdBy(IList<long> ReportBarcodeId, short Type)
        {
            // Here Type is one short value while ReportBarcodeId is a list, the reverse of most
            // other filters in this class.
            IDictionary lhtParam = new Hashtable();
            lhtParam.Add("Type", Type);
            lhtParam.Add("ReportBarcodeId", ReportBarcodeId);

            return SqlMapper.QueryForList<long>("ReportMark.GetReportMarkReportBarcodeIdBy", lhtParam);
        }
    }
}
