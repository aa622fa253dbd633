/*
 * Wraps the BasDealersUser SQL map statements through the inherited SqlMapper, following the same
 * pattern as its sibling DAOs. It provides single, PageKey, id-list, count, insert and update
 * calls, plus a check and an info lookup that share one four-key Hashtable. The batch
 * UpdateBasDealersUser overload reuses the single-row update and insert statements, running every
 * update before any insert; it opens no transaction and keeps no state.
 */
using System;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using System.Collections;

namespace Data.DAO
{
    public class BasDealersUserDAO : BaseIBatisDao
    {

        public BasDealersUserDAO()
            : base("SqlMap.config")
        { }

        public BasDealersUser SearchSingleBasDealersUser(Int64 Id)
        {
            // The cast throws InvalidCastException if the statement maps to a type other than
            // BasDealersUser.
            BasDealersUser _BasDealersUser = (BasDealersUser)SqlMapper.QueryForObject("BasDealersUser.SearchSingleBasDealersUser", Id);
            return _BasDealersUser;
        }

        public IList<PageKey> SearchBasDealersUserByWhere(BasDealersUser _BasDealersUser)
        {
            IList<PageKey> _BasDealersUserList = SqlMapper.QueryForList<PageKey>("BasDealersUser.SearchBasDealersUserByWhere", _BasDealersUser);
            return _BasDealersUserList;
        }

        public IList<BasDealersUser> SearchBasDealersUserByContent(IList<Int64> Ids)
        {
            IList<BasDealersUser> _BasDealersUserList = SqlMapper.QueryForList<BasDealersUser>("BasDealersUser.SearchBasDealersUserByContent", Ids);
            return _BasDealersUserList;
        }

        public int UpdateBasDealersUser(BasDealersUser _BasDealersUser) 
        {
            // Returns the affected-row count; the batch overload below calls the same statement
            // but ignores the count.
            return SqlMapper.Update("BasDealersUser.UpdateBasDealersUser", _BasDealersUser);
        }

        public void InsertBasDealersUser(BasDealersUser _BasDealersUser) 
        {
            SqlMapper.Insert("BasDealersUser.InsertBasDealersUser", _BasDealersUser);
        }

        public int SearchBasDealersUserCount(IList<Int64> Ids)
        {
            // Returns the scalar the count statement selects for the given ids.
            int count = SqlMapper.QueryForObject<int>("BasDealersUser.SearchBasDealersUserCount", Ids);
            return count;
        }

        public IList<BasDealersUser> SearchBasDealersUserById(IList<Int64> Ids)
        {
            IList<BasDealersUser> _BasDealersUserList = SqlMapper.QueryForList<BasDealersUser>("BasDealersUser.SearchBasDealersUserById", Ids);
            return _BasDealersUserList;
        }

        /// <summary>
        /// 判断BasDealersUser是否存在
        /// </summary>
        /// <param name="Id">经销商员工关系ID</param>
        /// <param name="DealersId">经销商ID</param>
        /// <param name="UserId">员工ID</param>
        /// <param name="Status">员工在经销商状态：1、在职、2、离职</param>       
        /// <returns>返回BasDealersUser存在状态:0、不唯一，1、唯一</returns>
        public int CheckBasDealersUserExists(Int64 Id,
           Int64 DealersId,
           Int64 UserId,
           IList<Int16> Status)
        {
            // Every argument goes into the map, so a zero DealersId or UserId still reaches the
            // statement as 0 instead of being left out.
            IDictionary Hash = new Hashtable();
            Hash.Add("Id", Id);
            Hash.Add("DealersId", DealersId);
            Hash.Add("UserId", UserId);
            Hash.Add("Status", Status);
            // The int is passed back exactly as the statement yields it.
            int iRes = SqlMapper.QueryForObject<int>("BasDealersUser.CheckBasDealersUserExists", Hash);
            return iRes;
        }

        /// <summary>
        /// 获取BasDealersUser列表信息
        /// </summary>
        /// <param name="Id">经销商员工关系ID</param>
        /// <param name="DealersId">经销商ID</param>
        /// <param name="UserId">员工ID</param>
        /// <param name="Status">员工在经销商状态：1、在职、2、离职</param>       
        /// <returns>返回BasDealersUser列表</returns>
        public IList<BasDealersUser> GetBasDealersUserInfo(Int64 Id,
            Int64 DealersId,
            Int64 UserId,
            IList<Int16> Status)
        {
            // Same four keys and values as CheckBasDealersUserExists, so the two statements
            // receive identical filters.
            IDictionary Hash = new Hashtable();
            Hash.Add("Id", Id);
            Hash.Add("DealersId", DealersId);
            Hash.Add("UserId", UserId);
            Hash.Add("Status", Status);
            IList<BasDealersUser> iRes = SqlMapper.QueryForList<BasDealersUser>("BasDealersUser.GetBasDealersUserInfo", Hash);
            return iRes;
        }

        /// <summary>
        /// 基础经销商员工关系
        /// </summary>
        /// <param name="_Insert">添加的经销商员工关系</param> 
        /// <param name="_Update">更新的经销商员工关系</param> 
        /// <returns>返回状态：1、成功</returns>
        public int UpdateBasDealersUser(
            IList<BasDealersUser> _Insert,
            IList<BasDealersUser> _Update)
        {
            foreach (var _BasDealersUser in _Update)
            {
                // Updates run first, one per item, and their affected-row counts are discarded.
                SqlMapper.Update("BasDealersUser.UpdateBasDealersUser", _BasDealersUser);
            }
            foreach (var _BasDealersUser in _Insert)
            {
                // Inserts run after every update; with no catch here, an exception reaches the
                // caller after the earlier statements have already been issued.
                SqlMapper.Insert("BasDealersUser.InsertBasDealersUser", _BasDealersUser);
            }

            // Returns 1 whenever both loops complete, even when both lists are empty and no
            // statement ran.
            return 1;
        }
    }
}
