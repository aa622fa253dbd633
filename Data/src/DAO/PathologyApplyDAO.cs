/*
 * Reads and writes pathology-apply records by handing each argument to the inherited SqlMapper
 * under a statement id in the PathologyApply map, and returns its result unchanged. Methods that
 * take more than one value pack them into a Hashtable, so the mapped statements must read the same
 * key strings used here. Lookups by an id list, such as ByContent, ById and Count, pass the list
 * itself as the whole parameter. The class keeps no state of its own beyond what its base
 * constructor sets up.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using IBatisNet.DataMapper;
using IBatisNet.Common;
using Data.Model;

namespace Data.DAO
{
    public class PathologyApplyDAO : BaseIBatisDao
    {
         /// <summary>
         /// Passes the map config name "SqlMap.config" to the base class; no other setup happens
         /// here.
         /// </summary>
         public PathologyApplyDAO()
            : base("SqlMap.config")
        {

        }

         /// <summary>
         /// TimeLimit defaults to "Cache" and goes under its own key next to Id. QueryForObject
         /// expects one result, so the statement should match at most one row.
         /// </summary>
         public PathologyApply SearchSinglePathologyApply(Int64 Id,string TimeLimit = "Cache")
         {
             Hashtable _ht = new Hashtable();
                        _ht.Add("TimeLimit",TimeLimit);
            _ht.Add("Id",Id);

             PathologyApply _Result = SqlMapper.QueryForObject<PathologyApply>("PathologyApply.SearchSinglePathologyApply", _ht);
            return _Result;
         }
         /// <summary>
         /// The model object itself is the parameter, so its property values act as the filter, and
         /// the result is PageKey rows rather than full records.
         /// </summary>
         public IList<PageKey> SearchPathologyApplyByWhere(PathologyApply _PathologyApply)
         {
             IList<PageKey> _Result = SqlMapper.QueryForList<PageKey>("PathologyApply.SearchPathologyApplyByWhere", _PathologyApply);
             return _Result;
         }

         /// <summary>
         /// The id list is the only parameter, so the statement decides how the ids are matched and
         /// in what order the rows come back.
         /// </summary>
         public IList<PathologyApply> SearchPathologyApplyByContent(IList<Int64> Ids)
         {
             IList<PathologyApply> _Result = SqlMapper.QueryForList<PathologyApply>("PathologyApply.SearchPathologyApplyByContent", Ids);
             return _Result;
         }

         /// <summary>
         /// Returns the affected-row count that Update reports; 0 means no row matched.
         /// </summary>
         public int UpdatePathologyApply(PathologyApply _PathologyApply)
         {
             return SqlMapper.Update("PathologyApply.UpdatePathologyApply", _PathologyApply);
         }

         /// <summary>
         /// Insert's return value is discarded, so callers get nothing back from this method.
         /// </summary>
         public void InsertPathologyApply(PathologyApply _PathologyApply)
         {
             SqlMapper.Insert("PathologyApply.InsertPathologyApply", _PathologyApply);
         }

         /// <summary>
         /// Returns one scalar from the statement for the given id list.
         /// </summary>
         public int SearchPathologyApplyCount(IList<Int64> Ids)
         {
             return SqlMapper.QueryForObject<int>("PathologyApply.SearchPathologyApplyCount", Ids); 
         }


         public IList<PathologyApply> SearchPathologyApplyById(IList<Int64> Ids)
         {
             IList<PathologyApply> _Result = SqlMapper.QueryForList<PathologyApply>("PathologyApply.SearchPathologyApplyById", Ids);
             return _Result; 
         }

         /// <summary>
         /// Id is a single value, while the four list filters let one call match several short
         /// values per column. The int comes straight back from the statement.
         /// </summary>
         public int CheckPathologyApplyExists(Int64 Id, IList<short> PathologyType, IList<short> Count, IList<short> Lesions, IList<short> LegendId)
         {
            Hashtable _ht = new Hashtable();
            
            _ht.Add("Id",Id);
             _ht.Add("PathologyType",PathologyType);
             _ht.Add("Count",Count);
             _ht.Add("Lesions",Lesions);
             _ht.Add("LegendId",LegendId);
            
             int _Result = SqlMapper.QueryForObject<int>("PathologyApply.CheckPathologyApplyExists", _ht);
            return _Result; 
         }


         /// <summary>
         /// Uses the same five keys as CheckPathologyApplyExists but returns the matching rows, so
         /// callers that pair the two rely on both statements applying the same filters.
         /// </summary>
         public IList<PathologyApply> GetPathologyApplyInfo(Int64 Id, IList<short> PathologyType, IList<short> Count, IList<short> Lesions, IList<short> LegendId)
         {
            Hashtable _ht = new Hashtable();
            
            _ht.Add("Id",Id);
             _ht.Add("PathologyType",PathologyType);
             _ht.Add("Count",Count);
             _ht.Add("Lesions",Lesions);
             _ht.Add("LegendId",LegendId);

             IList<PathologyApply> _Result = SqlMapper.QueryForList<PathologyApply>("PathologyApply.GetPathologyApplyInfo", _ht);
            return _Result;
         }
         /// <summary>
         /// Like SearchSinglePathologyApply, but it returns one string from its own statement
         /// instead of a mapped object. TimeLimit again defaults to "Cache".
         /// </summary>
         public string SearchSinglePathologyApplyFomart(Int64 Id, string TimeLimit = "Cache")
         {
             Hashtable _ht = new Hashtable();
             _ht.Add("Id", Id);
             _ht.Add("TimeLimit", TimeLimit);
             string _Result = SqlMapper.QueryForObject<string>("PathologyApply.SearchSinglePathologyApplyFomart", _ht);
             return _Result;         }

         /// <summary>
         /// Has the same parameters and keys as SearchSinglePathologyApplyFomart but reads a
         /// different statement. Each id string must match the map exactly, spelling included.
         /// </summary>
         public string SearchSinglePathologyApplyFomartName(Int64 Id, string TimeLimit = "Cache")
         {
             Hashtable _ht = new Hashtable();
             _ht.Add("Id", Id);
             _ht.Add("TimeLimit", TimeLimit);
             string _Result = SqlMapper.QueryForObject<string>("PathologyApply.SearchSinglePathologyApplyFomartName", _ht);
             return _Result;
         }
    }
}
