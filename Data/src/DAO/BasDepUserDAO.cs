/*
 * Reads and writes department–user link records, each method running one statement from the
 * BasDepUser namespace of the SQL map through the inherited SqlMapper. A method either passes its
 * single argument straight through as the parameter object or packs several arguments into a
 * Hashtable. The Hashtable keys must match the names the mapped statement reads. No state is kept
 * here between calls, so the methods can be called in any order, and optional arguments always
 * reach the statement with their default values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// 描述：科室用户对应关系表 DAO类
    /// </summary>
    public class BasDepUserDAO : BaseIBatisDao
    {
        /// <summary>
        /// Hands the SQL map configuration file name to the base class, whose SqlMapper every
        /// method below uses.
        /// </summary>
        public BasDepUserDAO() : base("SqlMap.config") {}

        /// <summary>
        /// 查找所有
        /// </summary>
        public IList<BasDepUser> SearchBasDepUser()
        {
            // A null parameter object is passed, so the statement takes no inputs and the result
            // is every row it selects.
            IList<BasDepUser> _BasDepUser = SqlMapper.QueryForList<BasDepUser>("BasDepUser.SearchBasDepUser", null);
            return _BasDepUser;
        }

        /// <summary>
        /// 根据用户获取科室信息
        /// </summary>
        public IList<BasDepUserDepId> SearchBasDepUserDepId(long UserId,int HspId  = -1)
        {
            // The key strings must equal the parameter names used in the mapped statement. When
            // the caller omits HspId, it is still sent, with the value -1.
            Hashtable ht = new Hashtable();
            ht.Add("UserId", UserId);
            ht.Add("HspId", HspId);
            IList<BasDepUserDepId> _BasDepUserDepId = SqlMapper.QueryForList<BasDepUserDepId>("BasDepUser.SearchBasDepUserDepId", ht);
            return _BasDepUserDepId;
        }
        
        /// <summary>
        ///  根据条件，取得id数据
        /// </summary>
        public IList<PageKey> SearchBasDepUserByWhere(BasDepUser _BasDepUser)
        {
            IList<PageKey> _BasDepUserKey = SqlMapper.QueryForList<PageKey>("BasDepUser.SearchBasDepUserByWhere", _BasDepUser);
            return _BasDepUserKey;
        }

        /// <summary>
        /// 根据id集合 查找数据
        /// </summary>
        public IList<BasDepUser> SearchBasDepUserByContent(IList<long> Ids)
        {
            // The id list itself is the parameter object, so the statement works on the collection
            // directly. An empty list is passed on unchanged.
            IList<BasDepUser> _BasDepUser = SqlMapper.QueryForList<BasDepUser>("BasDepUser.SearchBasDepUserByContent", Ids);
            return _BasDepUser;
        }

        /// <summary>
        /// 修改信息
        /// </summary>
        public int UpdateBasDepUser(BasDepUser _BasDepUser)
        {
            // Returns the affected-row count that Update reports, for example 0 when nothing
            // matched.
            return SqlMapper.Update("BasDepUser.UpdateBasDepUser", _BasDepUser);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        public void InsertBasDepUser(BasDepUser _BasDepUser)
        {
            // Whatever Insert returns is discarded, so this method gives the caller nothing back.
            SqlMapper.Insert("BasDepUser.InsertBasDepUser", _BasDepUser);
        }

        /// <summary>
        /// 查找用户科室下拉信息
        /// </summary>
        public IList<ComparerM> SearchBasDepUserComparer(long UserId,int HspId = -1)
        {
            // Uses the same two keys and defaults as SearchBasDepUserDepId but a different
            // statement, with rows mapped to ComparerM.
            IDictionary ht = new Hashtable();
            ht.Add("UserId", UserId);
            ht.Add("HspId", HspId);
            IList<ComparerM> _ComparerM =
                SqlMapper.QueryForList<ComparerM>("BasDepUser.SearchBasDepUserComparer", ht);
            return _ComparerM;
        }

        /// <summary>
        /// 获取当前用户信息
        /// </summary>
        public long GetCurUserInfo(long UserId, int DeptId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("UserId", UserId);
            ht.Add("DeptId", DeptId);

            // QueryForObject returns an untyped object. Convert.ToInt64 turns a boxed int 42 into
            // 42L and a null result into 0, so 0 also comes back when no row is found.
            return Convert.ToInt64(SqlMapper.QueryForObject("BasDepUser.GetCurUserInfo", ht));
        }

        /// <summary>
        /// 获取归属医生
        /// </summary>
        public long GetUserByReceiveId(long ReceiveId)
        {
            // The statement id is GetUserIdByReceiveId, not the method name. The id is a scalar
            // parameter, and the same null-to-0 conversion applies.
            return Convert.ToInt64(SqlMapper.QueryForObject("BasDepUser.GetUserIdByReceiveId", ReceiveId));
        }
        
        /// <summary>
        /// Sends the whole user id list as the parameter object and maps each returned row to
        /// ComparerMV2.
        /// </summary>
        public IList<ComparerMV2> GetAllDepUserComparer(IList<long> UserId)
        {
            IList<ComparerMV2> cmv2 = SqlMapper.QueryForList<ComparerMV2>("BasDepUser.GetAllDepUserComparer", UserId);
            return cmv2;
        }

        /// <summary>
        /// 内部接口: 获取检验预约开单科室下面的医生
        /// </summary>
        /// <param name="DepId">检验预约开单科室Id</param>
        /// <returns></returns>
        public IList<BasDepUsers> GetInspDocByDepId(int DepId)
        {
             return SqlMapper.QueryForList<BasDepUsers>("BasDepUser.GetInspDocByDepId", DepId);
        }

        /// <summary>
        /// 获取同步科室人员信息
        /// </summary>
        /// <param name="HspId"></param>
        /// <returns></returns>
        public IList<BasDepUsers> GetDepUserInfo(int HspId=-1,string Type="")
        {
            // Both defaults are sent as values: HspId as -1, and Type as an empty string rather
            // than null.
            IDictionary ht = new Hashtable();
            ht.Add("HspId", HspId);
            ht.Add("Type", Type);
            return SqlMapper.QueryForList<BasDepUsers>("BasDepUser.GetDepUserInfo", ht);
        }

        /// <summary>
        /// 通过获取响应科室下的人员信息
        /// </summary>
        /// <param name="DepId"></param>
        /// <param name="JobLevel"></param>
        /// <param name="DepIds"></param>
        /// <returns></returns>
        public IList<BasDepUsers> GetUserInfoByDepId(int DepId, short JobLevel = -1, IList<int> DepIds = null)
        {
            IDictionary ht = new Hashtable();
            ht.Add("DepId", DepId);
            ht.Add("JobLevel", JobLevel);
            // The DepIds key is added even when the list defaults to null, so the statement always
            // receives all three keys.
            ht.Add("DepIds", DepIds);
            return SqlMapper.QueryForList<BasDepUsers>("BasDepUser.GetUserInfoByDepId", ht);
        }

        /// <summary>
        /// 通过医院获取职工用户
        /// </summary>
        /// <param name="HspId"></param>
        /// <param name="JobLevel"></param>
        /// <param name="DepId"></param>
        /// <param name="UserStatus"></param>
        /// <returns></returns>
        public IList<BasDepUsers> GetUserInfoByHspId(int HspId, short JobLevel = -1, int DepId = -1, short UserStatus = -1)
        {
            IDictionary ht = new Hashtable();
            ht.Add("HspId", HspId);
            ht.Add("JobLevel", JobLevel);
            ht.Add("DepId", DepId);
            ht.Add("UserStatus", UserStatus);
            return SqlMapper.QueryForList<BasDepUsers>("BasDepUser.GetUserInfoByHspId", ht);
        }

        /// <summary>
        /// 修改科室权限数据
        /// </summary>
        /// <param name="_Insert"></param>
        /// <param name="_Update"></param>
        /// <returns></returns>
        public int UpdateBasDepUser(IList<BasDepUser> _Insert, IList<BasDepUser> _Update) {
            // Updates run before inserts, each as a separate mapper call. A null list makes its
            // foreach throw NullReferenceException, after any earlier calls have already run.
            foreach (BasDepUser _BasDepUser in _Update)
            {
                SqlMapper.Update("BasDepUser.UpdateBasDepUser", _BasDepUser);
            }
            foreach (BasDepUser _BasDepUser in _Insert)
            {
                SqlMapper.Insert("BasDepUser.InsertBasDepUser", _BasDepUser);
            }
            // Returns 1 whatever the per-row Update counts were, so the result tells nothing about
            // how many rows changed.
            return 1;
        }
    }
}
