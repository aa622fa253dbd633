using Data.Common;
using Data.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Data.DAO
{
    /// <summary>
    /// Class 0: 數據库操作
    /// </summary>
    public class BasSystemShowDAO : BaseIBatisDao
    {
        /// <summary>
        /// Constructor 0:數據庫操作
        /// </summary>
        public BasSystemShowDAO() : base("SqlMap.config") { }

        /// <summary>
        /// Public Method 0:查找系统账号对应菜单
        /// </summary>
        /// <returns></returns>
        public IList<BasSystemShow> SearchBasSystemShow()
        {
            IList<BasSystemShow> res = SqlMapper.QueryForList<BasSystemShow>("BasSystemShow.SearchBasSystemShow", null);
            return res;
        }

        /// <summary>
        /// Public Method 1:根据条件查找系统账号对应菜单
        /// </summary>
        /// <param name="_BasSystemShow">参数：实体类M</param>
        /// <returns></returns>
        public IList<PageKey> SearchBasSystemShowByWhere(BasSystemShow _BasSystemShow)
        {
            IList<PageKey> res = SqlMapper.QueryForList<PageKey>("BasSystemShow.SearchBasSystemShowByWhere", _BasSystemShow);
            return res;
        }

        /// <summary>
        /// Public Method 2:根据ID详细内容查找系统账号对应菜单
        /// </summary>
        /// <param name="Ids">參數：ID列表</param>
        /// <returns></returns>
        public IList<BasSystemShow> SearchBasSystemShowByContent(IList<long> Ids)
        {
            IList<BasSystemShow> res = SqlMapper.QueryForList<BasSystemShow>("BasSystemShow.SearchBasSystemShowByContent", Ids);
            return res;
        }

        /// <summary>
        /// Public Method 3:修改系统账号对应菜单
        /// </summary>
        /// <param name="_BasSystemShow">參數：實體类</param>
        /// <returns></returns>
        public int UpdateBasSystemShow(BasSystemShow _BasSystemShow)
        {
            return SqlMapper.Update("BasSystemShow.UpdateBasSystemShow", _BasSystemShow);
        }

        /// <summary>
        /// Public Method 4:插入系统账号对应菜单
        /// </summary>
        /// <param name="_BasSystemShow">參數：實體类</param>
        public void InsertBasSystemShow(BasSystemShow _BasSystemShow)
        {
            SqlMapper.Insert("BasSystemShow.InsertBasSystemShow", _BasSystemShow);
        }
    }
}
