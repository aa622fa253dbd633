using Data.Common;
using Data.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Data.DAO
{
    /// <summary>
    /// Class 0: 數據库操作
    /// </summary>
    public class BasMeunAuthDAO : BaseIBatisDao
    {
        /// <summary>
        /// Constructor 0:數據庫操作
        /// </summary>
        public BasMeunAuthDAO() : base("SqlMap.config") { }

        /// <summary>
        /// Public Method 0:查找權限菜單
        /// </summary>
        /// <returns></returns>
        public IList<BasMeunAuth> SearchBasMeunAuth()
        {
            IList<BasMeunAuth> res = SqlMapper.QueryForList<BasMeunAuth>("BasMeunAuth.SearchBasMeunAuth", null);
            return res;
        }

        /// <summary>
        /// Public Method 1:根據条件查找權限菜單
        /// </summary>
        /// <param name="_BasMeunAuth">参數：實體类M</param>
        /// <returns></returns>
        public IList<PageKey> SearchBasMeunAuthByWhere(BasMeunAuth _BasMeunAuth)
        {
            IList<PageKey> res = SqlMapper.QueryForList<PageKey>("BasMeunAuth.SearchBasMeunAuthByWhere", _BasMeunAuth);
            return res;
        }

        /// <summary>
        /// Public Method 2:根據ID详细內容查找權限菜單
        /// </summary>
        /// <param name="Ids">參數：ID列表</param>
        /// <returns></returns>
        public IList<BasMeunAuth> SearchBasMeunAuthByContent(IList<long> Ids)
        {
            IList<BasMeunAuth> res = SqlMapper.QueryForList<BasMeunAuth>("BasMeunAuth.SearchBasMeunAuthByContent", Ids);
            return res;
        }

        /// <summary>
        /// Public Method 3:修改權限菜單
        /// </summary>
        /// <param name="_BasMeunAuth">_參數：實體类</param>
        /// <returns></returns>
        public int UpdateBasMeunAuth(BasMeunAuth _BasMeunAuth)
        {
            return SqlMapper.Update("BasMeunAuth.UpdateBasMeunAuth", _BasMeunAuth);
        }

        /// <summary>
        /// Public Method 4:插入權限菜單
        /// </summary>
        /// <param name="_BasMeunAuth">_參數：實體类M</param>
        public void InsertBasMeunAuth(BasMeunAuth _BasMeunAuth)
        {
            SqlMapper.Insert("BasMeunAuth.InsertBasMeunAuth", _BasMeunAuth);
        }
    }
}
