using Data.Common;
using Data.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Data.DAO
{
    /// <summary>
    /// Class 0: 數據库操作
    /// </summary>
    public class BasSystemDAO : BaseIBatisDao
    {
        /// <summary>
        /// Constructor 0:數據庫操作
        /// </summary>
        public BasSystemDAO() : base("SqlMap.config") { }

        /// <summary>
        /// Public Method 0:查找权限系统
        /// </summary>
        /// <returns></returns>
        public IList<BasSystem> SearchBasSystem()
        {
            IList<BasSystem> res = SqlMapper.QueryForList<BasSystem>("BasSystem.SearchBasSystem", null);
            return res;
        }

        /// <summary>
        /// Public Method 1:根据条件查找权限系统
        /// </summary>
        /// <param name="_BasSystem">参数：实体类M</param>
        /// <returns></returns>
        public IList<PageKey> SearchBasSystemByWhere(BasSystem _BasSystem)
        {
            IList<PageKey> res = SqlMapper.QueryForList<PageKey>("BasSystem.SearchBasSystemByWhere", _BasSystem);
            return res;
        }

        /// <summary>
        /// Public Method 2:根据ID详细内容查找权限系统
        /// </summary>
        /// <param name="Ids">參數：ID列表</param>
        /// <returns></returns>
        public IList<BasSystem> SearchBasSystemByContent(IList<long> Ids)
        {
            IList<BasSystem> res = SqlMapper.QueryForList<BasSystem>("BasSystem.SearchBasSystemByContent", Ids);
            return res;
        }

        /// <summary>
        /// Public Method 3:修改权限系统
        /// </summary>
        /// <param name="_BasSystem">參數：實體类</param>
        /// <returns></returns>
        public int UpdateBasSystem(BasSystem _BasSystem)
        {
            return SqlMapper.Update("BasSystem.UpdateBasSystem", _BasSystem);
        }

        /// <summary>
        /// Public Method 4:插入权限系统
        /// </summary>
        /// <param name="_BasSystem">參數：實體类</param>
        public void InsertBasSystem(BasSystem _BasSystem)
        {
            SqlMapper.Insert("BasSystem.InsertBasSystem", _BasSystem);
        }
    }
}
