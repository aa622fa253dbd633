/*
 * Reads and writes DomFolder records through iBATIS.NET mapped statements named under DomFolder,
 * using the mapper that BaseIBatisDao sets up from SqlMap.config. Insert and update first pass the
 * folder through FilterHelper.ObjTrimString. Every other method sends its arguments straight to a
 * single mapper call. Filter queries pack their arguments into a Hashtable keyed by name, and
 * several of the filters are lists.
 */
using System; 
using System.Collections.Generic; 
using System.Collections; 

using IBatisNet.DataMapper; 
using Data.Common; 
using Data.Model; 

namespace Data.DAO
{ 
    public class DomFolderDAO: BaseIBatisDao 
    { 
        /// <summary>
        /// SqlMap.config is handed to BaseIBatisDao, which provides the SqlMapper used below.
        /// </summary>
        public DomFolderDAO() : base("SqlMap.config")  
        { } 


        #region 单个查询 
        /// <summary>  
        /// by _id获取对象  
        /// </summary>  
        public  DomFolder SearchSingleDomFolder(long Id)  
        {  
			var _ret = SqlMapper.QueryForObject<DomFolder>("DomFolder.SearchSingleDomFolder", Id);
			return _ret;
        }  
        #endregion 

        #region 多个查询  
        /// <summary>  
        /// 多个查询当前页PK  
        /// </summary>  
        public IList<PageKey> SearchDomFolderByWhere(DomFolder _DomFolder) 
        {   
			var _ret = SqlMapper.QueryForList<PageKey>("DomFolder.SearchDomFolderByWhere", _DomFolder);
            return _ret;
        }  

        /// <summary>  
        /// 多个查询当前页  
        /// </summary>  
        public  IList<DomFolder> SearchDomFolderByContent(IList<long> Ids)  
        {  
			var _ret = SqlMapper.QueryForList<DomFolder>("DomFolder.SearchDomFolderByContent", Ids);
			return _ret;
        }  
        #endregion  

        #region 编辑
        /// <summary> 
        /// 更新记录
        /// </summary> 
        public  int UpdateDomFolder(DomFolder _DomFolder) 
        {
			// The object returned by FilterHelper.ObjTrimString is the one sent to the update, not
			// the original reference.
			_DomFolder = FilterHelper.ObjTrimString(_DomFolder);
			return  SqlMapper.Update("DomFolder.UpdateDomFolder", _DomFolder); 
        }
        #endregion

        #region 新增 
        /// <summary> 
        /// 插入记录 
        /// </summary> 
        public void InsertDomFolder(DomFolder _DomFolder) 
        {  
			// Insert applies the same FilterHelper.ObjTrimString step as update before writing.
			_DomFolder = FilterHelper.ObjTrimString(_DomFolder);
            SqlMapper.Insert("DomFolder.InsertDomFolder", _DomFolder);
        } 
        #endregion

        #region 计数器 
        /// <summary> 
        /// 计数器 
        /// </summary> 
        public  int SearchDomFolderCount(IList<long> Ids)  
        { 
			var _ret = SqlMapper.QueryForObject<int>("DomFolder.SearchDomFolderCount", Ids);
 			return _ret;  
        } 
        #endregion  

        /// <summary> 
        /// by _ids获取对象 
        /// </summary> 
        public  IList<DomFolder> SearchDomFolderById(IList<long> Ids) 
        { 
			var _ret = SqlMapper.QueryForList<DomFolder>("DomFolder.SearchDomFolderById", Ids);
			return _ret;
        } 

        /// <summary>
        /// Name and ExId default to null and are still added as keys, since Hashtable accepts null
        /// values, so the statement receives null for them when the caller omits them.
        /// </summary>
        public Int32 CheckDomFolderExists(IList<int> Id,IList<Int16> Status,IList<int> DepId,long ParentId,IList<Int16> Level,IList<string> Name=null,IList<int> ExId = null) 
        { 
            IDictionary _Args = new Hashtable();
             _Args.Add("Id", Id);
			_Args.Add("Status", Status);
			_Args.Add("DepId", DepId);
			_Args.Add("ParentId", ParentId);
			_Args.Add("Level", Level);
			_Args.Add("Name", Name); 
			_Args.Add("ExId",ExId);
			return SqlMapper.QueryForObject<int>("DomFolder.CheckDomFolderExists", _Args);
        }

        /// <summary>
        /// MinLevel defaults to -1 when the caller does not give it; the rows map to
        /// GetDomFolderInfo rather than DomFolder.
        /// </summary>
        public IList<GetDomFolderInfo> GetDomFolderInfo(IList<int> Id,IList<Int16> Status,IList<int> DepId,long ParentId,IList<Int16> Level,Int16 MinLevel = -1) 
        { 
            IDictionary _Args = new Hashtable();
             _Args.Add("Id", Id);
			_Args.Add("Status", Status);
			_Args.Add("DepId", DepId);
			_Args.Add("ParentId", ParentId);
			_Args.Add("Level", Level);
			_Args.Add("MinLevel", MinLevel);
			var _ret = SqlMapper.QueryForList<GetDomFolderInfo>("DomFolder.GetDomFolderInfo", _Args);
			return _ret;
        }

        /// <summary>
        /// DepId is a single int here, while the other queries take department lists; the
        /// statement's result is read as a list of int.
        /// </summary>
        public IList<int> GetIdByUserId(long UserId, int DepId, IList<int> Id) 
        { 
            IDictionary _Args = new Hashtable();
			_Args.Add("UserId", UserId);
			_Args.Add("DepId", DepId);
			_Args.Add("Id", Id); 

			var _ret = SqlMapper.QueryForList<int>("DomFolder.GetIdByUserId", _Args);
			return _ret;
        }
	} 

    
}
