/*
 * Counts, through one iBatis statement, the permission rows of a given type that the user's work
 * groups hold in a hospital. A caller can treat a result above zero as "allowed".
 */
using System.Collections;
using Data.Common;

namespace Data.DAO
{
    /// <summary>
    /// 工作组功能权限 (BasFunctionWgp)
    /// </summary>
    public class BasFunctionWgpDAO : BaseIBatisDao
    {
        public BasFunctionWgpDAO() : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 用户所在工作组拥有该类权限的条数
        /// </summary>
        /// <param name="HspId">医院ID</param>
        /// <param name="Type">1报表权限 2仪器权限 3操作权限</param>
        /// <param name="UserId">用户ID</param>
        public int CheckExistsByType(int HspId, int Type, long UserId)
        {
            // HspId, Type and UserId must match the statement's parameter names. UserId is stored
            // as a long, unlike the two int keys.
            IDictionary map = new Hashtable();
            map.Add("HspId", HspId);
            map.Add("Type", Type);
            map.Add("UserId", UserId);
            return SqlMapper.QueryForObject<int>("BasFunctionWgp.CheckExistsByType", map);
        }
    }
}
