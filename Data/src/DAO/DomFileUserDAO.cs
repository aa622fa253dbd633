/*
 * Reads, writes and deletes DomFileUser records through iBATIS.NET mapped statements named under
 * DomFileUser, using the mapper that BaseIBatisDao builds from SqlMap.config. Each method issues a
 * single mapper call and returns its result as is, so the methods keep no shared state. Filter
 * queries pass their arguments in a Hashtable keyed by name. GetFileInfoByUserId returns rows of
 * its own result type rather than DomFileUser.
 */
using System; 
using System.Collections.Generic; 
using System.Collections; 

using IBatisNet.DataMapper; 
using Data.Common; 
using Data.Model; 

namespace Data.DAO
{ 
    public class DomFileUserDAO: BaseIBatisDao 
    { 
        /// <summary>
        /// SqlMap.config is given to BaseIBatisDao, which supplies the SqlMapper every method here
        /// calls.
        /// </summary>
        public DomFileUserDAO() : base("SqlMap.config")  
        { } 


        #region 单个查询 
        /// <summary>  
        /// by _id获取对象  
        /// </summary>  
        public  DomFileUser SearchSingleDomFileUser(long Id)  
        {  
			var _ret = SqlMapper.QueryForObject<DomFileUser>("DomFileUser.SearchSingleDomFileUser", Id);
			return _ret;
        }  
        #endregion 

        #region 多个查询  
        /// <summary>  
        /// 多个查询当前页PK  
        /// </summary>  
        public IList<PageKey> SearchDomFileUserByWhere(DomFileUser _DomFileUser) 
        {   
			// Returns PageKey rows for the filters set on the object, not full DomFileUser
			// objects.
			var _ret = SqlMapper.QueryForList<PageKey>("DomFileUser.SearchDomFileUserByWhere", _DomFileUser);
            return _ret;
        }  

        /// <summary>  
        /// 多个查询当前页  
        /// </summary>  
        public  IList<DomFileUser> SearchDomFileUserByContent(IList<long> Ids)  
        {  
			var _ret = SqlMapper.QueryForList<DomFileUser>("DomFileUser.SearchDomFileUserByContent", Ids);
			return _ret;
        }  
        #endregion  

        #region 编辑
        /// <summary> 
        /// 更新记录
        /// </summary> 
        public  int UpdateDomFileUser(DomFileUser _DomFileUser) 
        { 
            // Returns the affected row count the mapper reports.
            return  SqlMapper.Update("DomFileUser.UpdateDomFileUser", _DomFileUser); 
        }
        #endregion

        #region 新增 
        /// <summary> 
        /// 插入记录 
        /// </summary> 
        public void InsertDomFileUser(DomFileUser _DomFileUser) 
        {  
            SqlMapper.Insert("DomFileUser.InsertDomFileUser", _DomFileUser);
        } 
        #endregion

        #region 计数器 
        /// <summary> 
        /// 计数器 
        /// </summary> 
        public  int SearchDomFileUserCount(IList<long> Ids)  
        { 
			var _ret = SqlMapper.QueryForObject<int>("DomFileUser.SearchDomFileUserCount", Ids);
 			return _ret;  
        } 
        #endregion  

        /// <summary> 
        /// by _ids获取对象 
        /// </summary> 
        public  IList<DomFileUser> SearchDomFileUserById(IList<long> Ids) 
        { 
			var _ret = SqlMapper.QueryForList<DomFileUser>("DomFileUser.SearchDomFileUserById", Ids);
			return _ret;
        } 

        /// <summary>
        /// Six filters go in by name; Status and Type are passed as whole lists and the rest as
        /// single long values.
        /// </summary>
        public Int32 CheckDomFileUserExists(long Id,IList<Int16> Status,long FileCode,long UserId,IList<Int16> Type,long RelId) 
        { 
            IDictionary _Args = new Hashtable();
             _Args.Add("Id", Id);
			_Args.Add("Status", Status);
			_Args.Add("FileCode", FileCode);
			_Args.Add("UserId", UserId);
			_Args.Add("Type", Type);
			_Args.Add("RelId", RelId);
			return SqlMapper.QueryForObject<int>("DomFileUser.CheckDomFileUserExists", _Args);
        }

        /// <summary>
        /// Uses the same filters as CheckDomFileUserExists but returns the matching rows instead of
        /// one int.
        /// </summary>
        public IList<DomFileUser> GetDomFileUserInfo(long Id,IList<Int16> Status,long FileCode,long UserId,IList<Int16> Type,long RelId) 
        { 
            IDictionary _Args = new Hashtable();
             _Args.Add("Id", Id);
			_Args.Add("Status", Status);
			_Args.Add("FileCode", FileCode);
			_Args.Add("UserId", UserId);
			_Args.Add("Type", Type);
			_Args.Add("RelId", RelId);
			var _ret = SqlMapper.QueryForList<DomFileUser>("DomFileUser.GetDomFileUserInfo", _Args);
			return _ret;
        }

        /// <summary>
        /// Uses the mapper's Delete for the whole Id list and returns the row count it reports.
        /// </summary>
        public Int32 DelFileUserById(IList<long> Ids) 
        { 
            return SqlMapper.Delete("DomFileUser.DelFileUserById", Ids); 
        }
        
        /// <summary>
        /// BeginTime and EndTime are passed as strings without parsing, so their format is whatever
        /// the mapped statement expects.
        /// </summary>
        public IList<GetFileInfoByUserId> GetFileInfoByUserId(long UserId,IList<Int16> Type,string BeginTime,string EndTime) 
        { 
            IDictionary _Args = new Hashtable();
            _Args.Add("UserId", UserId);
			_Args.Add("Type", Type);
		    _Args.Add("BeginTime", BeginTime);
			_Args.Add("EndTime", EndTime);
			var _ret = SqlMapper.QueryForList<GetFileInfoByUserId>("DomFileUser.GetFileInfoByUserId", _Args);
			return _ret;
        }
	} 

    
}
