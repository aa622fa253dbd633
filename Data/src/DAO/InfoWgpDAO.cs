/*
 * Wraps the InfoWgp statements from SqlMap.config, returning InfoWgp rows, InfoWgpName rows,
 * PageKey lists or SearchInfoWgpByContentM rows, each through one call on the inherited SqlMapper.
 * The methods that take filters pack them into Hashtables, while the list-all queries pass null as
 * their parameter. The class keeps no state of its own between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class InfoWgpDAO : BaseIBatisDao
    {
        public InfoWgpDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 查询信息
        /// </summary>
        /// <returns></returns>
        public IList<InfoWgp> SearchInfoWgp()
        {
            // The statement takes no parameter, so null is passed and all rows it selects are
            // returned as InfoWgp.
            IList<InfoWgp> _InfoWgp = SqlMapper.QueryForList<InfoWgp>("InfoWgp.SearchInfoWgp", null);
            return _InfoWgp;
        }

        /// <summary>
        /// 查询单条名称
        /// </summary>
        /// <returns></returns>
        public InfoWgpName SearchSingleInfoWgpName(int Id)
        {
            // Reads a single InfoWgpName row by int id, a different result type from the InfoWgp
            // rows above.
            InfoWgpName _InfoWgp = SqlMapper.QueryForObject<InfoWgpName>("InfoWgp.SearchSingleInfoWgpName", Id);
            return _InfoWgp;
        }

        /// <summary>
        /// 查询名称
        /// </summary>
        /// <returns></returns>
        public IList<InfoWgpName> SearchInfoWgpName()
        {
            // Lists every InfoWgpName row the statement selects, with no filter.
            IList<InfoWgpName> _InfoWgp = SqlMapper.QueryForList<InfoWgpName>("InfoWgp.SearchInfoWgpName", null);
            return _InfoWgp;
        }

        /// <summary>
        /// 条件查询
        /// </summary>
        /// <param name="WgpId"></param>
        /// <param name="Status"></param>
        /// <returns></returns>
        public IList<PageKey> SearchInfoWgpByWhere(int WgpId, short Status)
        {
            // WgpId and Status go in as single values, unlike GetInfoWgpInfo, which takes lists
            // under keys Id and Status.
            Hashtable ht = new Hashtable();
            ht.Add("WgpId", WgpId);
            ht.Add("Status", Status);
            IList<PageKey> lst_key = SqlMapper.QueryForList<PageKey>("InfoWgp.SearchInfoWgpByWhere", ht);
            return lst_key;
        }

        /// <summary>
        /// 根据Id查询信息
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<SearchInfoWgpByContentM> SearchInfoWgpByContent(IList<Int64> Ids)
        {
            // Returns SearchInfoWgpByContentM rows, not InfoWgp, for the given Int64 ids.
            IList<SearchInfoWgpByContentM> _InfoWgpbyWhere = SqlMapper.QueryForList<SearchInfoWgpByContentM>("InfoWgp.SearchInfoWgpByContent", Ids);
            return _InfoWgpbyWhere;
        }

        /// <summary>
        /// 更新信息
        /// </summary>
        /// <param name="_InfoWgp"></param>
        /// <returns></returns>
        public int UpdateInfoWgp(InfoWgp _InfoWgp)
        {
            // Returns the affected-row count from the mapper.
            return SqlMapper.Update("InfoWgp.UpdateInfoWgp", _InfoWgp);
        }

        /// <summary>
        /// 插入信息
        /// </summary>
        /// <param name="_InfoWgp"></param>
        public void InsertInfoWgp(InfoWgp _InfoWgp)
        {
            SqlMapper.Insert("InfoWgp.InsertInfoWgp", _InfoWgp);
        }

        /// <summary>
        /// 按部门查询
        /// </summary>
        /// <param name="DepId"></param>
        /// <returns></returns>
        public IList<InfoWgpName> SearchWgpAccordingDep(int DepId)
        {
            // Runs the statement InfoWgp.SearWkpAccordingDep with the department id as its only
            // parameter.
            return SqlMapper.QueryForList<InfoWgpName>("InfoWgp.SearWkpAccordingDep", DepId);
        }

        //获取配置信息
        public IList<InfoWgp> GetInfoWgpInfo(IList<int> Id, IList<short> Status)
        {
            // Id is a list of int and Status a list of short; the keys must match the names the
            // statement binds.
            IDictionary prams = new Hashtable();
            prams.Add("Id", Id);
            prams.Add("Status", Status);
            IList<InfoWgp> _InfoWgp = SqlMapper.QueryForList<InfoWgp>("InfoWgp.GetInfoWgpInfo", prams);
            return _InfoWgp;
        }
    }
}
