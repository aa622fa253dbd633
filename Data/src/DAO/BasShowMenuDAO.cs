using Data.Common;
using Data.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using IBatisNet.DataMapper.Exceptions;
using System.Collections;

namespace Data.DAO
{
    /// <summary>
    /// Class 0: 數據库操作
    /// </summary>
    public class BasShowMenuDAO : BaseIBatisDao
    {
        /// <summary>
        /// Constructor 0:數據庫操作
        /// </summary>
        public BasShowMenuDAO() : base("SqlMap.config") { }
        
        /// <summary>
        /// Public Method 0:查找菜单显示
        /// </summary>
        /// <returns></returns>
        public IList<BasShowMenu> SearchBasShowMenu()
        {
            IList<BasShowMenu> res = SqlMapper.QueryForList<BasShowMenu>("BasShowMenu.SearchBasShowMenu", null);
            return res;
        }

        /// <summary>
        /// Public Method 1:根据条件查找菜单显示
        /// </summary>
        /// <param name="_BasShowMenu">参数：实体类M</param>
        /// <returns></returns>
        public IList<PageKey> SearchBasShowMenuByWhere(BasShowMenu _BasShowMenu)
        {
            IList<PageKey> res = SqlMapper.QueryForList<PageKey>("BasShowMenu.SearchBasShowMenuByWhere", _BasShowMenu);
            return res;
        }
        /// <summary>
        /// Public Method 2:根据ID详细内容查找菜单显示
        /// </summary>
        /// <param name="Ids">參數：ID列表</param>
        /// <returns></returns>
        public IList<BasShowMenu> SearchBasShowMenuByContent(IList<long> Ids)
        {
            IList<BasShowMenu> res = SqlMapper.QueryForList<BasShowMenu>("BasShowMenu.SearchBasShowMenuByContent", Ids);
            return res;
        }

        /// <summary>
        /// Public Method 3:修改菜单显示
        /// </summary>
        /// <param name="_BasShowMenu">參數：實體类</param>
        /// <returns></returns>
        public int UpdateBasShowMenu(BasShowMenu _BasShowMenu)
        {
            return SqlMapper.Update("BasShowMenu.UpdateBasShowMenu", _BasShowMenu);
        }

        /// <summary>
        /// Public Method 4:插入菜单显示
        /// </summary>
        /// <param name="_BasShowMenu">參數：實體类</param>
        public void InsertBasShowMenu(BasShowMenu _BasShowMenu)
        {
            SqlMapper.Insert("BasShowMenu.InsertBasShowMenu", _BasShowMenu);
        }
    }
}
