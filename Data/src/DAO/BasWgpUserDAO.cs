/*
 * Data access for the user–work-group relation table, built on an iBatis SqlMapper: each method
 * packs its arguments into a parameter (an entity, a list, a scalar or a Hashtable) and runs a
 * named BasWgpUser.* mapped statement, returning the mapped rows, ids, a single number or the
 * update result. SearchBasWgpUserByWhere yields PageKey rows, while SearchBasWgpUserByContent
 * loads full rows for a list of long ids. UpdateWgpUserList batches the single-row insert and
 * update methods.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// 描述：用户工作组关系表 DAO类
    /// </summary>
    public class BasWgpUserDAO : BaseIBatisDao
    {
        /// <summary>
        /// Every statement id used below must exist in the SQL map reached through the
        /// configuration named here.
        /// </summary>
        public BasWgpUserDAO() : base("SqlMap.config") {}

        /// <summary>
        /// 查找所有
        /// </summary>
        public IList<BasWgpUser> SearchBasWgpUser()
        {
            // The null parameter means the statement receives no filter values.
            IList<BasWgpUser> _BasWgpUser = SqlMapper.QueryForList<BasWgpUser>("BasWgpUser.SearchBasWgpUser", null);
            return _BasWgpUser;
        }
        
        /// <summary>
        ///  根据条件，取得id数据
        /// </summary>
        public IList<PageKey> SearchBasWgpUserByWhere(BasWgpUser _BasWgpUser)
        {
            IList<PageKey> _BasWgpUserKey = SqlMapper.QueryForList<PageKey>("BasWgpUser.SearchBasWgpUserByWhere", _BasWgpUser);
            return _BasWgpUserKey;
        }

        /// <summary>
        /// 根据id集合 查找数据
        /// </summary>
        public IList<BasWgpUser> SearchBasWgpUserByContent(IList<long> Ids)
        {
            IList<BasWgpUser> _BasWgpUser = SqlMapper.QueryForList<BasWgpUser>("BasWgpUser.SearchBasWgpUserByContent", Ids);
            return _BasWgpUser;
        }

        /// <summary>
        /// 修改信息
        /// </summary>
        public int UpdateBasWgpUser(BasWgpUser _BasWgpUser)
        {
            return SqlMapper.Update("BasWgpUser.UpdateBasWgpUser", _BasWgpUser);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        public void InsertBasWgpUser(BasWgpUser _BasWgpUser)
        {
            SqlMapper.Insert("BasWgpUser.InsertBasWgpUser", _BasWgpUser);
        }

        /// <summary>
        /// 根据工作组ID和医院ID查询用户ID集合
        /// </summary>
        /// <param name="WgpId"></param>
        /// <returns></returns>
        public IList<BasWgpUser> SearchBasWgpUserIdList(long WgpId,int HspId)
        {
            // Hashtable keys are case-sensitive, so "WgpId" and "HspId" must match the parameter
            // names the mapped statement reads.
            Hashtable ht = new Hashtable();
            ht.Add("WgpId", WgpId);
            ht.Add("HspId", HspId);
            return SqlMapper.QueryForList<BasWgpUser>("BasWgpUser.SearchBasWgpUserIdList", ht);
        }

        /// <summary>
        /// 根据工作组Id 查找对应的医生
        /// </summary>
        /// <param name="wgpId">工作组Id</param>
        /// <returns></returns>
        public IList<ComparerM> SearchWgpIdUserComparer(int wgpId,int HspId)
        {
            // wgpId is an int here, while SearchBasWgpUserIdList boxes a long under the same key.
            Hashtable ht = new Hashtable();
            ht.Add("WgpId", wgpId);
            ht.Add("HspId", HspId);
            IList<ComparerM> _ComparerM =
                SqlMapper.QueryForList<ComparerM>("BasWgpUser.SearchWgpIdUserComparer", ht);
            return _ComparerM;
        }
        /// <summary>
        /// 根据条件，取得id数据
        /// </summary>
        public IList<PageKey> GetBasWgpUserByWhere(short Status, int WgpId, long UserId,long Id = -1)
        {
            IDictionary ht = new Hashtable();
            ht.Add("Status", Status);
            ht.Add("WgpId", WgpId);
            ht.Add("UserId", UserId);
            // Id is always added, holding -1 when the caller omits it, so the statement sees the
            // key on every call.
            ht.Add("Id", Id);
            IList<PageKey> _BasWgpUserKey = SqlMapper.QueryForList<PageKey>("BasWgpUser.GetBasWgpUserByWhere", ht);
            return _BasWgpUserKey;
        }
        /// <summary>
        /// 修改或者插入工作组用户数据
        /// </summary>
        /// <param name="InsertBasWgpUserList"></param>
        /// <param name="UpdateWgpUserList"></param>
        /// <returns></returns>
        public int UpdateWgpUserList(IList<BasWgpUser> InsertBasWgpUserList, IList<BasWgpUser> UpdateWgpUserList) {
            // All inserts run before any update, one statement call per row. Nothing here opens a
            // transaction, so unless the caller wraps this call in one, a failure part way leaves
            // the earlier rows written. A null list throws, and empty lists simply skip their
            // loop.
            foreach (BasWgpUser _BasWgpUser in InsertBasWgpUserList)
            {
                InsertBasWgpUser(_BasWgpUser);
            }
            foreach (BasWgpUser _BasWgpUser in UpdateWgpUserList)
            {
                UpdateBasWgpUser(_BasWgpUser);
            }
            // The affected-row counts from UpdateBasWgpUser are discarded, so the result is 1
            // whatever was written.
            return 1;
        }
        /// <summary>
        /// 查询是否已经添加过
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="Status"></param>
        /// <param name="WgpId"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public int CheckBasWgpUserExists(long Id, IList<short> Status,IList<int> WgpId,  long UserId)
        {
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            // Status and WgpId go in as whole lists for the statement to match against several
            // values. An empty list is passed on unchanged.
            ht.Add("Status", Status);
            ht.Add("WgpId", WgpId);
            ht.Add("UserId", UserId);

            // QueryForObject<int> maps the statement's single result value to an int.
            return SqlMapper.QueryForObject<int>("BasWgpUser.CheckBasWgpUserExists", ht);
        }
        /// <summary>
        /// 根据当前医生获取所在工作组
        /// </summary>
        /// <param name="UserId">userId</param>
        /// <returns></returns>
        public IList<int> GetWgpIdByUserId(long UserId)
        {
            // UserId is passed as the bare parameter object rather than inside a map.
            return SqlMapper.QueryForList<int>("BasWgpUser.GetWgpIdByUserId", UserId);
        }

        public IList<GetWgpInfoByUserId> GetWgpInfoByUserId(long UserId)
        {
            return SqlMapper.QueryForList<GetWgpInfoByUserId>("BasWgpUser.GetWgpInfoByUserId", UserId);
        }

        public IList<BasWgpUser> GetBasWgpUserInfo(long Id, IList<short> Status, IList<int> WgpId, long UserId)
        {
            // The keys match those of CheckBasWgpUserExists, but the matching rows are returned
            // instead of a number.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("Status", Status);
            ht.Add("WgpId", WgpId);
            ht.Add("UserId", UserId);
            return SqlMapper.QueryForList<BasWgpUser>("BasWgpUser.GetBasWgpUserInfo", ht);
        }
    }
}
