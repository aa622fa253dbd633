/*
 * Reads and writes antibiotic group entries through statements in the DictMediGroupSpecial
 * namespace. Simple reads and writes pass a key, an id list or the model itself. The paging query
 * returns PageKey rows, and the ByContent and ById methods load DictMediGroupSpecial rows for a
 * list of ids. CheckDictMediGroupSpecialExists and GetDictMediGroupSpecialInfo build the same
 * six-key Hashtable, so an existence check and the detailed query see identical filters.
 * DelDictMediGroupSpecial removes by id and returns the affected count.
 */
using System.Collections.Generic;
using System.Collections;
using Data.Common;
using IBatisNet.DataMapper;
using Data.Model;
namespace Data.DAO
{
    public class DictMediGroupSpecialDAO:BaseIBatisDao
    {
         public DictMediGroupSpecialDAO()
            : base("SqlMap.config")
        { 
        }

        /// <summary>
        /// <para>根据Id,查询一条DictMediGroupSpecial记录.</para>
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns>DictMediGroupSpecial</returns>
        public Data.Model.DictMediGroupSpecial SearchSingleDictMediGroupSpecial(long Id)
        {
            // Single-row lookup by a long key.
            Data.Model.DictMediGroupSpecial _DictMediGroupSpecial = SqlMapper.QueryForObject<Data.Model.DictMediGroupSpecial>("DictMediGroupSpecial.SearchSingleDictMediGroupSpecial", Id);
            return _DictMediGroupSpecial;
        }

        /// <summary>
        /// <para>查询抗生素分组.</para>
        /// </summary>
        /// <param name="_DictMediGroupSpecial">DictMediGroupSpecial</param>
        /// <returns>IList<PageIds></returns>
        public IList<PageKey> SearchDictMediGroupSpecialByWhere(Data.Model.DictMediGroupSpecial _DictMediGroupSpecial)
        {
            // The model instance is the filter; only PageKey rows are returned.
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("DictMediGroupSpecial.SearchDictMediGroupSpecialByWhere", _DictMediGroupSpecial);
            return list;
        }

        /// <summary>
        /// <para>查询抗生素分组.</para>
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns>IList<DictMediGroupSpecialInfo></returns>
        public IList<Data.Model.DictMediGroupSpecial> SearchDictMediGroupSpecialByContent(IList<long> Ids)
        {
            IList<Data.Model.DictMediGroupSpecial> _IList_DictMediGroupSpecialInfo;
            // Despite the Info naming of the local variable, rows are typed as
            // DictMediGroupSpecial.
            _IList_DictMediGroupSpecialInfo = SqlMapper.QueryForList<Data.Model.DictMediGroupSpecial>("DictMediGroupSpecial.SearchDictMediGroupSpecialByContent", Ids);
            return _IList_DictMediGroupSpecialInfo;
        }

        /// <summary>
        /// <para>修改DictMediGroupSpecial（根据主键）.</para>
        /// </summary>
        /// <param name="_DictMediGroupSpecial">DictMediGroupSpecial</param>
        /// <returns>受此语句影响的行数</returns>
        public int UpdateDictMediGroupSpecial(Data.Model.DictMediGroupSpecial _DictMediGroupSpecial)
        {
            // Returns the affected row count; 0 when no row matched.
            int result = SqlMapper.Update("DictMediGroupSpecial.UpdateDictMediGroupSpecial", _DictMediGroupSpecial);
            return result;
        }

        /// <summary>
        /// <para>新增DictMediGroupSpecial.</para>
        /// </summary>
        /// <param name="_DictMediGroupSpecial">DictMediGroupSpecial</param>
        public void InsertDictMediGroupSpecial(Data.Model.DictMediGroupSpecial _DictMediGroupSpecial)
        {
            // No key or count is returned, and insert exceptions propagate to the caller.
            SqlMapper.Insert("DictMediGroupSpecial.InsertDictMediGroupSpecial", _DictMediGroupSpecial);
        }

        /// <summary>
        /// <para>查询DictMediGroupSpecial Count.</para>
        /// </summary>
        /// <param name="Ids">Id集合</param>
        /// <returns>int</returns>
        public int SearchDictMediGroupSpecialCount(IList<long> Ids)
        {
            // Reads a single int for the given id list.
            int Count = SqlMapper.QueryForObject<int>("DictMediGroupSpecial.SearchDictMediGroupSpecialCount", Ids);
            return Count;
        }

        /// <summary>
        /// <para>查询DictMediGroupSpecial .</para>
        /// </summary>
        /// <param name="Ids">Id</param>
        /// <returns>IList<DictMediGroupSpecial></returns>
        public IList<Data.Model.DictMediGroupSpecial> SearchDictMediGroupSpecialById(IList<long> Ids)
        {
            IList<Data.Model.DictMediGroupSpecial> _IList_DictMediGroupSpecial;
            // Same input shape as the ByContent method, but a separate statement id.
            _IList_DictMediGroupSpecial = SqlMapper.QueryForList<Data.Model.DictMediGroupSpecial>("DictMediGroupSpecial.SearchDictMediGroupSpecialById", Ids);
            return _IList_DictMediGroupSpecial;
        }

        /// <summary>
        /// <para>检查DictMediGroupSpecial是否存在.</para>
        /// </summary>
        /// <param name="Id">主键</param>
        /// <param name="Status">状态</param>
        /// <param name="MediGroup">分组标记</param>
        /// <param name="RangeType">作用域类型</param>
        /// <param name="RangeId">作用域Id</param>
        /// <param name="MediId">药物Id</param>
        /// <returns>int</returns>
        public int CheckDictMediGroupSpecialExists(long Id, IList<short> Status, IList<short> MediGroup, IList<short> RangeType, long RangeId, IList<int> MediId)
        {
            // Id and RangeId are scalars, while Status, MediGroup, RangeType and MediId are lists.
            // MediId is a list of ints, while the other lists are shorts. The statement's single
            // int result is returned unchanged.
            IDictionary paraDic = new Hashtable();
            paraDic.Add("Id", Id);
            paraDic.Add("Status", Status);
            paraDic.Add("MediGroup", MediGroup);
            paraDic.Add("RangeType", RangeType);
            paraDic.Add("RangeId", RangeId);
            paraDic.Add("MediId", MediId);
            return SqlMapper.QueryForObject<int>("DictMediGroupSpecial.CheckDictMediGroupSpecialExists", paraDic);
        }

        /// <summary>
        /// <para>查询抗生素分组.</para>
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="Status">状态</param>
        /// <param name="MediGroup">分组标记</param>
        /// <param name="RangeType">作用域类型</param>
        /// <param name="RangeId">作用域Id</param>
        /// <param name="MediId">药物Id</param>
        /// <returns>DictMediGroupSpecialInfo</returns>
        public IList<Data.Model.DictMediGroupSpecialInfo> GetDictMediGroupSpecialInfo(long Id, IList<short> Status, IList<short> MediGroup, IList<short> RangeType, long RangeId, IList<int> MediId)
        {
            // Keys and value types here match CheckDictMediGroupSpecialExists exactly, so a filter
            // set that the check counts can be fetched in detail with the same arguments.
            IDictionary paraDic = new Hashtable();
            paraDic.Add("Id", Id);
            paraDic.Add("Status", Status);
            paraDic.Add("MediGroup", MediGroup);
            paraDic.Add("RangeType", RangeType);
            paraDic.Add("RangeId", RangeId);
            paraDic.Add("MediId", MediId);

            // Rows are mapped to DictMediGroupSpecialInfo, a model distinct from the
            // DictMediGroupSpecial used by the other queries.
            return SqlMapper.QueryForList<Data.Model.DictMediGroupSpecialInfo>("DictMediGroupSpecial.GetDictMediGroupSpecialInfo", paraDic);
        }

        /// <summary>
        /// <para>删除抗生素分组.</para>
        /// </summary>
        /// <param name="Id">Id</param>
        public int DelDictMediGroupSpecial(long Id)
        {
            // Deletes by id and returns how many rows the statement removed.
            return SqlMapper.Delete("DictMediGroupSpecial.DelDictMediGroupSpecial", Id);
        }
    }
}
