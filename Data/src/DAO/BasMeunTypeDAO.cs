using System;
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
    public class BasMeunTypeDAO : BaseIBatisDao
    {
        /// <summary>
        /// Constructor 0:數據庫操作
        /// </summary>
        public BasMeunTypeDAO() : base("SqlMap.config") { }

        /// <summary>
        /// Public Method 0:查找單条數據
        /// </summary>
        /// <param name="Id">參数：Id</param>
        /// <returns></returns>
        public BasMeunType SearchSingleBasMeunType(long Id)
        {
            BasMeunType res = SqlMapper.QueryForObject<BasMeunType>("BasMeunType.SearchSingleBasMeunType", Id);
            return res;
        }

        /// <summary>
        /// Public Method 1:根据条件查找菜单业务
        /// </summary>
        /// <param name="_BasMeunType">参数：实体类M</param>
        /// <returns></returns>
        public IList<PageKey> SearchBasMeunTypeByWhere(BasMeunType _BasMeunType)
        {
            IList<PageKey> res = SqlMapper.QueryForList<PageKey>("BasMeunType.SearchBasMeunTypeByWhere", _BasMeunType);
            return res;
        }

        /// <summary>
        /// Public Method 2:根据ID详细内容查找菜单业务
        /// </summary>
        /// <param name="Ids">参数：ID列表</param>
        /// <returns></returns>
        public IList<BasMeunType> SearchBasMeunTypeByContent(IList<long> Ids)
        {
            IList<BasMeunType> res = SqlMapper.QueryForList<BasMeunType>("BasMeunType.SearchBasMeunTypeByContent", Ids);
            return res;
        }

        /// <summary>
        /// Public Method 3:修改菜单业务
        /// </summary>
        /// <param name="_BasMeunType">参数：实体类</param>
        /// <returns></returns>
        public int UpdateBasMeunType(BasMeunType _BasMeunType)
        {
            return SqlMapper.Update("BasMeunType.UpdateBasMeunType", _BasMeunType);
        }

        /// <summary>
        /// Public Method 4:插入菜单业务
        /// </summary>
        /// <param name="_BasMeunType">参数：实体类</param>
        public void InsertBasMeunType(BasMeunType _BasMeunType)
        {
            SqlMapper.Insert("BasMeunType.InsertBasMeunType", _BasMeunType);
        }

        /// <summary>
        /// Public Method 5:獲取viewCount
        /// </summary>
        /// <param name="Ids">參數：ID列表</param>
        /// <returns></returns>
        public int SearchBasMeunTypeCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("BasMeunType.SearchBasMeunTypeCount", Ids);
        }

        /// <summary>
        /// Public Method 6:根據Id查詢所有確定的菜單級別
        /// </summary>
        /// <param name="Ids">參數：Id</param>
        /// <returns></returns>
        public IList<BasMeunType> SearchBasMeunTypeById(IList<long> Ids)
        {
            IList<BasMeunType> res = SqlMapper.QueryForList<BasMeunType>("BasMeunType.SearchBasMeunTypeById", Ids);
            return res;
        }

        /// <summary>
        /// Public Method 7:判斷數據庫中是否已存在
        /// </summary>
        /// <param name="Id">參數：Id</param>
        /// <param name="MeunId">參數：MeunId</param>
        /// <param name="Status">參數：Status</param>
        /// <param name="Type">參數：Type</param>
        /// <returns></returns>
        public int CheckBasMeunTypeExists(long Id, IList<int> MeunId, IList<Int16> Status, IList<Int16> Type)
        {
            IDictionary Hash = new Hashtable();
            Hash.Add("Id", Id);
            Hash.Add("MeunId", MeunId);
            Hash.Add("Status", Status);
            Hash.Add("Type", Type);
            return SqlMapper.QueryForObject<int>("BasMeunType.CheckBasMeunTypeExists", Hash);
        }

        /// <summary>
        /// Public Method 8:存在時獲取詳細信息
        /// </summary>
        /// <param name="Id">參數：Id</param>
        /// <param name="MeunId">參數：MeunId</param>
        /// <param name="Status">參數：Status</param>
        /// <param name="Type">參數：Type</param>
        /// <returns></returns>
        public IList<BasMeunType> GetBasMeunTypeInfo(long Id, IList<int> MeunId, IList<Int16> Status, IList<Int16> Type)
        {
            IDictionary Hash = new Hashtable();
            Hash.Add("Id", Id);
            Hash.Add("MeunId", MeunId);
            Hash.Add("Status", Status);
            Hash.Add("Type", Type);
            IList<BasMeunType> res = SqlMapper.QueryForList<BasMeunType>("BasMeunType.GetBasMeunTypeInfo", Hash);
            return res;
        }

        /// <summary>
        /// Public Method 9:在业务表id基础上修改
        /// </summary>
        /// <param name="insert">参数：insert实体类列表</param>
        /// <param name="update">参数：update实体类列表</param>
        /// <returns></returns>
        public int UpdateBasMeunType(IList<BasMeunType> insert, IList<BasMeunType> update)
        {
            foreach (var item in update)
            {
                SqlMapper.Update("BasMeunType.UpdateBasMeunType", item);
            }
            foreach (var item in insert)
            {
                SqlMapper.Insert("BasMeunType.InsertBasMeunType", item);
            }
            return 1;
        }
    }
}
