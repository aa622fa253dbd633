/*
 * Reads and writes DomFolderUser records through iBATIS.NET mapped statements named under
 * DomFolderUser, using the mapper that BaseIBatisDao builds from SqlMap.config. Most methods make
 * one mapper call and return its result unchanged. Filter queries pass a Hashtable keyed by
 * parameter name. UpdateDomFolderUserList issues a run of updates and then inserts without
 * beginning a transaction of its own.
 */
using System; 
using System.Collections.Generic; 
using System.Collections; 

using IBatisNet.DataMapper; 
using Data.Common; 
using Data.Model; 

namespace Data.DAO
{ 
    public class DomFolderUserDAO: BaseIBatisDao 
    { 
        /// <summary>
        /// SqlMap.config is passed to BaseIBatisDao, which supplies the SqlMapper every method
        /// calls.
        /// </summary>
        public DomFolderUserDAO() : base("SqlMap.config")  
        { } 


        #region 单个查询 
        /// <summary>  
        /// by _id获取对象  
        /// </summary>  
        public  DomFolderUser SearchSingleDomFolderUser(long Id)  
        {  
			var _ret = SqlMapper.QueryForObject<DomFolderUser>("DomFolderUser.SearchSingleDomFolderUser", Id);
			return _ret;
        }  
        #endregion 

        #region 多个查询  
        /// <summary>  
        /// 多个查询当前页PK  
        /// </summary>  
        public IList<PageKey> SearchDomFolderUserByWhere(DomFolderUser _DomFolderUser) 
        {   
			// Returns PageKey rows for the filters set on the object, not full DomFolderUser
			// objects.
			var _ret = SqlMapper.QueryForList<PageKey>("DomFolderUser.SearchDomFolderUserByWhere", _DomFolderUser);
            return _ret;
        }  

        /// <summary>  
        /// 多个查询当前页  
        /// </summary>  
        public  IList<DomFolderUser> SearchDomFolderUserByContent(IList<long> Ids)  
        {  
			var _ret = SqlMapper.QueryForList<DomFolderUser>("DomFolderUser.SearchDomFolderUserByContent", Ids);
			return _ret;
        }  
        #endregion  

        #region 编辑
        /// <summary> 
        /// 更新记录
        /// </summary> 
        public  int UpdateDomFolderUser(DomFolderUser _DomFolderUser) 
        { 
            return  SqlMapper.Update("DomFolderUser.UpdateDomFolderUser", _DomFolderUser); 
        }
        #endregion

        #region 新增 
        /// <summary> 
        /// 插入记录 
        /// </summary> 
        public void InsertDomFolderUser(DomFolderUser _DomFolderUser) 
        {  
            SqlMapper.Insert("DomFolderUser.InsertDomFolderUser", _DomFolderUser);
        } 
        #endregion

        #region 计数器 
        /// <summary> 
        /// 计数器 
        /// </summary> 
        public  int SearchDomFolderUserCount(IList<long> Ids)  
        { 
			var _ret = SqlMapper.QueryForObject<int>("DomFolderUser.SearchDomFolderUserCount", Ids);
 			return _ret;  
        } 
        #endregion  

        /// <summary> 
        /// by _ids获取对象 
        /// </summary> 
        public  IList<DomFolderUser> SearchDomFolderUserById(IList<long> Ids) 
        { 
			var _ret = SqlMapper.QueryForList<DomFolderUser>("DomFolderUser.SearchDomFolderUserById", Ids);
			return _ret;
        } 

        /// <summary>
        /// Id and UserId are single long values, while Status and FolderId are passed as whole
        /// lists under their own names.
        /// </summary>
        public Int32 CheckDomFolderUserExists(long Id,IList<Int16> Status,IList<int> FolderId,long UserId) 
        { 
            IDictionary _Args = new Hashtable();
             _Args.Add("Id", Id);
			_Args.Add("Status", Status);
			_Args.Add("FolderId", FolderId);
			_Args.Add("UserId", UserId);
			return SqlMapper.QueryForObject<int>("DomFolderUser.CheckDomFolderUserExists", _Args);
        }

        /// <summary>
        /// Takes the same filters as CheckDomFolderUserExists but returns the matching rows rather
        /// than one int.
        /// </summary>
        public IList<DomFolderUser> GetDomFolderUserInfo(long Id,IList<Int16> Status,IList<int> FolderId,long UserId) 
        { 
            IDictionary _Args = new Hashtable();
             _Args.Add("Id", Id);
			_Args.Add("Status", Status);
			_Args.Add("FolderId", FolderId);
			_Args.Add("UserId", UserId);
			var _ret = SqlMapper.QueryForList<DomFolderUser>("DomFolderUser.GetDomFolderUserInfo", _Args);
			return _ret;
        }
        
        /// <summary>
        /// Takes a single int FolderId and maps the rows to ComparerM.
        /// </summary>
        public IList<ComparerM> BasDomFolderUserByFolderId(int FolderId) 
        { 
			var _ret = SqlMapper.QueryForList<ComparerM>("DomFolderUser.BasDomFolderUserByFolderId", FolderId); 
			return _ret;
        }
	   
	   /// <summary>
	   /// Runs every update before any insert, each as a separate mapper call with no transaction
	   /// begun here. The mapper's row counts are ignored, and an exception stops the remaining
	   /// calls and propagates to the caller.
	   /// </summary>
	   public Int32 UpdateDomFolderUserList(IList<DomFolderUser> _Insert,IList<DomFolderUser> _Update) 
       {
           foreach(var _k in _Update){ 
                SqlMapper.Update("DomFolderUser.UpdateDomFolderUser", _k); 
           } 
           foreach(var _k in _Insert){ 
              SqlMapper.Insert("DomFolderUser.InsertDomFolderUser",_k); 
           }  
           // The method returns 1 whenever it finishes, even when both lists are empty.
           return 1;
       }

       /// <summary>
       /// Returns the statement's result as long user Ids for one int FolderId.
       /// </summary>
       public IList<Int64> GetUserIdByFolderId(int FolderId) 
       { 
            var _ret = SqlMapper.QueryForList<long>("DomFolderUser.GetUserIdByFolderId", FolderId);
			return _ret;
       }
	} 

    
}
