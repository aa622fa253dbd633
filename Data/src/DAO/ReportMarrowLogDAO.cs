/*
 * Runs the ReportMarrowLog mapped statements, plus two multi-step writes, UpdateMarrow and
 * AddMarrow, that must succeed or fail together. The plain methods each send one statement through
 * SqlMapper, wrapping several arguments in a Hashtable keyed by the names the SQL expects. The two
 * write methods open a session and first require exactly one ReportBarcode row whose Id is
 * TemplateId and whose status is 0. They then run their writes in order and check each result
 * count. The first failing check rolls back and sets a negative code that makes every later step
 * skip; only a run with no failure commits, and the session is completed in every case.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IBatisNet.Common;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.MappedStatements;
using IBatisNet.DataMapper.Configuration;
using System.Data;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    public class ReportMarrowLogDAO : BaseIBatisDao
    {
        public ReportMarrowLogDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 获取报告骨髓组合  
        /// </summary>
        public ReportMarrowLog SearchSingleReportMarrowLog(long Id, long ReportBarcodeId = -1, string TimeLimit = "Cache")
        {
            // Callers that pass only an id send ReportBarcodeId -1 and TimeLimit "Cache" to the
            // statement; what those values select is decided by the SQL.
            IDictionary parameters   = new Hashtable();
            parameters.Add("ReportBarcodeId", ReportBarcodeId);
            parameters.Add("TimeLimit", TimeLimit);
            parameters.Add("Id", Id);
            ReportMarrowLog _ReportMarrowLog = SqlMapper.QueryForObject<ReportMarrowLog>("ReportMarrowLog.SearchSingleReportMarrowLog", parameters);
            return _ReportMarrowLog;
        }


		/// <summary>
        /// 根据条件搜索报告骨髓组合主键
        /// </summary>
        public IList<PageKey> SearchReportMarrowLogByWhere(ReportMarrowLog _ReportMarrowLog)
        {
            // Returns PageKey records only; full ReportMarrowLog rows come from the methods below
            // that take a list of ids.
            IList<PageKey>	_Ids = SqlMapper.QueryForList<PageKey>("ReportMarrowLog.SearchReportMarrowLogByWhere", _ReportMarrowLog);
            return _Ids;
        }

        /// <summary>
        /// 根据报告骨髓组合主键搜索报告骨髓组合内容
        /// </summary>
        public IList<ReportMarrowLog> SearchReportMarrowLogByContent(IList<long> Ids)
        {
            IList<ReportMarrowLog>	_ReportMarrowLogs = SqlMapper.QueryForList<ReportMarrowLog>("ReportMarrowLog.SearchReportMarrowLogByContent", Ids);
            return _ReportMarrowLogs;
        }

        /// <summary>
        /// 修改报告骨髓组合内容
        /// </summary>
        public int UpdateReportMarrowLog(ReportMarrowLog _ReportMarrowLog)
        {
            // UpdateMarrow runs this same statement inside its transaction and requires it to
            // affect exactly one row.
            int	row	=	SqlMapper.Update("ReportMarrowLog.UpdateReportMarrowLog", _ReportMarrowLog);
            return	row;
        }

        /// <summary>
        /// 插入报告骨髓组合内容
        /// </summary>
        public void InsertReportMarrowLog(ReportMarrowLog _ReportMarrowLog)
        {
            // AddMarrow runs this same insert inside its session and then counts by
            // _ReportMarrowLog.Id to confirm a single row.
            SqlMapper.Insert("ReportMarrowLog.InsertReportMarrowLog", _ReportMarrowLog);
        }

        /// <summary>
        /// 输出报告骨髓组合数量
        /// </summary>
        public int SearchReportMarrowLogCount(IList<long> Ids)
        {
            int total = SqlMapper.QueryForObject<int>("ReportMarrowLog.SearchReportMarrowLogCount",Ids);
            return	total;
        }

		/// <summary>
        /// 根据主键批量搜索报告骨髓组合
        /// </summary>
        public IList<ReportMarrowLog> SearchReportMarrowLogById(IList<long> Ids)
        {
            IList<ReportMarrowLog>	_ReportMarrowLogs = SqlMapper.QueryForList<ReportMarrowLog>("ReportMarrowLog.SearchReportMarrowLogById", Ids);
            return _ReportMarrowLogs;
        }

        /// <summary>
        /// 检测报告骨髓组合是否存在   
        /// </summary>
        public int CheckReportMarrowLogExists(long Id, long ReportBarcodeId, IList<Int32> GroupId)
        {
            // The count comes straight from the statement; the GroupId list is passed whole for
            // the SQL to use.
            IDictionary parameters		= new Hashtable();
            parameters.Add("Id",Id); 
            parameters.Add("ReportBarcodeId",ReportBarcodeId);
            parameters.Add("GroupId",GroupId);
            int total = SqlMapper.QueryForObject<int>("ReportMarrowLog.CheckReportMarrowLogExists", parameters);
            return total;
        }

        /// <summary>
        /// 获取报告骨髓组合   
        /// </summary>
        public IList<ReportMarrowLog> GetReportMarrowLogInfo(long Id, long ReportBarcodeId, IList<Int32> GroupId, string TimeLimit)
        {
            IDictionary parameters		= new Hashtable();
            parameters.Add("Id",Id);
            parameters.Add("ReportBarcodeId",ReportBarcodeId);
            parameters.Add("GroupId",GroupId);
            parameters.Add("TimeLimit",TimeLimit);
            IList<ReportMarrowLog> _ReportMarrowLogs = SqlMapper.QueryForList<ReportMarrowLog>("ReportMarrowLog.GetReportMarrowLogInfo", parameters);
            return _ReportMarrowLogs;
        }

        /// <summary>
        /// 修改细胞学报告
        /// </summary>
        public Int16 UpdateMarrow(long TemplateId, ReportMarrowLog _ReportMarrowLog)
        {
            // Every statement below goes through this one mapper, so all of them share the
            // transaction begun on it.
            ISqlMapper mapper = SqlMapper;
            ISqlMapSession session;
            // With no local session, BeginTransaction(true) also opens a connection; otherwise the
            // existing one is reused by passing false.
            if (mapper.LocalSession == null)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }

            // 1 means every step so far has passed. Any other value is the final result and makes
            // each later block skip: -2 barcode check failed, -3 the log update did not touch
            // exactly one row, -1 an exception was thrown.
            Int16 returnValue = 1;
            Int32 row;

            try
            {
                if (returnValue.Equals(1))
                {
                    row = 0;

                    // The check counts ReportBarcode rows with Id equal to TemplateId and status
                    // in the list {0}. Any count other than 1, whether 0 or more, fails with -2.
                    IList<short> Status = new List<short>();
                    Status.Add((short)0);

                    IDictionary parameters = new Hashtable();
                    parameters.Add("Id", TemplateId);
                    parameters.Add("Status", Status);

                    row += mapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", parameters);

                    if (!row.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        returnValue = -2;
                    }
                }

                // A null _ReportMarrowLog skips the update, so the call commits after only the
                // barcode check and still returns 1.
                if (returnValue.Equals(1) && _ReportMarrowLog != null)
                {
                    row = 0;
                   row += mapper.Update("ReportMarrowLog.UpdateReportMarrowLog", _ReportMarrowLog);

                    if (!row.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        returnValue = -3;
                    }
                }

                // Commit happens only here, because each failure branch above has already rolled
                // back. Passing false leaves the connection for Complete in finally.
                if (returnValue.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one caused by a null argument, rolls back and yields
                // -1.
                session.RollBackTransaction(false);
                returnValue = -1;
            }
            finally
            {
                // Runs on every path, so the session is completed after a commit, a failed check
                // or an exception alike.
                session.Complete();
            }

            return returnValue;
        }

        /// <summary>
        /// 新增细胞学报告
        /// </summary>
        public Int16 AddMarrow(long TemplateId, ReportBarcode _ReportBarcode, ReportMarrowLog _ReportMarrowLog, ReportMarrow _ReportMarrow, IList<ReportMarItemLog> listReportMarItemLog, IList<ReportMarItem> listReportMarItem)
        {
            // Opens its session the same way as UpdateMarrow. The writes below either commit
            // together or are rolled back together.
            ISqlMapper mapper = SqlMapper;
            ISqlMapSession session;
            if (mapper.LocalSession == null)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }

            // Result codes in step order: -2 barcode check, -7 ReportBarcode update, -3
            // ReportMarrow insert, -4 ReportMarrowLog insert, -5 item-log inserts, -6 item
            // inserts, -1 exception; 1 means committed.
            Int16 returnValue = 1;
            Int32 row;
            IList<Int64> Ids;
            IDictionary parameters;

            try
            {
                if (returnValue.Equals(1))
                {
                    row = 0;

                    IList<short> Status = new List<short>();
                    Status.Add((short)0);

                    parameters = new Hashtable();
                    parameters.Add("Id", TemplateId);
                    parameters.Add("Status", Status);

                    row += mapper.QueryForObject<int>("ReportBarcode.SearchReportBarcodeCountWhere", parameters);

                    if (!row.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        returnValue = -2;
                    }
                }
                
                if (returnValue.Equals(1))
                {
                    row = 0;
                   // After the status check, the barcode row is updated from _ReportBarcode and
                   // must affect exactly one row.
                   row += mapper.Update("ReportBarcode.UpdateReportBarcode", _ReportBarcode);

                    if (!row.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        returnValue = -7;
                    }
                }

                // A null _ReportMarrow or _ReportMarrowLog skips its insert without failing the
                // call.
                if (returnValue.Equals(1) && _ReportMarrow != null)
                {
                    row = 0;

                    // Insert's return value is not used, so each insert is checked by counting
                    // rows for the Id the object holds after the insert.
                    mapper.Insert("ReportMarrow.InsertReportMarrow", _ReportMarrow);
                    Ids = new List<Int64>();
                    Ids.Add(_ReportMarrow.Id);
                    row += mapper.QueryForObject<int>("ReportMarrow.SearchReportMarrowCount", Ids);

                    if (!row.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        returnValue = -3;
                    }
                }

                if (returnValue.Equals(1) && _ReportMarrowLog != null)
                {
                    row = 0;

                    mapper.Insert("ReportMarrowLog.InsertReportMarrowLog", _ReportMarrowLog);
                    Ids = new List<Int64>();
                    Ids.Add(_ReportMarrowLog.Id);
                    row += mapper.QueryForObject<int>("ReportMarrowLog.SearchReportMarrowLogCount", Ids);

                    if (!row.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        returnValue = -4;
                    }
                }

                // Reading Count throws when either list is null, which lands in the catch and
                // returns -1. An empty list just skips its step.
                if (returnValue.Equals(1) && !listReportMarItemLog.Count.Equals(0))
                {
                    row = 0;

                    foreach (ReportMarItemLog _ReportMarItemLog in listReportMarItemLog)
                        mapper.Insert("ReportMarItemLog.InsertReportMarItemLog", _ReportMarItemLog);

                    // Worked case: three item logs inserted with ids 5, 6 and 7 give Ids {5,6,7},
                    // and the count must come back as 3. A result of 2 rolls back every earlier
                    // write and returns -5.
                    Ids = listReportMarItemLog.Select(key => key.Id).ToList();
                    row = mapper.QueryForObject<int>("ReportMarItemLog.SearchReportMarItemLogCount", Ids);

                    if (!row.Equals(listReportMarItemLog.Count))
                    {
                        session.RollBackTransaction(false);
                        returnValue = -5;
                    }
                }

                // Item rows are inserted last, after their logs, with the same insert-then-count
                // check against the list size.
                if (returnValue.Equals(1) && !listReportMarItem.Count.Equals(0))
                {
                    row = 0;

                    foreach (ReportMarItem _ReportMarItem in listReportMarItem)
                        mapper.Insert("ReportMarItem.InsertReportMarItem", _ReportMarItem);

                    Ids = listReportMarItem.Select(key => key.Id).ToList();
                    row = mapper.QueryForObject<int>("ReportMarItem.SearchReportMarItemCount", Ids);

                    if (!row.Equals(listReportMarItem.Count))
                    {
                        session.RollBackTransaction(false);
                        returnValue = -6;
                    }
                }

                if (returnValue.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                // Any step that throws lands here, so a partial set of inserts is rolled back and
                // -1 is returned.
                session.RollBackTransaction(false);
                returnValue = -1;
            }
            finally
            {
                session.Complete();
            }

            return returnValue;
        }
    }
}
