/*
 * Exposes the BasBarcodePurpose SQL map through the inherited SqlMapper, with the same read,
 * count, insert and update wrappers as its sibling DAOs. The existence check and the info lookup
 * build one four-key Hashtable from their arguments and hand it over unchanged. The batch
 * UpdateBasBarcodePurpose overload reuses the single-row update and insert statements, running
 * every update before any insert.
 */
using System;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using System.Collections;

namespace Data.DAO
{
    public class BasBarcodePurposeDAO : BaseIBatisDao
    {

        public BasBarcodePurposeDAO()
            : base("SqlMap.config")
        { }

        public BasBarcodePurpose SearchSingleBasBarcodePurpose(Int64 Id)
        {
            // The cast throws InvalidCastException if the statement maps to a type other than
            // BasBarcodePurpose.
            BasBarcodePurpose _BasBarcodePurpose = (BasBarcodePurpose)SqlMapper.QueryForObject("BasBarcodePurpose.SearchSingleBasBarcodePurpose", Id);
            return _BasBarcodePurpose;
        }

        public IList<PageKey> SearchBasBarcodePurposeByWhere(BasBarcodePurpose _BasBarcodePurpose)
        {
            IList<PageKey> _BasBarcodePurposeList = SqlMapper.QueryForList<PageKey>("BasBarcodePurpose.SearchBasBarcodePurposeByWhere", _BasBarcodePurpose);
            return _BasBarcodePurposeList;
        }

        public IList<BasBarcodePurpose> SearchBasBarcodePurposeByContent(IList<Int64> Ids)
        {
            IList<BasBarcodePurpose> _BasBarcodePurposeList = SqlMapper.QueryForList<BasBarcodePurpose>("BasBarcodePurpose.SearchBasBarcodePurposeByContent", Ids);
            return _BasBarcodePurposeList;
        }

        public int UpdateBasBarcodePurpose(BasBarcodePurpose _BasBarcodePurpose) 
        {
            // Returns the affected-row count; the batch overload below reuses this statement but
            // does not read the count.
            return SqlMapper.Update("BasBarcodePurpose.UpdateBasBarcodePurpose", _BasBarcodePurpose);
        }

        public void InsertBasBarcodePurpose(BasBarcodePurpose _BasBarcodePurpose) 
        {
            SqlMapper.Insert("BasBarcodePurpose.InsertBasBarcodePurpose", _BasBarcodePurpose);
        }

        public int SearchBasBarcodePurposeCount(IList<Int64> Ids)
        {
            int count = SqlMapper.QueryForObject<int>("BasBarcodePurpose.SearchBasBarcodePurposeCount", Ids);
            return count;
        }

        public IList<BasBarcodePurpose> SearchBasBarcodePurposeById(IList<Int64> Ids)
        {
            IList<BasBarcodePurpose> _BasBarcodePurposeList = SqlMapper.QueryForList<BasBarcodePurpose>("BasBarcodePurpose.SearchBasBarcodePurposeById", Ids);
            return _BasBarcodePurposeList;
        }

        /// <summary>
        /// 判断BasBarcodePurpose是否存在
        /// </summary>
        /// <param name="Id">ID</param>
        /// <param name="RulesId">条码规则</param>
        /// <param name="PurposeId">条码用途</param>
        /// <param name="Status">状态：0、未激活，1、激活</param>       
        /// <returns>返回BasBarcodePurpose存在状态:0、不唯一，1、唯一</returns>
        public int CheckBasBarcodePurposeExists(Int64 Id,
           IList<int> RulesId,
           IList<int> PurposeId,
           IList<Int16> Status)
        {
            // List arguments go in as list objects, not flattened, and a null list is stored as a
            // null value, which Hashtable allows.
            IDictionary Hash = new Hashtable();
            Hash.Add("Id", Id);
            Hash.Add("RulesId", RulesId);
            Hash.Add("PurposeId", PurposeId);
            Hash.Add("Status", Status);
            // The int is whatever the statement selects, passed through untouched.
            int iRes = SqlMapper.QueryForObject<int>("BasBarcodePurpose.CheckBasBarcodePurposeExists", Hash);
            return iRes;
        }

        /// <summary>
        /// 获取BasBarcodePurpose列表信息
        /// </summary>
        /// <param name="Id">ID</param>
        /// <param name="RulesId">条码规则</param>
        /// <param name="PurposeId">条码用途</param>
        /// <param name="Status">状态：0、未激活，1、激活</param>       
        /// <returns>返回BasBarcodePurpose列表</returns>
        public IList<BasBarcodePurpose> GetBasBarcodePurposeInfo(Int64 Id,
            IList<int> RulesId,
            IList<int> PurposeId,
            IList<Int16> Status)
        {
            // Same keys and values as CheckBasBarcodePurposeExists, so both statements see
            // identical filters.
            IDictionary Hash = new Hashtable();
            Hash.Add("Id", Id);
            Hash.Add("RulesId", RulesId);
            Hash.Add("PurposeId", PurposeId);
            Hash.Add("Status", Status);
            IList<BasBarcodePurpose> iRes = SqlMapper.QueryForList<BasBarcodePurpose>("BasBarcodePurpose.GetBasBarcodePurposeInfo", Hash);
            return iRes;
        }

        /// <summary>
        /// 更新条码用途
        /// </summary>
        /// <param name="_Insert">添加的条码用途</param> 
        /// <param name="_Update">更新的条码用途</param>
        /// <returns>返回状态：1、成功</returns>
        public int UpdateBasBarcodePurpose(
            IList<BasBarcodePurpose> _Insert,
            IList<BasBarcodePurpose> _Update)
        {
            foreach (var _BasBarcodePurpose in _Update)
            {
                // Updates run first, one statement per item, and their affected-row counts are not
                // checked.
                SqlMapper.Update("BasBarcodePurpose.UpdateBasBarcodePurpose", _BasBarcodePurpose);
            }
            foreach (var _BasBarcodePurpose in _Insert)
            {
                // Inserts run only after every update; this method has no catch, so an exception
                // from any statement reaches the caller after the earlier statements have been
                // issued.
                SqlMapper.Insert("BasBarcodePurpose.InsertBasBarcodePurpose", _BasBarcodePurpose);
            }

            // 1 is returned whenever both loops finish; two empty lists run no statements and
            // still report 1.
            return 1;
        }
    }
}
