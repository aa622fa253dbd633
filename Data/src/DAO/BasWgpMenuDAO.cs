using Data.Common;
using Data.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Data.DAO
{
    /// <summary>
    /// Class 0: 數據库操作
    /// </summary>
    public class BasWgpMenuDAO : BaseIBatisDao
    {
        /// <summary>
        /// Constructor 0:數據庫操作
        /// </summary>
        public BasWgpMenuDAO() : base("SqlMap.config") { }
        
        /// <summary>
        /// Public Method 0:查找权限组菜单功能
        /// </summary>
        /// <returns></returns>
        public IList<BasWgpMenu> SearchBasWgpMenu()
        {
            IList<BasWgpMenu> res = SqlMapper.QueryForList<BasWgpMenu>("BasWgpMenu.SearchBasWgpMenu", null);
            return res;
        }

        /// <summary>
        /// Public Method 1:根据条件查找权限组菜单功能
        /// </summary>
        /// <param name="_BasWgpMenu">参数：实体类M</param>
        /// <returns></returns>
        public IList<PageKey> SearchBasWgpMenuByWhere(BasWgpMenu _BasWgpMenu)
        {
            IList<PageKey> res = SqlMapper.QueryForList<PageKey>("BasWgpMenu.SearchBasWgpMenuByWhere", _BasWgpMenu);
            return res;
        }

        /// <summary>
        /// Public Method 2:根据ID详细内容查找权限组菜单功能
        /// </summary>
        /// <param name="Ids">參數：ID列表</param>
        /// <returns></returns>
        public IList<BasWgpMenu> SearchBasWgpMenuByContent(IList<long> Ids)
        {
            IList<BasWgpMenu> res = SqlMapper.QueryForList<BasWgpMenu>("BasWgpMenu.SearchBasWgpMenuByContent", Ids);
            return res;
        }

        /// <summary>
        /// Public Method 3:修改权限组菜单功能
        /// </summary>
        /// <param name="_BasWgpMenu">參數：實體类</param>
        /// <returns></returns>
        public int UpdateBasWgpMenu(BasWgpMenu _BasWgpMenu)
        {
            return SqlMapper.Update("BasWgpMenu.UpdateBasWgpMenu", _BasWgpMenu);
        }

        /// <summary>
        /// Public Method 4:插入权限组菜单功能
        /// </summary>
        /// <param name="_BasWgpMenu">參數：實體类</param>
        public void InsertBasWgpMenu(BasWgpMenu _BasWgpMenu)
        {
            SqlMapper.Insert("BasWgpMenu.InsertBasWgpMenu", _BasWgpMenu);
        }

        /// <summary>
        /// Public Method 5:根据权限组查询菜单功能
        /// </summary>
        /// <param name="WgpId">参数：权限分组id</param>
        /// <returns></returns>
        public IList<BasWgpMenu> SearchBasWgpIdMenu(long WgpId) 
        {
            IList<BasWgpMenu> res = SqlMapper.QueryForList<BasWgpMenu>("BasWgpMenu.SearchWgpIdBasWgpMenu", WgpId);
            return res;
        }

        /// <summary>
        /// Public Method 6:获取新旧菜单功能对比
        /// </summary>
        /// <param name="WgpId">参数：权限组零时表</param>
        /// <returns></returns>
        public IList<ComparerM> SearchMenuAuthComparer(long WgpId) 
        {
            IList<ComparerM> res = SqlMapper.QueryForList<ComparerM>("BasWgpMenu.SearchBasWgpMenuComparer", WgpId);
            return res;
        }

        /// <summary>
        /// Public Method 7:批量修改权限菜单
        /// </summary>
        /// <param name="InsertBasWgpMenu">参数：insert实体类列表</param>
        /// <param name="UpdateBasWgpMenu">参数：update实体类列表</param>
        /// <returns></returns>
        public int UpdateBasWgpMenuList(IList<BasWgpMenu> InsertBasWgpMenu, IList<BasWgpMenu> UpdateBasWgpMenu) 
        {
            foreach (var item in UpdateBasWgpMenu)
            {
                SqlMapper.Update("BasWgpMenu.UpdateBasWgpMenu", item);
            }
            foreach (var item in InsertBasWgpMenu)
            {
                SqlMapper.Insert("BasWgpMenu.InsertBasWgpMenu", item);
            }
            return 1;
        }
    }
}
