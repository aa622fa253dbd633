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
    public class BasProfSumDAO : BaseIBatisDao
    {
        /// <summary>
        /// Constructor 0:數據庫操作
        /// </summary>
        public BasProfSumDAO() : base("SqlMap.config") { }

        /// <summary>
        /// Public Method 0:查找专业小组统计视图
        /// </summary>
        /// <returns></returns>
        public IList<BasProfSum> SearchBasProfSum()
        {
            IList<BasProfSum> res = SqlMapper.QueryForList<BasProfSum>("BasProfSum.SearchBasProfSum", null);
            return res;
        }

        /// <summary>
        /// Public Method 1:根据条件查找专业小组统计视图
        /// </summary>
        /// <param name="_BasProfSum">参数：实体类M</param>
        /// <returns></returns>
        public IList<PageKey> SearchBasProfSumByWhere(BasProfSum _BasProfSum)
        {
            IList<PageKey> res = SqlMapper.QueryForList<PageKey>("BasProfSum.SearchBasProfSumByWhere", _BasProfSum);
            return res;
        }

        /// <summary>
        /// Public Method 2:根据ID详细内容查找专业小组统计视图
        /// </summary>
        /// <param name="Ids">參數：ID列表</param>
        /// <returns></returns>
        public IList<BasProfSum> SearchBasProfSumByContent(IList<long> Ids)
        {
            IList<BasProfSum> res = SqlMapper.QueryForList<BasProfSum>("BasProfSum.SearchBasProfSumByContent", Ids);
            return res;
        }

        /// <summary>
        /// Public Method 3:修改专业小组统计视图
        /// </summary>
        /// <param name="_BasProfSum">參數：實體类</param>
        /// <returns></returns>
        public int UpdateBasProfSum(BasProfSum _BasProfSum)
        {
            return SqlMapper.Update("BasProfSum.UpdateBasProfSum", _BasProfSum);
        }

        /// <summary>
        /// Public Method 4:插入专业小组统计视图
        /// </summary>
        /// <param name="_BasProfSum">參數：實體类</param>
        public void InsertBasProfSum(BasProfSum _BasProfSum)
        {
            SqlMapper.Insert("BasProfSum.InsertBasProfSum", _BasProfSum);
        }

        /// <summary>
        /// Public Method 5:獲取viewCount
        /// </summary>
        /// <param name="Ids">參數：ID列表</param>
        /// <returns></returns>
        public int SearchBasProfSumCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("BasProfSum.SearchBasProfSumCount", Ids);
        }

        /// <summary>
        /// Public Method 6:根據Id查詢所有確定的专业小组统计视图
        /// </summary>
        /// <param name="Ids">參數：Id</param>
        /// <returns></returns>
        public IList<BasProfSum> SearchBasProfSumById(IList<long> Ids)
        {
            IList<BasProfSum> res = SqlMapper.QueryForList<BasProfSum>("BasProfSum.SearchBasProfSumById", Ids);
            return res;
        }

        /// <summary>
        /// Public Method 7:修改专业小组统计项目
        /// </summary>
        /// <param name="_InsertItem">參數：專業组統計新增列表</param>
        /// <param name="_UpdateItem">參數：專業组統計修改列表</param>
        /// <returns></returns>
        public int UpdateSumIdProfList(IList<BasProfSum> _InsertItem, IList<BasProfSum> _UpdateItem)
        {
            foreach (var item in _UpdateItem)
            {
                SqlMapper.Update("BasProfSum.UpdateBasProfSum", item);
            }
            foreach (var item in _InsertItem)
            {
                SqlMapper.Insert("BasProfSum.InsertBasProfSum", item);
            }
            return 1;
        }

        /// <summary>
        /// Public Method 8:根據統計Id與科室查詢包含的所有id
        /// </summary>
        /// <param name="SumId">參數：SumId</param>
        /// <param name="DepId">參數：DepId</param>
        /// <param name="ProfId">參數：ProfId</param>
        /// <returns></returns>
        public IList<long> GetIdByDepSumId(int SumId, int DepId, int ProfId = -1)
        {
            IDictionary Hash = new Hashtable();
            Hash.Add("SumId", SumId);
            Hash.Add("DepId", DepId);
            Hash.Add("ProfId", ProfId);
            IList<long> res = SqlMapper.QueryForList<long>("BasProfSum.GetIdByDepSumId", Hash);
            return res;
        }

        /// <summary>
        /// Public Method 9:修改统计信息
        /// </summary>
        /// <param name="_Insert">參數：新增字典列表</param>
        /// <param name="_Update">參數：修改字典列表</param>
        /// <param name="_InsertItem">參數：新增置绞列表</param>
        /// <param name="_UpdateItem">參數：修改置绞列表</param>
        /// <returns></returns>
        public int UpdateSumInfo(IList<DictSum> _Insert, IList<DictSum> _Update, IList<BasProfSum> _InsertItem, IList<BasProfSum> _UpdateItem)
        {
            foreach (var item in _Update)
            {
                SqlMapper.Update("DictSum.UpdateDictSum", item);
            }
            foreach (var item in _Insert)
            {
                SqlMapper.Insert("DictSum.InsertDictSum", item);
            }
            foreach (var item in _UpdateItem)
            {
                SqlMapper.Update("BasProfSum.UpdateBasProfSum", item);
            }
            foreach (var item in _InsertItem)
            {
                SqlMapper.Insert("BasProfSum.InsertBasProfSum", item);
            }
            return 1;
        }
    }
}
