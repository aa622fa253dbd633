/*
 * Wraps the InfSoftInterface statements from SqlMap.config: single-row, keyed, by-id-list and
 * count queries, update and insert, plus per-software lookups and a batch write. Each method is
 * one call on the inherited SqlMapper, except UpdateSoftInterfaceList, which loops over two lists
 * using the same update and insert statements as the single-row methods. The two filter methods
 * build identical Hashtables from one Int64 id and three lists. The class keeps no state between
 * calls, so methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class InfSoftInterfaceDAO : BaseIBatisDao
    {
        public InfSoftInterfaceDAO() : base("SqlMap.config") { }
        /// <summary>
        /// 单条查询
        /// </summary>
        /// <returns></returns>
        public InfSoftInterface SearchSingleInfSoftInterface(long Id)
        {
            InfSoftInterface _InfSoftInterface = SqlMapper.QueryForObject<InfSoftInterface>("InfSoftInterface.SearchSingleInfSoftInterface", Id);
            return _InfSoftInterface;
        }

        /// <summary>
        /// 条件查询
        /// </summary>
        /// <returns></returns>
        public IList<PageKey> SearchInfSoftInterfaceByWhere(InfSoftInterface _InfSoftInterface)
        {
            // Returns PageKey rows rather than InfSoftInterface objects; full rows come from the
            // methods taking Int64 id lists.
            IList<PageKey> lst_key = SqlMapper.QueryForList<PageKey>("InfSoftInterface.SearchInfSoftInterfaceByWhere", _InfSoftInterface);
            return lst_key;
        }

        /// <summary>
        /// 根据Id查询
        /// </summary>
        /// <returns></returns>
        public IList<InfSoftInterface> SearchInfSoftInterfaceByContent(IList<Int64> Ids)
        {
            IList<InfSoftInterface> _InfSoftInterfacebyWhere = SqlMapper.QueryForList<InfSoftInterface>("InfSoftInterface.SearchInfSoftInterfaceByContent", Ids);
            return _InfSoftInterfacebyWhere;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="_InfSoftInterface"></param>
        /// <returns></returns>
        public int UpdateInfSoftInterface(InfSoftInterface _InfSoftInterface)
        {
            // Returns the affected-row count; 0 means the object's key matched no row.
            return SqlMapper.Update("InfSoftInterface.UpdateInfSoftInterface", _InfSoftInterface);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="_InfSoftInterface"></param>
        public void InsertInfSoftInterface(InfSoftInterface _InfSoftInterface)
        {
            // Any value Insert returns is discarded, so a generated key reaches the caller only
            // through the passed object if the mapping sets it.
            SqlMapper.Insert("InfSoftInterface.InsertInfSoftInterface", _InfSoftInterface);
        }

        /// <summary>
        /// 判断多ID情况下有几个记录数
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public int SearchInfSoftInterfaceCount(IList<Int64> Ids)
        {
            // The id list is the whole parameter and the count is read back as one int.
            return SqlMapper.QueryForObject<int>("InfSoftInterface.SearchInfSoftInterfaceCount", Ids);
        }
        /// <summary>
        /// 多条查询
        /// </summary>
        /// <returns></returns>
        public IList<InfSoftInterface> SearchInfSoftInterfaceById(IList<Int64> Ids)
        {
            IList<InfSoftInterface> _InfSoftInterfacebyWhere = SqlMapper.QueryForList<InfSoftInterface>("InfSoftInterface.SearchInfSoftInterfaceById", Ids);
            return _InfSoftInterfacebyWhere;
        }
        //查询软件数据接口是否存在
        public int CheckInfSoftInterfaceExists(Int64 Id,
            IList<short> Type, IList<int> SoftId, IList<short> Status)
        {
            // Type and Status are lists of short, SoftId a list of int and Id a single Int64; a
            // caller with one value still has to wrap it in a list.
            IDictionary prams = new Hashtable();
            prams.Add("Id", Id);
            prams.Add("Type", Type);
            prams.Add("SoftId", SoftId);
            prams.Add("Status", Status);
            return SqlMapper.QueryForObject<int>("InfSoftInterface.CheckInfSoftInterfaceExists", prams);
        }

        //获取配置信息
        public IList<InfSoftInterface> GetInfSoftInterfaceInfo(Int64 Id,
            IList<short> Type, IList<int> SoftId, IList<short> Status)
        {
            // Same four keys as CheckInfSoftInterfaceExists, so the count and the rows can be read
            // for one filter; keep both key sets in step.
            IDictionary prams = new Hashtable();
            prams.Add("Id", Id);
            prams.Add("Type", Type);
            prams.Add("SoftId", SoftId);
            prams.Add("Status", Status);
            IList<InfSoftInterface> _SoftInterface = SqlMapper.QueryForList<InfSoftInterface>("InfSoftInterface.GetInfSoftInterfaceInfo", prams);
            return _SoftInterface;
        }

        #region 单个软件的数据接口选项
        /// <summary>
        /// 单个软件的数据接口选项
        /// </summary>
        /// <param name="SoftId"></param>
        /// <returns></returns>
        public IList<ComparerM> InfSoftInterfaceBySoftId(int SoftId)
        {
            // The software id is the only parameter and each row becomes a ComparerM.
            return SqlMapper.QueryForList<ComparerM>("InfSoftInterface.InfSoftInterfaceBySoftId", SoftId);
        }
        #endregion

        #region 更新软件相关的数据接口
        /// <summary>
        /// 更新软件相关的数据接口
        /// </summary>
        /// <param name="_Insert"></param>
        /// <param name="_Update"></param>
        /// <returns></returns>
        public int UpdateSoftInterfaceList(IList<InfSoftInterface> _Insert, IList<InfSoftInterface> _Update)
        {
            // Every update in _Update runs before any insert in _Insert, each as a separate
            // statement call; nothing here opens a transaction, so a failure part way leaves
            // earlier statements applied unless the caller holds one. A null list throws as soon
            // as its loop starts.
            foreach (InfSoftInterface i in _Update)
            {
                SqlMapper.Update("InfSoftInterface.UpdateInfSoftInterface", i);
            }
            foreach (InfSoftInterface h in _Insert)
            {
                SqlMapper.Insert("InfSoftInterface.InsertInfSoftInterface", h);
            }
            // Always returns 1 once both loops finish, even when both lists are empty; the counts
            // from Update are not used.
            return 1;
        }
        #endregion
        /// <summary>
        /// 根据SoftId获取InterfaceId返回List
        /// </summary>
        /// <param name="SoftId"></param>
        /// <returns></returns>
        public IList<int> GetInterfaceBySoftId(int SoftId) {
            // Returns one int per row for the given software id.
            return SqlMapper.QueryForList<int>("InfSoftInterface.GetInterfaceBySoftId", SoftId);
        }
    }
}
