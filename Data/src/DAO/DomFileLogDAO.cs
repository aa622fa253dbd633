/*
 * Reads and writes DomFileLog records through iBATIS.NET mapped statements named under DomFileLog,
 * using the SqlMapper that BaseIBatisDao builds from SqlMap.config. Most methods make one mapper
 * call and return its result unchanged. The filter queries pack their arguments into a Hashtable
 * keyed by parameter name. Two methods, InsertDomFileLog(long, DomFileLog) and RevertClear, run
 * several statements in one transaction. Each of those two checks its writes with the
 * SearchDomFileLogCount statement and reports the outcome as an int status code.
 */
using System; 
using System.Collections.Generic; 
using System.Collections; 
using System.Linq; 

using IBatisNet.DataMapper; 
using Data.Common; 
using Data.Model; 

namespace Data.DAO
{ 
    public class DomFileLogDAO: BaseIBatisDao 
    { 
        /// <summary>
        /// SqlMap.config is handed to BaseIBatisDao, which supplies the SqlMapper every method here
        /// calls.
        /// </summary>
        public DomFileLogDAO() : base("SqlMap.config")  
        { } 


        #region 单个查询 
        /// <summary>  
        /// by _id获取对象  
        /// </summary>  
        public  DomFileLog SearchSingleDomFileLog(long Id)  
        {  
			var _ret = SqlMapper.QueryForObject<DomFileLog>("DomFileLog.SearchSingleDomFileLog", Id);
			return _ret;
        }  
        #endregion 

        #region 多个查询  
        /// <summary>  
        /// 多个查询当前页PK  
        /// </summary>  
        public IList<PageKey> SearchDomFileLogByWhere(DomFileLog _DomFileLog) 
        {   
			// Returns PageKey rows for the filters set on the object, not full DomFileLog objects;
			// those come from the Id-list queries.
			var _ret = SqlMapper.QueryForList<PageKey>("DomFileLog.SearchDomFileLogByWhere", _DomFileLog);
            return _ret;
        }  

        /// <summary>  
        /// 多个查询当前页  
        /// </summary>  
        public  IList<DomFileLog> SearchDomFileLogByContent(IList<long> Ids)  
        {  
			var _ret = SqlMapper.QueryForList<DomFileLog>("DomFileLog.SearchDomFileLogByContent", Ids);
			return _ret;
        }  
        #endregion  

        #region 编辑
        /// <summary> 
        /// 更新记录
        /// </summary> 
        public  int UpdateDomFileLog(DomFileLog _DomFileLog) 
        { 
            return  SqlMapper.Update("DomFileLog.UpdateDomFileLog", _DomFileLog); 
        }
        #endregion

        #region 新增 
        /// <summary> 
        /// 插入记录 
        /// </summary> 
        public void InsertDomFileLog(DomFileLog _DomFileLog) 
        {  
            SqlMapper.Insert("DomFileLog.InsertDomFileLog", _DomFileLog);
        } 
        #endregion

        #region 计数器 
        /// <summary> 
        /// 计数器 
        /// </summary> 
        public  int SearchDomFileLogCount(IList<long> Ids)  
        { 
			// The same count statement is what both transactional methods use to confirm their
			// inserts.
			var _ret = SqlMapper.QueryForObject<int>("DomFileLog.SearchDomFileLogCount", Ids);
 			return _ret;  
        } 
        #endregion  

        /// <summary> 
        /// by _ids获取对象 
        /// </summary> 
        public  IList<DomFileLog> SearchDomFileLogById(IList<long> Ids) 
        { 
			var _ret = SqlMapper.QueryForList<DomFileLog>("DomFileLog.SearchDomFileLogById", Ids);
			return _ret;
        } 

        /// <summary>
        /// All six arguments go into one Hashtable under their own names, so the mapped statement
        /// reads them as named parameters; Status, OperaDepId and Type are passed as whole lists.
        /// </summary>
        public Int32 CheckDomFileLogExists(long Id,long FileId,IList<Int16> Status,long OperaId,IList<int> OperaDepId,IList<Int16> Type) 
        { 
            IDictionary _Args = new Hashtable();
             _Args.Add("Id", Id);
			_Args.Add("FileId", FileId);
			_Args.Add("Status", Status);
			_Args.Add("OperaId", OperaId);
			_Args.Add("OperaDepId", OperaDepId);
			_Args.Add("Type", Type);
			return SqlMapper.QueryForObject<int>("DomFileLog.CheckDomFileLogExists", _Args);
        }

        /// <summary>
        /// Takes the same filters as CheckDomFileLogExists but returns the matching rows rather
        /// than a single int.
        /// </summary>
        public IList<DomFileLog> GetDomFileLogInfo(long Id,long FileId,IList<Int16> Status,long OperaId,IList<int> OperaDepId,IList<Int16> Type) 
        { 
            IDictionary _Args = new Hashtable();
             _Args.Add("Id", Id);
			_Args.Add("FileId", FileId);
			_Args.Add("Status", Status);
			_Args.Add("OperaId", OperaId);
			_Args.Add("OperaDepId", OperaDepId);
			_Args.Add("Type", Type);
			var _ret = SqlMapper.QueryForList<DomFileLog>("DomFileLog.GetDomFileLogInfo", _Args);
			return _ret;
        }

        /// <summary>
        /// Returns the affected row count; InsertDomFileLog(long, DomFileLog) runs this same
        /// statement inside its transaction.
        /// </summary>
        public Int32 UpdateDomFileLogStatusByFileId(long FileId) 
        { 
            return SqlMapper.Update("DomFileLog.UpdateDomFileLogStatusByFileId", FileId); 
        }
        
        /// <summary>
        /// Runs the status update for FileId, inserts domFileLog and confirms it in one
        /// transaction, returning 1 on commit, -3 when the confirming count is not 1, and -1 when
        /// any step throws.
        /// </summary>
        public int InsertDomFileLog(long FileId,DomFileLog domFileLog)
		{ 
			ISqlMapper localSqlMapper = this.SqlMapper; 
			// When a local session already exists the false overload is used; either way the
			// returned session is the one that commits, rolls back and completes below.
			ISqlMapSession _sqlMapSession = localSqlMapper.LocalSession == null ?localSqlMapper.BeginTransaction():localSqlMapper.BeginTransaction(false); 
			// flag starts at 1 and each later step runs only while it is still 1.
			Int16 flag = 1; var _ret =0;
			try 
			{ 
                if (flag.Equals(1))
                {
                    // The update's row count is not checked, so zero matching rows still lets the
                    // insert go ahead.
                    localSqlMapper.Update("DomFileLog.UpdateDomFileLogStatusByFileId", FileId);
                } 
                if (flag.Equals(1))
                {
                    _ret = 0;
                    localSqlMapper.Insert("DomFileLog.InsertDomFileLog",domFileLog);
                    // The count uses domFileLog.Id as it stands after the insert, so it confirms
                    // the new row only if that Id identifies it.
                    IList<Int64> Ids = new List<Int64>();Ids.Add(domFileLog.Id);
                    _ret = localSqlMapper.QueryForObject<int>("DomFileLog.SearchDomFileLogCount", Ids);
                    // Example: a count of 1 keeps flag at 1 and the transaction commits; a count
                    // of 0 rolls back and the method returns -3.
                    if (!_ret.Equals(1))
                    {
                        _sqlMapSession.RollBackTransaction(false); flag = -3;
                    } 
                }
				if (flag.Equals(1))
				{
					_sqlMapSession.CommitTransaction(false);
				} 
			} 
			catch (Exception) 
			{ 
				// Any exception thrown by the mapper calls above rolls the work back and yields
				// -1.
				_sqlMapSession.RollBackTransaction(false); 
				flag = -1;
			}
			finally
			{
				// Complete runs on every path, whether the transaction was committed or rolled
				// back.
				_sqlMapSession.Complete();
			}
			return flag;
		} 

		/// <summary>
		/// Runs UpdateDomFileLogStatusById on the Id list and inserts listDomFileLog in one
		/// transaction. It returns 1 on commit, -2 when the update count differs from Id.Count, -3
		/// when the inserted count differs from the list size, or -1 on an exception.
		/// </summary>
		public int RevertClear(IList<long> Id,IList<DomFileLog> listDomFileLog)
		{ 
			ISqlMapper localSqlMapper = this.SqlMapper; 
			ISqlMapSession _sqlMapSession = localSqlMapper.LocalSession == null ?localSqlMapper.BeginTransaction():localSqlMapper.BeginTransaction(false); 
			Int16 flag = 1; int _ret = 0;
			try 
			{ 
                // An empty Id list skips the update; a null list throws here and ends in the catch
                // with -1.
                if (flag.Equals(1) && Id.Count>0)
                {
					_ret = localSqlMapper.Update("DomFileLog.UpdateDomFileLogStatusById",Id);
					// Example: three Ids but only two updated rows gives -2, and the inserts never
					// run.
					if (!Id.Count.Equals(_ret))
					{
						_sqlMapSession.RollBackTransaction(false); flag = -2;
					} 
                }
				// With both lists empty nothing is written, and the method still commits and
				// returns 1.
				if (flag.Equals(1) && listDomFileLog.Count>0)
                {
                    _ret = 0;
                    foreach(var temp in listDomFileLog)
					{ 
						localSqlMapper.Insert("DomFileLog.InsertDomFileLog",temp); 
					} 
					// The Ids are read from the objects after all the inserts have run, then
					// counted in one query.
					IList<Int64> Ids = listDomFileLog.Select(key=>key.Id).ToList();
                    _ret = localSqlMapper.QueryForObject<int>("DomFileLog.SearchDomFileLogCount", Ids);
                    if (!_ret.Equals(listDomFileLog.Count))
                    {
                        _sqlMapSession.RollBackTransaction(false); flag = -3;
                    } 
                }
				if (flag.Equals(1))
				{
					_sqlMapSession.CommitTransaction(false);
				} 
			} 
			catch (Exception) 
			{ 
				_sqlMapSession.RollBackTransaction(false); 
				flag = -1;
			}
			finally
			{
				_sqlMapSession.Complete();
			}
			return flag;
		} 

        public Int32 UpdateDomFileLogStatusById(IList<long> Ids) 
        { 
            return SqlMapper.Update("DomFileLog.UpdateDomFileLogStatusById", Ids); 
        }

        public Int32 UpdateDomFileLogStatusByFileCode(IList<long> FileCode) 
        { 
            return SqlMapper.Update("DomFileLog.UpdateDomFileLogStatusByFileCode", FileCode); 
        }
	} 

    
}
