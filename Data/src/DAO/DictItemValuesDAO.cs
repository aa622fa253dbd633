/*
 * Maintains the allowed result values of test items. Each method maps onto one statement in the
 * DictItemValues namespace. Most methods pass a model object, a key or an id list straight through
 * as the parameter object; only CheckDictItemValuesExists builds a Hashtable.
 * SearchDictItemValuesByWhere returns only PageKey rows, while the ByContent, ById and Count
 * methods take an id list, so full rows are loaded from a list of keys. DeleteDictItemValues and
 * SearchDictItemValues are keyed by item id, not by a value row id.
 */
using System.Collections.Generic;
using System.Collections;
using Data.Common;
using IBatisNet.DataMapper;
using Data.Model;

namespace Data.DAO
{
    public class DictItemValuesDAO:BaseIBatisDao
    {
        public DictItemValuesDAO()
            : base("SqlMap.config")
        { 
        }

        /// <summary>
        /// <para>根据Id,查询一条DictItemValues记录.</para>
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns>DictItemValues</returns>
        public Data.Model.DictItemValues SearchSingleDictItemValues(long Id)
        {
            Data.Model.DictItemValues _DictItemValues = SqlMapper.QueryForObject<Data.Model.DictItemValues>("DictItemValues.SearchSingleDictItemValues", Id);
            return _DictItemValues;
        }

        /// <summary>
        /// <para>根据关键字搜索出数据分页.</para>
        /// </summary>
        /// <param name="_DictItemValues">DictItemValues</param>
        /// <returns>IList<PageIds></returns>
        public IList<PageKey> SearchDictItemValuesByWhere(Data.Model.DictItemValues _DictItemValues)
        {
            // The model object itself is the filter, so any of its property values are available
            // to the statement. Only PageKey rows come back, not full records.
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("DictItemValues.SearchDictItemValuesByWhere", _DictItemValues);
            return list;
        }

        /// <summary>
        /// <para>查询国际码表.</para>
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns>IList<DictItemValuesInfo></returns>
        public IList<Data.Model.DictItemValues> SearchDictItemValuesByContent(IList<long> Ids)
        {
            IList<Data.Model.DictItemValues> _IList_DictItemValues;
            // The id list is passed whole and the rows are typed as DictItemValues.
            _IList_DictItemValues = SqlMapper.QueryForList<Data.Model.DictItemValues>("DictItemValues.SearchDictItemValuesByContent", Ids);
            return _IList_DictItemValues;
        }

        /// <summary>
        /// <para>修改DictItemValues（根据主键）.</para>
        /// </summary>
        /// <param name="_DictItemValues">DictItemValues</param>
        /// <returns>受此语句影响的行数</returns>
        public int UpdateDictItemValues(Data.Model.DictItemValues _DictItemValues)
        {
            // Update returns the affected row count, so 0 means no row met the statement's
            // conditions.
            int result = SqlMapper.Update("DictItemValues.UpdateDictItemValues", _DictItemValues);
            return result;
        }

        /// <summary>
        /// <para>新增DictItemValues.</para>
        /// </summary>
        /// <param name="_DictItemValues">DictItemValues</param>
        public void InsertDictItemValues(Data.Model.DictItemValues _DictItemValues)
        {
            // The method returns nothing, so it gives the caller no generated key. An exception
            // from Insert propagates to the caller.
            SqlMapper.Insert("DictItemValues.InsertDictItemValues", _DictItemValues);
        }

        /// <summary>
        /// <para>查询DictItemValues Count.</para>
        /// </summary>
        /// <param name="Ids">Id集合</param>
        /// <returns>int</returns>
        public int SearchDictItemValuesCount(IList<long> Ids)
        {
            // The count is read as an int over the same kind of id list that
            // SearchDictItemValuesById takes.
            int Count = SqlMapper.QueryForObject<int>("DictItemValues.SearchDictItemValuesCount", Ids);
            return Count;
        }

        /// <summary>
        /// <para>查询DictItemValues .</para>
        /// </summary>
        /// <param name="Ids">Id</param>
        /// <returns>IList<DictItemValues></returns>
        public IList<Data.Model.DictItemValues> SearchDictItemValuesById(IList<long> Ids)
        {
            IList<Data.Model.DictItemValues> _IList_DictItemValues;
            _IList_DictItemValues = SqlMapper.QueryForList<Data.Model.DictItemValues>("DictItemValues.SearchDictItemValuesById", Ids);
            return _IList_DictItemValues;
        }

        /// <summary>
        /// <para>检查DictItemValues是否存在.</para>
        /// </summary>
        /// <param name="Id">主键</param>
        /// <param name="ItemId">项目主键</param>
        /// <param name="Status">项目状态</param>
        /// <returns>int</returns>
        public int CheckDictItemValuesExists(long Id, long ItemId, IList<short> Status)
        {
            // The scalar Id, the scalar ItemId and the Status list share one table. The single int
            // the statement selects is returned unchanged.
            IDictionary paraDic = new Hashtable();
            paraDic.Add("Id", Id);
            paraDic.Add("ItemId", ItemId);
            paraDic.Add("Status", Status);
            return SqlMapper.QueryForObject<int>("DictItemValues.CheckDictItemValuesExists", paraDic);
        }
        

        /// <summary>
        /// 获取项目结果的枚举字典
        /// </summary>
        /// <param name="ItemId">项目id</param>
        /// <returns>枚举字典列表</returns>
        public IList<DictItemValues> SearchDictItemValues(long ItemId)
        {
            // Returns every value row the statement finds for one item id, in the same model type
            // as the single-row lookup.
            IList<DictItemValues> list = SqlMapper.QueryForList<DictItemValues>("DictItemValues.SearchDictItemValues", ItemId);
            return list;
        }

        /// <summary>
        /// 删除项目结果选项信息
        /// </summary>
        /// <param name="ItemId">项目Id</param>
        public int DeleteDictItemValues(long ItemId)
        {
            // The key passed is the item id, not a value row id. The returned count is however
            // many rows the statement removed, which is 0 when none matched.
            return SqlMapper.Delete("DictItemValues.DeleteDictItemValues", ItemId);
        }
    }
}
