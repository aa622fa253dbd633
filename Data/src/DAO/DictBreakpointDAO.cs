/*
 * Gives the rest of the program reads, writes and a delete-by-id for DictBreakpoint rows. Each
 * method calls one iBATIS statement in the DictBreakpoint namespace and returns its result as is.
 * The existence check and the info query take the same four filters: scalar Id and RangeId, plus
 * RangeType and MediId lists. Both build identical Hashtables, so changing one key set needs the
 * same change in the other. The class keeps no fields; the mapper comes from the base class built
 * on SqlMap.config.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class DictBreakpointDAO : BaseIBatisDao
    {
        public DictBreakpointDAO() : base("SqlMap.config") { }

        public DictBreakpoint SearchSingleDictBreakpoint(long Id)
        {
            // The cast is needed because this QueryForObject overload returns object; a null
            // result stays null.
            DictBreakpoint obj = (DictBreakpoint)SqlMapper.QueryForObject("DictBreakpoint.SearchSingleDictBreakpoint", Id);
            return obj;
        }

        public IList<PageKey> SearchDictBreakpointByWhere(DictBreakpoint _DictBreakpoint)
        {
            // Results come back as PageKey objects, not DictBreakpoint, with the passed entity
            // acting as the filter.
            IList<PageKey> lstObj = SqlMapper.QueryForList<PageKey>("DictBreakpoint.SearchDictBreakpointByWhere", _DictBreakpoint);
            return lstObj;
        }

        public IList<DictBreakpoint> SearchDictBreakpointByContent(IList<long> Ids)
        {
            IList<DictBreakpoint> lstObj = SqlMapper.QueryForList<DictBreakpoint>("DictBreakpoint.SearchDictBreakpointByContent", Ids );
            return lstObj;
        }

        public int UpdateDictBreakpoint(DictBreakpoint _DictBreakpoint)
        {
            // The int is the affected-row count from Update, 0 when nothing matched.
            return SqlMapper.Update("DictBreakpoint.UpdateDictBreakpoint", _DictBreakpoint);
        }
        public void InsertDictBreakpoint(DictBreakpoint _DictBreakpoint)
        {
            SqlMapper.Insert("DictBreakpoint.InsertDictBreakpoint", _DictBreakpoint);
        }

        public int SearchDictBreakpointCount(IList<long> Ids)
        {
            return this.SqlMapper.QueryForObject<int>("DictBreakpoint.SearchDictBreakpointCount", Ids);
        }

        public IList<DictBreakpoint> SearchDictBreakpointById(IList<long> Ids)
        {
            IList<DictBreakpoint> list = this.SqlMapper.QueryForList<DictBreakpoint>("DictBreakpoint.SearchDictBreakpointById", Ids );
            return list;
        }

        /// <summary>
        /// Id and RangeId enter the map as boxed long values and RangeType and MediId as lists; the
        /// result is the integer the statement selects.
        /// </summary>
        public int CheckDictBreakpointExists(long Id, IList<short> RangeType, long RangeId, IList<int> MediId)
        {
			var _DictBreakpoint=new System.Collections.Hashtable();
			_DictBreakpoint.Add("Id", Id);
			_DictBreakpoint.Add("RangeType", RangeType);
			_DictBreakpoint.Add("RangeId", RangeId);
			_DictBreakpoint.Add("MediId", MediId);
            return this.SqlMapper.QueryForObject<int>("DictBreakpoint.CheckDictBreakpointExists", _DictBreakpoint);
        }

        /// <summary>
        /// Uses the same four-key map as the existence check, but maps rows into DictBreakpointInfo
        /// instead of DictBreakpoint.
        /// </summary>
        public IList<DictBreakpointInfo> GetDictBreakpointInfo(long Id, IList<short> RangeType, long RangeId, IList<int> MediId)
        {
			var _DictBreakpoint=new System.Collections.Hashtable();
			_DictBreakpoint.Add("Id", Id);
			_DictBreakpoint.Add("RangeType", RangeType);
			_DictBreakpoint.Add("RangeId", RangeId);
			_DictBreakpoint.Add("MediId", MediId);
            IList<DictBreakpointInfo> list = this.SqlMapper.QueryForList<DictBreakpointInfo>("DictBreakpoint.GetDictBreakpointInfo", _DictBreakpoint );
            return list;
        }
        public int DelDictBreakpointInfo(long Id)
        {
            // Deletes by the single id and returns the affected-row count from Delete, 0 when no
            // row had that id.
            return SqlMapper.Delete("DictBreakpoint.DelDictBreakpointInfo", Id);
        }
    }
}
