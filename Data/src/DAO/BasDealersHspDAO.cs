/*
 * Wraps the BasDealersHsp SQL map statements through the inherited SqlMapper, with the same
 * single, PageKey, id-list, count, insert and update methods as its sibling DAOs.
 * GetBasDealersHspInfo adds two optional list keys to the four-key filter map it shares with the
 * existence check. The batch UpdateBasDealersHsp overload reuses the single-row statements and
 * runs every update before any insert; it opens no transaction.
 */
using System;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using System.Collections;

namespace Data.DAO
{
    public class BasDealersHspDAO : BaseIBatisDao
    {

        public BasDealersHspDAO()
            : base("SqlMap.config")
        { }

        public BasDealersHsp SearchSingleBasDealersHsp(Int64 Id)
        {
            // The cast throws InvalidCastException if the statement maps to a type other than
            // BasDealersHsp.
            BasDealersHsp _BasDealersHsp = (BasDealersHsp)SqlMapper.QueryForObject("BasDealersHsp.SearchSingleBasDealersHsp", Id);
            return _BasDealersHsp;
        }

        public IList<PageKey> SearchBasDealersHspByWhere(BasDealersHsp _BasDealersHsp)
        {
            IList<PageKey> _BasDealersHspList = SqlMapper.QueryForList<PageKey>("BasDealersHsp.SearchBasDealersHspByWhere", _BasDealersHsp);
            return _BasDealersHspList;
        }

        public IList<BasDealersHsp> SearchBasDealersHspByContent(IList<Int64> Ids)
        {
            IList<BasDealersHsp> _BasDealersHspList = SqlMapper.QueryForList<BasDealersHsp>("BasDealersHsp.SearchBasDealersHspByContent", Ids);
            return _BasDealersHspList;
        }

        public int UpdateBasDealersHsp(BasDealersHsp _BasDealersHsp) 
        {
            // Returns the affected-row count; 0 means no row matched.
            return SqlMapper.Update("BasDealersHsp.UpdateBasDealersHsp", _BasDealersHsp);
        }

        public void InsertBasDealersHsp(BasDealersHsp _BasDealersHsp) 
        {
            SqlMapper.Insert("BasDealersHsp.InsertBasDealersHsp", _BasDealersHsp);
        }

        public int SearchBasDealersHspCount(IList<Int64> Ids)
        {
            int count = SqlMapper.QueryForObject<int>("BasDealersHsp.SearchBasDealersHspCount", Ids);
            return count;
        }

        public IList<BasDealersHsp> SearchBasDealersHspById(IList<Int64> Ids)
        {
            IList<BasDealersHsp> _BasDealersHspList = SqlMapper.QueryForList<BasDealersHsp>("BasDealersHsp.SearchBasDealersHspById", Ids);
            return _BasDealersHspList;
        }

        /// <summary>
        /// 判断BasDealersHsp是否存在
        /// </summary>
        /// <param name="Id">经销商与HSP对接ID</param>
        /// <param name="DealersId">经销商ID</param>
        /// <param name="HspId">对接HSP机构ID</param>
        /// <param name="Status">状态：1、已对接、2、已解除</param>       
        /// <returns>返回BasDealersHsp存在状态:0、不唯一，1、唯一</returns>
        public int CheckBasDealersHspExists(Int64 Id,
           Int64 DealersId,
           IList<int> HspId,
           IList<Int16> Status)
        {
            // All four arguments are stored under their own names; HspId and Status are passed as
            // list objects.
            IDictionary Hash = new Hashtable();
            Hash.Add("Id", Id);
            Hash.Add("DealersId", DealersId);
            Hash.Add("HspId", HspId);
            Hash.Add("Status", Status);
            int iRes = SqlMapper.QueryForObject<int>("BasDealersHsp.CheckBasDealersHspExists", Hash);
            return iRes;
        }

        /// <summary>
        /// 获取BasDealersHsp列表信息
        /// </summary>
        /// <param name="Id">经销商与HSP对接ID</param>
        /// <param name="DealersId">经销商ID</param>
        /// <param name="HspId">对接HSP机构ID</param>
        /// <param name="Status">状态：1、已对接、2、已解除</param>
        /// <param name="NotDealersId">不等于的经销商：排除掉选定的经销商</param>        
        /// <returns>返回BasDealersHsp列表</returns>
        public IList<BasDealersHsp> GetBasDealersHspInfo(Int64 Id,
            Int64 DealersId,
            IList<int> HspId,
            IList<Int16> Status, IList<int> NotDealersId = null, IList<Int64> DealersIds = null)
        {
            // NotDealersId and DealersIds default to null but are still added, since Hashtable
            // accepts null values, so the statement sees both keys even when the caller omits
            // them.
            IDictionary Hash = new Hashtable();
            Hash.Add("Id", Id);
            Hash.Add("DealersId", DealersId);
            Hash.Add("HspId", HspId);
            Hash.Add("Status", Status);
            Hash.Add("NotDealersId", NotDealersId);
            Hash.Add("DealersIds", DealersIds);
            IList<BasDealersHsp> iRes = SqlMapper.QueryForList<BasDealersHsp>("BasDealersHsp.GetBasDealersHspInfo", Hash);
            return iRes;
        }

        /// <summary>
        /// 基础经销商HSP对接
        /// </summary>
        /// <param name="_Insert">添加的经销商HSP对接</param> 
        /// <param name="_Update">更新的经销商HSP对接</param> 
        /// <returns>返回状态：1、成功</returns>
        public int UpdateBasDealersHsp(
            IList<BasDealersHsp> _Insert,
            IList<BasDealersHsp> _Update)
        {
            foreach (var _BasDealersHsp in _Update)
            {
                // Affected-row counts from these updates are not collected, so an item that
                // matches no row is not reported.
                SqlMapper.Update("BasDealersHsp.UpdateBasDealersHsp", _BasDealersHsp);
            }
            foreach (var _BasDealersHsp in _Insert)
            {
                // Inserts follow all updates; an exception here propagates to the caller after the
                // earlier updates have been issued.
                SqlMapper.Insert("BasDealersHsp.InsertBasDealersHsp", _BasDealersHsp);
            }

            // Returns 1 once both loops finish, including when both lists are empty.
            return 1;
        }
    }
}
