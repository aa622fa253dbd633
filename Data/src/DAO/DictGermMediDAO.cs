/*
 * Data access for DictGermMedi records through an iBATIS-style mapper configured from
 * "SqlMap.config". Each method passes its arguments to one named statement in the "DictGermMedi"
 * map namespace and returns the mapper's result unchanged, so filtering, joins and paging rules
 * live in the mapping, not here. UpdateGermMedic is the only method that runs several statements,
 * issuing updates before inserts.
 */
namespace Data.DAO
{
    using Data.Common;
    using Data.Model;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.Common;

    public class DictGermMediDAO : BaseIBatisDao
    {
        #region DictGermMediDAO

        /// <summary>
        /// The config name is handed to BaseIBatisDao, and every method relies on the SqlMapper
        /// inherited from it.
        /// </summary>
        public DictGermMediDAO() : base("SqlMap.config") { }
        #endregion
        #region SearchDictGermMedi

        /// <summary>
        /// 查询细菌对应药敏信息
        /// </summary>
        /// <param name="GermId">细菌编号</param>
        /// <param name="MediId">药敏编号</param>
        /// <param name="Status">状态</param>
        /// <returns>细菌对应药敏信息列表</returns>
        public IList<DictGermMedi> SearchDictGermMedi(IList<int> GermId = null,
                                                      IList<int> MediId = null,
                                                      short Status = -1)
        {
            // The three filters are bundled into one map because the statement takes a single
            // parameter object. Null lists and the default Status of -1 are still added, so the
            // mapping sees every key and decides how to treat them.
            IDictionary ht = new Hashtable();
            ht.Add("GermId", GermId);
            ht.Add("MediId", MediId);
            ht.Add("Status", Status);

            IList<DictGermMedi> DictGermMediList = SqlMapper.QueryForList<DictGermMedi>
                                                               ("DictGermMedi.SearchDictGermMedi", ht);

            return DictGermMediList;
        }
        #endregion SearchDictGermMedi
        #region SearchDictGermMediByWhere

        /// <summary>
        /// 按条件从数据库查询细菌药敏记录
        /// </summary>
        /// <param name="_DictGermMedi">细菌药敏实体类</param>
        /// <returns>实体类列表</returns>
        public IList<PageKey> SearchDictGermMediByWhere(DictGerm _DictGermMedi)
        {
            // The whole DictGerm object is the parameter, so its properties supply the filter
            // values. Rows come back shaped as PageKey, not as DictGerm.
            IList<PageKey> _DictGermMediList = SqlMapper.QueryForList<PageKey>("DictGermMedi.SearchDictGermMediByWhere", _DictGermMedi);

            return _DictGermMediList;
        }
        #endregion SearchDictGermMediByWhere
        #region SearchDictGermMediByContent

        /// <summary>
        /// 按条件从数据库查询细菌药敏记录
        /// </summary>
        /// <param name="Ids">编号列表</param>
        /// <returns>实体类列表</returns>
        public IList<DictGerm> SearchDictGermMediByContent(IList<long> Ids)
        {
            // The Ids list itself is the parameter object, so the mapping iterates over it
            // directly.
            IList<DictGerm> _DictGermMediList = SqlMapper.QueryForList<DictGerm>("DictGermMedi.SearchDictGermMediByContent", Ids);

            return _DictGermMediList;
        }
        #endregion SearchDictGermMediByContent
        #region UpdateDictGermMedi

        /// <summary>
        /// 更新细菌药敏记录
        /// </summary>
        /// <param name="_DictGermMedi">细菌药敏实体类</param>
        /// <returns>更新的条数</returns>
        public int UpdateDictGermMedi(DictGermMedi _DictGermMedi)
        {
            // Returns the row count reported by the mapper, which is 0 when nothing matches.
            return SqlMapper.Update("DictGermMedi.UpdateDictGermMedi", _DictGermMedi);
        }
        #endregion UpdateDictGermMedi
        #region InsertDictGermMedi

        /// <summary>
        /// 插入细菌药敏记录
        /// </summary>
        /// <param name="_DictGermMedi">细菌药敏实体类</param>
        public void InsertDictGermMedi(DictGermMedi _DictGermMedi)
        {
            // The value returned by Insert is discarded, so callers get no generated key from this
            // method.
            SqlMapper.Insert("DictGermMedi.InsertDictGermMedi", _DictGermMedi);
        }
        #endregion InsertDictGermMedi
        #region HasExistsMedic
        public IList<ComparerM> HasExistsMedic(int GermId)
        {
            // Returns one ComparerM per row the statement yields for the given GermId.
            IList<ComparerM> mediClist = SqlMapper.QueryForList<ComparerM>("DictGermMedi.HasExistsMedic", GermId);
            return mediClist;
        }
        #endregion HasExistsMedic
        #region UpdateGermMedic

            /// <summary>
            /// 修改细菌药敏组合关系
            /// </summary>
            /// <param name="InsertMediItem">需要添加的项</param>
            /// <param name="UpdateMediItem">需要修改的项</param>
            /// <returns>1：执行正确</returns>
        public int UpdateGermMedic(IList<DictGermMedi> InsertMediItem, IList<DictGermMedi> UpdateMediItem)
        {

            ////需要修改项
            foreach (DictGermMedi UpdateItem in UpdateMediItem)
            {
                // Every update runs before any insert. If one statement throws, the loop stops,
                // and statements already run stay issued as far as this method is concerned. A
                // null list throws in its foreach.
                SqlMapper.Update("DictGermMedi.UpdateDictGermMedi", UpdateItem);                
            }
            ////添加项
            foreach (DictGermMedi InsertItem in InsertMediItem)
            {
                SqlMapper.Insert("DictGermMedi.InsertDictGermMedi", InsertItem);
            }
            // The method returns 1 whatever the row counts are, including when both lists are
            // empty and nothing runs.
            return 1;
        }
        #endregion
        #region GetGermMediInfo
        /// <summary>
        /// 获取细菌和药敏关联信息
        /// </summary>
        /// <returns>细菌和药敏关联信息表</returns>
        public IList<GetGermMediInfo> GetGermMediInfo()
        {
            // The statement takes no parameter, so null is passed.
            IList<GetGermMediInfo> GetGermMedi = SqlMapper.QueryForList<GetGermMediInfo>("DictGermMedi.GetGermMediInfo", null);

            return GetGermMedi;
        }
        #endregion GetGermMediInfo
        #region GetMediIdByGermId
        /// <summary>
        /// GetMediIdByGermId
        /// </summary>
        public IList<int> GetMediIdByGermId(int GermId)
        {
            // The statement is expected to yield a single integer column.
            IList<int> MedicIdList = SqlMapper.QueryForList<int>("DictGermMedi.GetMediIdByGermId", GermId);

            return MedicIdList;
        }
        #endregion GetMediIdByGermId
    }
}
