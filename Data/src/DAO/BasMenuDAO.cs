/*
 * Maps a menu's string identifier to its numeric Id through a single iBatis statement in the
 * "BasMenu" namespace.
 */
using Data.Common;

namespace Data.DAO
{
    /// <summary>
    /// 菜单 (BasMenu)
    /// </summary>
    public class BasMenuDAO : BaseIBatisDao
    {
        public BasMenuDAO() : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 根据菜单标识取菜单Id
        /// </summary>
        public int GetIdByNameId(string NameId)
        {
            return SqlMapper.QueryForObject<int>("BasMenu.GetIdByNameId", NameId);
        }
    }
}
