/*
 * Provides data access to GdsBasis records through named iBATIS.NET statements. Each method passes
 * SqlMapper an Id, an Id list, the entity itself or a Hashtable of filters. The update and insert
 * paths first run the entity through FilterHelper.ObjTrimString and send the returned object to
 * the mapper. Unlike the other DAOs, there is no transactional method, so each call stands alone.
 */
using Data.Common;
using Data.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    public class GdsBasisDAO : BaseIBatisDao
    {
        public GdsBasisDAO()
            : base("SqlMap.config")
        { }
        #region 查询
        /// <summary>
        /// Passes the bare Id rather than a map, so unlike the other DAOs this lookup takes no
        /// TimeLimit.
        /// </summary>
        public GdsBasis SearchSingleGdsBasis(Int64 Id)
        {
            GdsBasis _GdsBasis = SqlMapper.QueryForObject<GdsBasis>("GdsBasis.SearchSingleGdsBasis", Id);
            return _GdsBasis;
        }
        public IList<PageKey> SearchGdsBasisByWhere(GdsBasis _GdsBasis)
        {
            IList<PageKey> _GdsBasisList = SqlMapper.QueryForList<PageKey>("GdsBasis.SearchGdsBasisByWhere", _GdsBasis);
            return _GdsBasisList;
        }
        /// <summary>
        /// The Id list and Status, which is -1 unless given, go to the statement together under the
        /// keys Ids and Status.
        /// </summary>
        public IList<GdsBasis> SearchGdsBasisByContent(IList<Int64> Ids, Int16 Status = -1)
        {
            IDictionary dic = new Hashtable();
            dic.Add("Status", Status);
            dic.Add("Ids", Ids);

            IList<GdsBasis> _GdsBasisList = SqlMapper.QueryForList<GdsBasis>("GdsBasis.SearchGdsBasisByContent", dic);
            return _GdsBasisList;
        }

        /// <summary>
        /// The object returned by ObjTrimString, not the caller's reference, is what gets updated.
        /// The result is the affected-row count.
        /// </summary>
        public int UpdateGdsBasis(GdsBasis _GdsBasis)
        {
            _GdsBasis = FilterHelper.ObjTrimString(_GdsBasis);
            return SqlMapper.Update("GdsBasis.UpdateGdsBasis", _GdsBasis);
        }

        /// <summary>
        /// Insert's return value is discarded, and the caller's variable still points to whatever
        /// object it passed in.
        /// </summary>
        public void InsertGdsBasis(GdsBasis _GdsBasis)
        {
            _GdsBasis = FilterHelper.ObjTrimString(_GdsBasis);
            SqlMapper.Insert("GdsBasis.InsertGdsBasis", _GdsBasis);
        }

        public int SearchGdsBasisCount(IList<Int64> Ids)
        {
            return SqlMapper.QueryForObject<int>("GdsBasis.SearchGdsBasisCount", Ids);
        }

        public IList<GdsBasis> SearchGdsBasisById(IList<Int64> Ids)
        {
            IList<GdsBasis> _GdsBasisList = SqlMapper.QueryForList<GdsBasis>("GdsBasis.SearchGdsBasisById", Ids);
            return _GdsBasisList;
        }

        /// <summary>
        /// Name is an empty string and NotId is null unless given. Both still go into the map, so
        /// the statement receives every key on every call.
        /// </summary>
        public Int32 CheckGdsBasisExists(IList<Int32> Id, IList<Int16> Type, IList<Int16> Status, IList<Int16> Unit, string Name = "", IList<Int32> NotId = null)
        {
            IDictionary dic = new Hashtable();
            dic.Add("Id", Id);
            dic.Add("Type", Type);
            dic.Add("Status", Status);
            dic.Add("Unit", Unit);
            dic.Add("NotId", NotId);
            dic.Add("Name", Name);
            return SqlMapper.QueryForObject<int>("GdsBasis.CheckGdsBasisExists", dic);
        }

        /// <summary>
        /// ProfId and Type are -1 when callers supply only DepId.
        /// </summary>
        public IList<GetGdsBasisInfo> GetGdsBasisInfo(Int32 DepId, Int32 ProfId=-1, Int16 Type = -1)
        {
            IDictionary dic = new Hashtable();
            dic.Add("DepId", DepId);
            dic.Add("ProfId", ProfId);
            dic.Add("Type", Type);
            IList<GetGdsBasisInfo> _GetGdsBasisInfoList = SqlMapper.QueryForList<GetGdsBasisInfo>("GdsBasis.GetGdsBasisInfo", dic);
            return _GetGdsBasisInfoList;
        }
        public IList<GetGdsBasisTypeInfo> GetGdsBasisTypeInfo(Int16 Type=-1)
        {
            IDictionary dic = new Hashtable();
            dic.Add("Type", Type);
            IList<GetGdsBasisTypeInfo> _GetGdsBasisTypeInfoList = SqlMapper.QueryForList<GetGdsBasisTypeInfo>("GdsBasis.GetGdsBasisTypeInfo", dic);
            return _GetGdsBasisTypeInfoList;
        }

        public IList<GetGdsBasisSimpleInfo> GetGdsBasisSimpleInfo(Int16 Type,Int32 ProfId)
        {
            IDictionary dic = new Hashtable();
            dic.Add("Type", Type);
            dic.Add("ProfId", ProfId);
            IList<GetGdsBasisSimpleInfo> _GetGdsBasisSimpleInfoList = SqlMapper.QueryForList<GetGdsBasisSimpleInfo>("GdsBasis.GetGdsBasisSimpleInfo", dic);
            return _GetGdsBasisSimpleInfoList;
        }

        /// <summary>
        /// Passes the Name string directly as the statement's whole parameter.
        /// </summary>
        public Int32 GetGdsBasisId(String Name)
        {
            return SqlMapper.QueryForObject<Int32>("GdsBasis.GetGdsBasisId", Name);
        }

        #endregion
    }
}
