/*
 * Wraps named statements of the "DomRecord" iBATIS map for loading, listing, counting, updating
 * and inserting DomRecord rows. Most methods hand their argument straight to SqlMapper and return
 * what it gives back. The filtered methods pack their parameters into a Hashtable whose keys are
 * the names the mapped statements read. CancelAudit alone runs in a transaction, resetting record
 * status and then file-log rows, and commits only when each update touched exactly as many rows as
 * ids given.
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
    public class DomRecordDAO: BaseIBatisDao 
    { 
        /// <summary>
        /// Each instance gets its mapper from "SqlMap.config" through the base constructor.
        /// </summary>
        public DomRecordDAO() : base("SqlMap.config")  
        { } 


        #region 单个查询 
        /// <summary>  
        /// by _id获取对象  
        /// </summary>  
        public  DomRecord SearchSingleDomRecord(long Id)  
        {  
			var _ret = SqlMapper.QueryForObject<DomRecord>("DomRecord.SearchSingleDomRecord", Id);
			return _ret;
        }  
        #endregion 

        #region 多个查询  
        /// <summary>  
        /// 多个查询当前页PK  
        /// </summary>  
        public IList<PageKey> SearchDomRecordByWhere(DomRecord _DomRecord) 
        {   
			var _ret = SqlMapper.QueryForList<PageKey>("DomRecord.SearchDomRecordByWhere", _DomRecord);
            return _ret;
        }  

        /// <summary>  
        /// 多个查询当前页  
        /// </summary>  
        public  IList<DomRecord> SearchDomRecordByContent(IList<long> Ids)  
        {  
			var _ret = SqlMapper.QueryForList<DomRecord>("DomRecord.SearchDomRecordByContent", Ids);
			return _ret;
        }  
        #endregion  

        #region 编辑
        /// <summary> 
        /// 更新记录
        /// </summary> 
        public  int UpdateDomRecord(DomRecord _DomRecord) 
        { 
            // Returns the affected row count reported by the mapper, so 0 means no row matched.
            return  SqlMapper.Update("DomRecord.UpdateDomRecord", _DomRecord); 
        }
        #endregion

        #region 新增 
        /// <summary> 
        /// 插入记录 
        /// </summary> 
        public void InsertDomRecord(DomRecord _DomRecord) 
        {  
            SqlMapper.Insert("DomRecord.InsertDomRecord", _DomRecord);
        } 
        #endregion

        #region 计数器 
        /// <summary> 
        /// 计数器 
        /// </summary> 
        public  int SearchDomRecordCount(IList<long> Ids)  
        { 
			var _ret = SqlMapper.QueryForObject<int>("DomRecord.SearchDomRecordCount", Ids);
 			return _ret;  
        } 
        #endregion  

        /// <summary> 
        /// by _ids获取对象 
        /// </summary> 
        public  IList<DomRecord> SearchDomRecordById(IList<long> Ids) 
        { 
			var _ret = SqlMapper.QueryForList<DomRecord>("DomRecord.SearchDomRecordById", Ids);
			return _ret;
        } 

        public Int32 CheckDomRecordExists(long Id,long AuditId,IList<Int16> Status,long CreateId,IList<int> DepId,long FileCode,IList<int> FolderId,IList<Int16> Type,string Name= "") 
        { 
            // The keys below must match the parameter names used inside the mapped statement, so
            // renaming one breaks the query silently rather than at compile time.
            IDictionary _Args = new Hashtable();
             _Args.Add("Id", Id);
			_Args.Add("AuditId", AuditId);
			_Args.Add("Status", Status);
			_Args.Add("CreateId", CreateId);
			_Args.Add("DepId", DepId);
			_Args.Add("FileCode", FileCode);
			_Args.Add("FolderId", FolderId);
			_Args.Add("Type", Type);
			_Args.Add("Name", Name);
			return SqlMapper.QueryForObject<int>("DomRecord.CheckDomRecordExists", _Args);
        }

        /// <summary>
        /// BeginTime, EndTime and Ids default to null and Name to an empty string, so the mapped
        /// statement receives these keys even when the caller gives no value.
        /// </summary>
        public IList<DomRecordInfo> GetDomRecordInfo(long Id,long AuditId,IList<Int16> Status,long CreateId,IList<int> DepId,long FileCode,IList<int> FolderId,IList<Int16> Type,string BeginTime=null,string EndTime= null,IList<long> Ids=null,string Name="") 
        { 
            IDictionary _Args = new Hashtable();
             _Args.Add("Id", Id);
			_Args.Add("AuditId", AuditId);
			_Args.Add("Status", Status);
			_Args.Add("CreateId", CreateId);
			_Args.Add("DepId", DepId);
			_Args.Add("FileCode", FileCode);
			_Args.Add("FolderId", FolderId);
			_Args.Add("Type", Type);
			_Args.Add("BeginTime", BeginTime);
			_Args.Add("EndTime", EndTime);
			_Args.Add("Ids", Ids); 
			_Args.Add("Name", Name);
			var _ret = SqlMapper.QueryForList<DomRecordInfo>("DomRecord.GetDomRecordInfo", _Args);
			return _ret;
        }

        /// <summary>
        /// UpdateStatus is the single new value, while Status is passed as a list; how each is
        /// applied is decided by the mapped statement.
        /// </summary>
        public Int32 UpdateStatusById(IList<long> Id,Int16 UpdateStatus,IList<Int16> Status,string Note = "") 
        { 
            IDictionary _Args = new Hashtable();
            _Args.Add("Id", Id);
			_Args.Add("UpdateStatus", UpdateStatus);
			_Args.Add("Status", Status);
			_Args.Add("Note", Note);
            return SqlMapper.Update("DomRecord.UpdateStatusById", _Args); 
        }
       
        public int CancelAudit(IList<long> listId, IList<long> listFileCode,string Note = "") 
        { 
            ISqlMapper localSqlMapper = this.SqlMapper; 
			// When the mapper already holds a local session, the overload taking false is used;
			// otherwise the parameterless BeginTransaction starts one.
			ISqlMapSession _sqlMapSession = localSqlMapper.LocalSession == null ?localSqlMapper.BeginTransaction():localSqlMapper.BeginTransaction(false); 
			// flag is the result code: 1 for success, -2 when the record update count is off, -3
			// when the file-log count is off, -1 on an exception.
			Int16 flag = 1; var _ret =0;
			try 
			{ 
                if (flag.Equals(1) && listId.Count>0)
                {
					IList<Int16> Status = new List<Int16>();Status.Add(1);
                    IDictionary _Args = new Hashtable();
                     _Args.Add("Id", listId);
        			// Reuses the UpdateStatusById statement with new status 0 and the status list
        			// {1}; for example three ids with only two rows updated rolls back and returns
        			// -2.
        			_Args.Add("UpdateStatus", 0);
        			_Args.Add("Status", Status);
        			_Args.Add("Note", Note);
                    _ret = localSqlMapper.Update("DomRecord.UpdateStatusById",_Args);
					if (!_ret.Equals(listId.Count))
					{
						_sqlMapSession.RollBackTransaction(false); flag = -2;
					} 
                }
				// Skipped once an earlier step has failed, since flag is no longer 1; an empty
				// list skips its step, so two empty lists commit nothing and still return 1.
				if (flag.Equals(1) && listFileCode.Count>0)
                {
                    _ret = localSqlMapper.Update("DomFileLog.UpdateDomFileLogStatusByFileCode", listFileCode); 
                    if (!_ret.Equals(listFileCode.Count))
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
				// Any exception rolls back, is swallowed, and is reported only as -1.
				_sqlMapSession.RollBackTransaction(false); 
				flag = -1;
			}
			finally
			{
				// Runs on every path, including after a rollback.
				_sqlMapSession.Complete();
			}
			return flag;
		} 
	} 

    
}
