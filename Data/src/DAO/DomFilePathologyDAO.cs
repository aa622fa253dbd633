/*
 * Reads and writes DomFilePathology records through iBATIS.NET mapped statements named under
 * DomFilePathology, using the mapper that BaseIBatisDao sets up from SqlMap.config. Each method
 * makes exactly one mapper call and returns its result unchanged, so the methods share no state
 * and need no call order. Methods that take several filters pack them into a Hashtable whose keys
 * are the parameter names the mapped statements read.
 */
using System; 
using System.Collections.Generic; 
using System.Collections; 

using IBatisNet.DataMapper; 
using Data.Common; 
using Data.Model; 

namespace Data.DAO
{ 
    public class DomFilePathologyDAO: BaseIBatisDao 
    { 
        /// <summary>
        /// SqlMap.config is handed to BaseIBatisDao, which provides the SqlMapper used by every
        /// method below.
        /// </summary>
        public DomFilePathologyDAO() : base("SqlMap.config")  
        { } 


        #region 单个查询 
        /// <summary>  
        /// by _id获取对象  
        /// </summary>  
        public  DomFilePathology SearchSingleDomFilePathology(long Id)  
        {  
			var _ret = SqlMapper.QueryForObject<DomFilePathology>("DomFilePathology.SearchSingleDomFilePathology", Id);
			return _ret;
        }  
        #endregion 

        #region 多个查询  
        /// <summary>  
        /// 多个查询当前页PK  
        /// </summary>  
        public IList<PageKey> SearchDomFilePathologyByWhere(DomFilePathology _DomFilePathology) 
        {   
			// Returns PageKey rows for the filters set on the object, not full DomFilePathology
			// objects.
			var _ret = SqlMapper.QueryForList<PageKey>("DomFilePathology.SearchDomFilePathologyByWhere", _DomFilePathology);
            return _ret;
        }  

        /// <summary>  
        /// 多个查询当前页  
        /// </summary>  
        public  IList<DomFilePathology> SearchDomFilePathologyByContent(IList<long> Ids)  
        {  
			var _ret = SqlMapper.QueryForList<DomFilePathology>("DomFilePathology.SearchDomFilePathologyByContent", Ids);
			return _ret;
        }  
        #endregion  

        #region 编辑
        /// <summary> 
        /// 更新记录
        /// </summary> 
        public  int UpdateDomFilePathology(DomFilePathology _DomFilePathology) 
        { 
            // Returns the row count the mapper reports for the update.
            return  SqlMapper.Update("DomFilePathology.UpdateDomFilePathology", _DomFilePathology); 
        }
        #endregion

        #region 新增 
        /// <summary> 
        /// 插入记录 
        /// </summary> 
        public void InsertDomFilePathology(DomFilePathology _DomFilePathology) 
        {  
            // Nothing is returned, so a caller learns of a failure only through an exception from
            // the mapper.
            SqlMapper.Insert("DomFilePathology.InsertDomFilePathology", _DomFilePathology);
        } 
        #endregion

        #region 计数器 
        /// <summary> 
        /// 计数器 
        /// </summary> 
        public  int SearchDomFilePathologyCount(IList<long> Ids)  
        { 
			// Returns the int the count statement gives for the whole Id list.
			var _ret = SqlMapper.QueryForObject<int>("DomFilePathology.SearchDomFilePathologyCount", Ids);
 			return _ret;  
        } 
        #endregion  

        /// <summary> 
        /// by _ids获取对象 
        /// </summary> 
        public  IList<DomFilePathology> SearchDomFilePathologyById(IList<long> Ids) 
        { 
			var _ret = SqlMapper.QueryForList<DomFilePathology>("DomFilePathology.SearchDomFilePathologyById", Ids);
			return _ret;
        } 

        /// <summary>
        /// Five filters go in by name: Id, FileCode and ReportBarcodeId as single long values, and
        /// Status and Type as whole lists.
        /// </summary>
        public Int32 CheckDomFilePathologyExists(long Id,long FileCode,long ReportBarcodeId,IList<Int16> Status,IList<Int16> Type) 
        { 
            IDictionary _Args = new Hashtable();
             _Args.Add("Id", Id);
			_Args.Add("FileCode", FileCode);
			_Args.Add("ReportBarcodeId", ReportBarcodeId);
			_Args.Add("Status", Status);
			_Args.Add("Type", Type);
			return SqlMapper.QueryForObject<int>("DomFilePathology.CheckDomFilePathologyExists", _Args);
        }

        /// <summary>
        /// TimeLimit is added as a string without parsing, so its format is whatever the mapped
        /// statement expects.
        /// </summary>
        public IList<DomFilePathology> GetDomFilePathologyInfo(long Id,long FileCode,long ReportBarcodeId,IList<Int16> Status,IList<Int16> Type,string TimeLimit) 
        { 
            IDictionary _Args = new Hashtable();
             _Args.Add("Id", Id);
			_Args.Add("FileCode", FileCode);
			_Args.Add("ReportBarcodeId", ReportBarcodeId);
			_Args.Add("Status", Status);
			_Args.Add("Type", Type);
			_Args.Add("TimeLimit", TimeLimit);
			var _ret = SqlMapper.QueryForList<DomFilePathology>("DomFilePathology.GetDomFilePathologyInfo", _Args);
			return _ret;
        }
        
        /// <summary>
        /// ReportBarcodeId is a list here, unlike the single value the other queries take; the rows
        /// map to the GetDomFilePathologyAllInfo result type.
        /// </summary>
        public IList<GetDomFilePathologyAllInfo> GetDomFilePathologyAllInfo(IList<Int16> Type,IList<long> ReportBarcodeId,string TimeLimit) 
        { 
            IDictionary _Args = new Hashtable();
             _Args.Add("TimeLimit", TimeLimit);
			_Args.Add("ReportBarcodeId", ReportBarcodeId);
			_Args.Add("Type", Type);
			var _ret = SqlMapper.QueryForList<GetDomFilePathologyAllInfo>("DomFilePathology.GetDomFilePathologyAllInfo", _Args);
			return _ret;
        }
	} 

    
}
