/*
 * Reads and writes the antibiotic dictionary and runs the susceptibility statistics query, all
 * through statements in the DictMedi namespace. Both update overloads replace a null EngName with
 * an empty string before writing. The single-item update and the insert also pass the object
 * through FilterHelper.ObjTrimString. The statistics method packs its filters into a
 * WhonetStatistics object and returns untyped Hashtable rows.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Data.Common;
using IBatisNet.DataMapper;
using Data.Model;
namespace Data.DAO
{
    public class DictMediDAO:BaseIBatisDao
    {
        public DictMediDAO()
            : base("SqlMap.config")
        { 
        }

        /// <summary>
        /// <para>根据Id,查询一条DictMedi记录.</para>
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns>DictMedi</returns>
        public Data.Model.DictMedi SearchSingleDictMedi(long Id)
        {
            // Single-row lookup by key, typed as DictMedi.
            Data.Model.DictMedi _DictMedi = SqlMapper.QueryForObject<Data.Model.DictMedi>("DictMedi.SearchSingleDictMedi", Id);
            return _DictMedi;
        }

        /// <summary>
        /// <para>查询所有抗生素.</para>
        /// </summary>
        /// <returns>IList<DictMedi></returns>
        public IList<Data.Model.DictMedi> SearchDictMedi()
        {
            IList<Data.Model.DictMedi> _IList_DictMedi;
            // A null parameter means the statement runs unfiltered.
            _IList_DictMedi = SqlMapper.QueryForList<Data.Model.DictMedi>("DictMedi.SearchDictMedi", null);
            return _IList_DictMedi;
        }

        /// <summary>
        /// <para>查询抗生素.</para>
        /// </summary>
        /// <param name="_DictMedi">DictMedi</param>
        /// <returns>IList<PageIds></returns>
        public IList<PageKey> SearchDictMediByWhere(Data.Model.DictMedi _DictMedi)
        {
            // The DictMedi instance is the filter object; only PageKey rows come back.
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("DictMedi.SearchDictMediByWhere", _DictMedi);
            return list;
        }

        /// <summary>
        /// <para>修改DictMedi（根据主键）.</para>
        /// </summary>
        /// <param name="_DictMedi">DictMedi</param>
        /// <returns>受此语句影响的行数</returns>
        public int UpdateDictMedi(Data.Model.DictMedi _DictMedi)
        {
            // The EngName substitution runs before ObjTrimString, so the filter receives an empty
            // string rather than null for that property.
            if (_DictMedi.EngName == null)
            {
                _DictMedi.EngName = "";
            }
            _DictMedi = FilterHelper.ObjTrimString(_DictMedi);
            // Uses the object returned by ObjTrimString and returns the affected row count.
            int result = SqlMapper.Update("DictMedi.UpdateDictMedi", _DictMedi);
            return result;
        }

        /// <summary>
        /// <para>修改DictMedi（根据主键）.</para>
        /// </summary>
        /// <param name="listDictMedi">DictMedi</param>
        /// <returns>受此语句影响的行数</returns>
        public int UpdateDictMedi(IList<DictMedi> listDictMedi)
        {
            // Each item gets the same null EngName substitution as the single-item overload and is
            // then updated with its own statement call. The loop changes the caller's objects in
            // place.
            foreach (DictMedi _DictMedi in listDictMedi)
            {
                if (_DictMedi.EngName == null)
                {
                    _DictMedi.EngName = "";
                }
                SqlMapper.Update("DictMedi.UpdateDictMedi", _DictMedi);
            }
            // The per-row counts from Update are not summed. The method returns 1 whenever the
            // loop finishes without an exception, including for an empty list.
            return 1;
        }

        /// <summary>
        /// <para>新增DictMedi.</para>
        /// </summary>
        /// <param name="_DictMedi">DictMedi</param>
        public void InsertDictMedi(Data.Model.DictMedi _DictMedi)
        {
            // The object goes through ObjTrimString before the insert, with no EngName
            // substitution on this path.
            _DictMedi = FilterHelper.ObjTrimString(_DictMedi);
            SqlMapper.Insert("DictMedi.InsertDictMedi", _DictMedi);
        }

        /// <summary>
        /// 获取药品的五笔和拼音码的信息
        /// </summary>
        /// <returns></returns>
        public IList<SearchWbAndPyCode> SearchMediWbAndPyCodeList()
        {
            // Returns the same SearchWbAndPyCode shape as DictItemDAO.SearchItemWbAndPyCodeList,
            // filled from the drug statement.
            IList<SearchWbAndPyCode> list = SqlMapper.QueryForList<SearchWbAndPyCode>("DictMedi.SearchWbAndPyCode", null);
            return list;
        }

        /// <summary>
        /// 获取抗生素信息
        /// </summary>
        /// <returns></returns>
        public IList<DictMedi> GetDictMedi()
        {
            // No parameters; this runs a different statement id than SearchDictMedi while
            // returning the same model type.
            IList<DictMedi> list = SqlMapper.QueryForList<DictMedi>("DictMedi.GetDictMedi", null);
            return list;
        }

        /// <summary>
        /// <para>药敏统计.</para>
        /// </summary>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="HspId">医院id</param>
        /// <returns>IList<Hashtable></returns>
        public IList<Hashtable> PWhonetStatistics(String BeginTime, String EndTime, int HspId)
        {
            // The date filters stay strings and pass through unparsed, next to the hospital id, as
            // properties of the WhonetStatistics object.
            WhonetStatistics oParam = new WhonetStatistics();
            oParam.BeginTime = BeginTime;
            oParam.EndTime = EndTime;
            oParam.HspId = HspId;

            // Each result row comes back as a Hashtable keyed by column name.
            IList<Hashtable> list = SqlMapper.QueryForList<Hashtable>("DictMedi.PWhonetStatistics", oParam);
            return list;
        }
    }
}
