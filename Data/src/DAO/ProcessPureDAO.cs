/*
 * Handles pure culture records, and its main job is saving one strain entry as a single
 * transaction. In that save, an old log's status is reset, then new log rows, culture rows and
 * optional images are inserted, with each batch checked by a count query before commit. The simple
 * methods pass an id, an id list, an entity or a Hashtable to a named mapper statement and return
 * the result unchanged. The transactional UpdateProcessPure returns 1 when it commits, and a
 * negative value that names the step that failed otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.Model;
using IBatisNet.Common;
using IBatisNet.DataMapper;
using Data.Common;
using System.Data;
using System.Collections;

namespace Data.DAO
{
	#region ProcessPureDAO
	/// <summary>
	/// Every statement here runs through the SqlMapper property inherited from BaseIBatisDao.
	/// </summary>
	public class ProcessPureDAO : BaseIBatisDao
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public ProcessPureDAO() :
			base("SqlMap.config")
		{
		}

		/// <summary>
		/// Gets a ProcessPure object by Id
		/// </summary>
		public  ProcessPure SearchSingleProcessPure(Int64  Id)
		{
			ProcessPure _ProcessPure;
			_ProcessPure = SqlMapper.QueryForObject<ProcessPure>("ProcessPure.SearchSingleProcessPure", Id);
			return _ProcessPure;
		}

		/// <summary>
		/// Gets a list of ProcessPure objects matching the search criteria.
		/// </summary>
		/// <param name="_ProcessPure">条件搜索，参考 ProcessPure</param>
		public  IList<PageKey> SearchProcessPureByWhere(ProcessPure _ProcessPure)
		{
			IList<PageKey> objList;
			// Results are mapped to PageKey, not to ProcessPure.
			objList = SqlMapper.QueryForList<PageKey>("ProcessPure.SearchProcessPureByWhere",_ProcessPure);
			return objList;
		}

		/// <summary>
		/// Gets a list of ProcessPure objects with the given Ids.
		/// </summary>
		public  IList<ProcessPure> SearchProcessPureByContent(IList<Int64> Ids)
		{
			IList<ProcessPure> objList;
			objList = SqlMapper.QueryForList<ProcessPure>("ProcessPure.SearchProcessPureByContent",Ids);
			return objList;
		}
		
		/// <summary>
		/// Updates a ProcessPure.
		/// </summary>
		public  int UpdateProcessPure(ProcessPure _ProcessPure)
		{
			// Returns the affected-row count from the mapper's Update.
			int result = SqlMapper.Update("ProcessPure.UpdateProcessPure", _ProcessPure);
			return result;
		}

        public void InsertProcessPure(ProcessPure _ProcessPure)
        {
            SqlMapper.Insert("ProcessPure.InsertProcessPure", _ProcessPure);
        }

        public int SearchProcessPureCount(IList<Int64> Ids)
        {
            // Returns the single int the count statement yields for the id list. The transactional
            // save compares this value against the number of rows it just inserted.
            return SqlMapper.QueryForObject<int>("ProcessPure.SearchProcessPureCount", Ids);
        }

        public IList<ProcessPure> SearchProcessPureById(IList<Int64> Ids) {
            IList<ProcessPure> objList;
            objList = SqlMapper.QueryForList<ProcessPure>("ProcessPure.SearchProcessPureById", Ids);
            return objList;
        }

        public int CheckProcessPureExists(Int64 Id,Int64 ReportProcessId,Int64 MediumId,IList<Int16> Method,IList<Int16> Catalase,IList<Int16> Oxidase,IList<Int16> Coagulase,Int64 ColonyId)
        {

            // All eight keys go into the map on every call, including list filters that are null.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("ReportProcessId", ReportProcessId);
            param.Add("MediumId", MediumId);
            param.Add("Method", Method);
            param.Add("Catalase", Catalase);
            param.Add("Oxidase", Oxidase);
            param.Add("Coagulase", Coagulase);
            param.Add("ColonyId", ColonyId);
            return SqlMapper.QueryForObject<int>("ProcessPure.CheckProcessPureExists", param);
        }
        public IList<ProcessPure> GetProcessPureInfo(Int64 Id,Int64 ReportProcessId,Int64 MediumId,IList<Int16> Method,IList<Int16> Catalase,IList<Int16> Oxidase,IList<Int16> Coagulase,Int64 ColonyId)
        {
            // Builds the same eight-key map as CheckProcessPureExists, but returns the matching
            // rows instead of a single int.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("ReportProcessId", ReportProcessId);
            param.Add("MediumId", MediumId);
            param.Add("Method", Method);
            param.Add("Catalase", Catalase);
            param.Add("Oxidase", Oxidase);
            param.Add("Coagulase", Coagulase);
            param.Add("ColonyId", ColonyId);
            return SqlMapper.QueryForList<ProcessPure>("ProcessPure.GetProcessPureInfo", param);
        }

        public IList<GetProcessPureAllInfo> GetProcessPureAllInfo(string TimeLimit,long ReportProcessId) {
            IDictionary param = new Hashtable();
            param.Add("TimeLimit", TimeLimit);
            param.Add("ReportProcessId", ReportProcessId);
            return SqlMapper.QueryForList<GetProcessPureAllInfo>("ProcessPure.GetProcessPureAllInfo", param);
        }

        /// <summary>
        /// 事物层，保存一个菌株数据录入
        /// </summary>
        public int UpdateProcessPure(long OldId, IList<ProcessPure> listProcessPure, IList<ProcessPureLog> listProcessPureLog,IList<ProcessPureImg> processPureImgs = null) {
            //开启事务 
            ISqlMapper mapper = this.SqlMapper;
            ISqlMapSession trans;
            // With no local session on the mapper, the transaction is begun with true so it opens
            // its own connection. Otherwise it is begun with false on the session that already
            // exists.
            bool localTransaction = (mapper.LocalSession == null);

            if (localTransaction)
            {
                trans = mapper.BeginTransaction(true);
            }
            else
            {
                trans = mapper.BeginTransaction(false);
            }
            // result starts at 1 and only changes to a negative code on failure. Each later step
            // checks it first, so after any rollback the remaining steps and the commit are
            // skipped. Example: if the log count check fails, result becomes -3, the culture and
            // image inserts never run, and -3 is returned, widened to int.
            Int16 result = 1;
            int transResult = 0;
            try
            {
                //将旧记录的Status 更新为0
                if (result.Equals((Int16)1) && !OldId.Equals(-1L) && !OldId.Equals(0L))
                {
                    transResult = 0;
                    // An OldId of -1 or 0 skips this reset. For any other id the update must touch
                    // exactly one row; zero or several rows rolls back and sets -2.
                    transResult = mapper.Update("ProcessPureLog.UpdateProcessPureLogStatus0", OldId);
                    if (!transResult.Equals(1))
                    {
                        trans.RollBackTransaction(false);
                        result = -2;
                    }
                }
                //插入纯培养记录Log表
                if (result.Equals((Int16)1) && !listProcessPureLog.Count.Equals(0))
                {
                    transResult = 0;
                    foreach (ProcessPureLog obj in listProcessPureLog) {
                        // Each log row is inserted with its own call.
                        mapper.Insert("ProcessPureLog.InsertProcessPureLog", obj);
                    }
                    // The Ids are read from the objects after the inserts. The count returned for
                    // those Ids must equal the list size, or the transaction rolls back with -3.
                    var ids = listProcessPureLog.Select(key => key.Id).ToList();
                    transResult = mapper.QueryForObject<int>("ProcessPureLog.SearchProcessPureLogCount", ids);
                    if (!transResult.Equals(listProcessPureLog.Count))
                    {
                        trans.RollBackTransaction(false);
                        result = -3;
                    }
                }

                //插入纯培养信息表
                if (result.Equals((Int16)1) && !listProcessPure.Count.Equals(0))
                {
                    transResult = 0;
                    foreach (ProcessPure obj in listProcessPure)
                    {
                        mapper.Insert("ProcessPure.InsertProcessPure", obj);
                    }
                    // Culture rows follow the same insert-then-count check as the logs, failing
                    // with -4.
                    var ids = listProcessPure.Select(key => key.Id).ToList();
                    transResult = mapper.QueryForObject<int>("ProcessPure.SearchProcessPureCount", ids);
                    if (!transResult.Equals(listProcessPure.Count))
                    {
                        trans.RollBackTransaction(false);
                        result = -4;
                    }
                }

                //插入纯培养阳性菌株图片表
                if (result.Equals((Int16)1) && processPureImgs != null && processPureImgs.Count > 0)
                {
                    transResult = 0;
                    // The whole image list goes to a single Insert call rather than one call per
                    // row. Its count check fails with -5.
                    mapper.Insert("ProcessPureImg.InsertProcessPureImg", processPureImgs);
                    var ids = processPureImgs.Select(o => o.Id).ToList();
                    transResult = mapper.QueryForObject<int>("ProcessPureImg.SearchProcessPureImgCount", ids);
                    if (!transResult.Equals(processPureImgs.Count))
                    {
                        trans.RollBackTransaction(false);
                        result = -5;
                    }
                }

                // The commit needs result still at 1. Empty log or culture lists, and a null or
                // empty image list, just skip their step and still allow the commit.
                if (result.Equals((Int16)1))
                {
                    trans.CommitTransaction(false);
                }

            }
            catch (Exception)
            {
                // Any exception thrown inside the try, including one from reading Count on a null
                // list, rolls back and returns -1, however far the steps got.
                trans.RollBackTransaction(false);
                result = -1;
            }
            finally
            {
                // Complete is called on every path: after commit, after a failed check's rollback,
                // and after an exception.
                trans.Complete();
            }
            return result;
        }

        public IList<GetProcessPureAllInfo> GetProcessPureAllInfoByReportBarcodeId(string TimeLimit, long TemplateId) {
            IDictionary param = new Hashtable();
            param.Add("TimeLimit", TimeLimit);
            // The TemplateId argument is sent under the ReportBarcodeId key, which is the name the
            // statement receives.
            param.Add("ReportBarcodeId", TemplateId);
            return SqlMapper.QueryForList<GetProcessPureAllInfo>("ProcessPure.GetProcessPureAllInfoByReportBarcodeId", param);
        }
	}

	#endregion
}
