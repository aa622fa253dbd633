/*
 * Wraps the InfSoftHsp statements from SqlMap.config: the usual single-row, keyed, by-id-list and
 * count queries, update and insert, plus lookups by one software id and a batch write.
 * UpdateSoftHspList reuses the same UpdateInfSoftHsp and InsertInfSoftHsp statements as the
 * single-row methods and runs every update before any insert. Filter methods pack scalars and
 * lists into Hashtables keyed by the names the statements bind. The class keeps no state of its
 * own between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class InfSoftHspDAO : BaseIBatisDao
    {
        public InfSoftHspDAO() : base("SqlMap.config") { }
        /// <summary>
        /// 单条查询
        /// </summary>
        /// <returns></returns>
        public InfSoftHsp SearchSingleInfSoftHsp(long Id)
        {
            InfSoftHsp _InfSoftHsp = SqlMapper.QueryForObject<InfSoftHsp>("InfSoftHsp.SearchSingleInfSoftHsp", Id);
            return _InfSoftHsp;
        }

        /// <summary>
        /// 条件查询
        /// </summary>
        /// <returns></returns>
        public IList<PageKey> SearchInfSoftHspByWhere(InfSoftHsp _InfSoftHsp)
        {
            // Returns PageKey rows, not InfSoftHsp objects; the Int64 id-list methods load the
            // full rows.
            IList<PageKey> lst_key = SqlMapper.QueryForList<PageKey>("InfSoftHsp.SearchInfSoftHspByWhere", _InfSoftHsp);
            return lst_key;
        }

        /// <summary>
        /// 根据Id查询
        /// </summary>
        /// <returns></returns>
        public IList<InfSoftHsp> SearchInfSoftHspByContent(IList<Int64> Ids)
        {
            IList<InfSoftHsp> _InfSoftHspbyWhere = SqlMapper.QueryForList<InfSoftHsp>("InfSoftHsp.SearchInfSoftHspByContent", Ids);
            return _InfSoftHspbyWhere;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="_InfSoftHsp"></param>
        /// <returns></returns>
        public int UpdateInfSoftHsp(InfSoftHsp _InfSoftHsp)
        {
            // The int is the affected-row count; UpdateSoftHspList calls the same statement but
            // ignores this value.
            return SqlMapper.Update("InfSoftHsp.UpdateInfSoftHsp", _InfSoftHsp);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="_InfSoftHsp"></param>
        public void InsertInfSoftHsp(InfSoftHsp _InfSoftHsp)
        {
            SqlMapper.Insert("InfSoftHsp.InsertInfSoftHsp", _InfSoftHsp);
        }

        /// <summary>
        /// 判断多ID情况下有几个记录数
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public int SearchInfSoftHspCount(IList<Int64> Ids)
        {
            // Counts rows for the given id list and returns the result as one int.
            return SqlMapper.QueryForObject<int>("InfSoftHsp.SearchInfSoftHspCount", Ids);
        }
        /// <summary>
        /// 多条查询
        /// </summary>
        /// <returns></returns>
        public IList<InfSoftHsp> SearchInfSoftHspById(IList<Int64> Ids)
        {
            IList<InfSoftHsp> _InfSoftHspbyWhere = SqlMapper.QueryForList<InfSoftHsp>("InfSoftHsp.SearchInfSoftHspById", Ids);
            return _InfSoftHspbyWhere;
        }
        //查询软件支持平台是否存在
        public int CheckInfSoftHspExists(Int64 Id,
            IList<int> SoftId, IList<short> Status, IList<int> HspId)
        {
            // Id is one Int64 while SoftId, Status and HspId are lists, so the same keys must be
            // kept in step with GetInfSoftHspInfo below.
            IDictionary prams = new Hashtable();
            prams.Add("Id", Id);
            prams.Add("SoftId", SoftId);
            prams.Add("Status", Status);
            prams.Add("HspId", HspId);
            return SqlMapper.QueryForObject<int>("InfSoftHsp.CheckInfSoftHspExists", prams);
        }

        //获取配置信息
        public IList<InfSoftHsp> GetInfSoftHspInfo(Int64 Id,
            IList<int> SoftId, IList<short> Status, IList<int> HspId)
        {
            IDictionary prams = new Hashtable();
            prams.Add("Id", Id);
            prams.Add("SoftId", SoftId);
            prams.Add("Status", Status);
            prams.Add("HspId", HspId);
            IList<InfSoftHsp> _SoftHsp = SqlMapper.QueryForList<InfSoftHsp>("InfSoftHsp.GetInfSoftHspInfo", prams);
            return _SoftHsp;
        }

        #region 单个软件的支持平台的选项
        /// <summary>
        /// 单个软件的支持平台的选项
        /// </summary>
        /// <param name="SoftId"></param>
        /// <returns></returns>
        public IList<ComparerM> InfSoftHspBySoftId(int SoftId)
        {
            // Passes the software id as the sole parameter and maps each row to ComparerM.
            return SqlMapper.QueryForList<ComparerM>("InfSoftHsp.InfSoftHspBySoftId", SoftId);
        }
        #endregion

        #region 更新软件相关的支持平台
        /// <summary>
        /// 更新软件相关的支持平台
        /// </summary>
        /// <param name="_Insert"></param>
        /// <param name="_Update"></param>
        /// <returns></returns>
        public int UpdateSoftHspList(IList<InfSoftHsp> _Insert, IList<InfSoftHsp> _Update)
        {
            // All updates run before any insert, each as its own statement call; this method opens
            // no transaction itself, so if one call throws, the statements already run stay
            // applied unless the caller wraps this call in one. A null list throws when its loop
            // starts.
            foreach (InfSoftHsp i in _Update)
            {
                SqlMapper.Update("InfSoftHsp.UpdateInfSoftHsp", i);
            }
            foreach (InfSoftHsp h in _Insert)
            {
                SqlMapper.Insert("InfSoftHsp.InsertInfSoftHsp", h);
            }
            // Returns 1 in every case that completes, including two empty lists; the row counts
            // from Update are not added up.
            return 1;
        }
        #endregion
        /// <summary>
        /// 根据SoftId获取hspId返回List
        /// </summary>
        /// <param name="SoftId"></param>
        /// <returns></returns>
        public IList<int> GetHspBySoftId(int SoftId) {
            // Returns one int per row for the given software id, read from the statement's single
            // result column.
            return SqlMapper.QueryForList<int>("InfSoftHsp.GetHspBySoftId", SoftId);
        }
    }
}
