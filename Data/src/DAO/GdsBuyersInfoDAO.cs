/*
 * Reads and writes GdsBuyersInfo records through the IBatisNet SqlMapper, with one mapped
 * statement per method and the mapper's result returned unchanged. Lookups take a single value, an
 * Id list, an entity used as a filter, or a Hashtable of named parameters. None of the methods
 * here opens a transaction.
 */
using System;
using System.Collections.Generic;
using Data.Model;
using IBatisNet.DataMapper;
using System.Collections;

namespace Data.DAO
{
    public class GdsBuyersInfoDAO : Data.Common.BaseIBatisDao
    {
        public GdsBuyersInfoDAO()
            : base("SqlMap.config")
        {

        }

        #region 单表查询

        /// <summary>
        /// 查询1个对象
        /// </summary>
        /// <returns></returns>
        public GdsBuyersInfo SearchSingleGdsBuyersInfo(long Id, string Name="")
        {
            // Id and Name are sent under their own keys, and the statement decides how each one
            // filters.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("Name", Name);
            GdsBuyersInfo _GdsBuyersInfo = SqlMapper.QueryForObject<GdsBuyersInfo>("GdsBuyersInfo.SearchSingleGdsBuyersInfo", param);
            return _GdsBuyersInfo;
        }

        /// <summary>
        /// 查询1个对象
        /// </summary>
        /// <returns></returns>
        public long GetGdsBuyersId(string Name)
        {
            // The name string itself is the parameter object, and the statement's result is read
            // back as an Int64.
            long Id=SqlMapper.QueryForObject<Int64>("GdsBuyersInfo.GetGdsBuyersId", Name);
            return Id;
        }

        /// <summary>
        /// 查询多个对象
        /// </summary>
        /// <returns></returns>
        public IList<Data.Common.PageKey> SearchGdsBuyersInfoByWhere(GdsBuyersInfo _GdsBuyersInfo)
        {
            // The entity's property values act as the filters, and only page keys are returned.
            IList<Data.Common.PageKey> ListKey = SqlMapper.QueryForList<Data.Common.PageKey>("GdsBuyersInfo.SearchGdsBuyersInfoByWhere", _GdsBuyersInfo);
            return ListKey;
        }

        /// <summary>
        /// 获取核心表的数据
        /// </summary>
        /// <returns></returns>
        public IList<GdsBuyersInfo> SearchGdsBuyersInfoByContent(IList<long> Ids)
        {
            IList<GdsBuyersInfo> testObjs = SqlMapper.QueryForList<GdsBuyersInfo>("GdsBuyersInfo.SearchGdsBuyersInfoByContent", Ids);
            return testObjs;
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <returns></returns>
        public int UpdateGdsBuyersInfo(GdsBuyersInfo _GdsBuyersInfo)
        {
            // Returns the affected row count.
            return SqlMapper.Update("GdsBuyersInfo.UpdateGdsBuyersInfo", _GdsBuyersInfo);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <returns></returns>
        public void InsertGdsBuyersInfo(GdsBuyersInfo _GdsBuyersInfo)
        {
            SqlMapper.Insert("GdsBuyersInfo.InsertGdsBuyersInfo", _GdsBuyersInfo);
        }

        /// <summary>
        /// 返回新增或更新的数量
        /// </summary>
        /// <returns></returns>
        public int SearchGdsBuyersInfoCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("GdsBuyersInfo.SearchGdsBuyersInfoCount", Ids);
        }
        /// <summary>
        /// 根据ID查询多个对象(缓存)
        /// </summary>
        /// <returns></returns>
        public IList<GdsBuyersInfo> SearchGdsBuyersInfoById(IList<long> Ids)
        {
            IList<GdsBuyersInfo> ListKey = SqlMapper.QueryForList<GdsBuyersInfo>("GdsBuyersInfo.SearchGdsBuyersInfoById", Ids);
            return ListKey;
        }
        #endregion
        #region 其他方法
        /// <summary>
        /// 验证是否存在
        /// </summary>
        /// <returns></returns>
        public int CheckGdsBuyersInfoExists(long Id, IList<int> DepId, IList<short> Status, string Name, IList<long> NotId=null)
        {
            // NotId defaults to null and is still added as a key, so the statement receives the
            // same five keys on every call.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("DepId", DepId);
            param.Add("Status", Status);
            param.Add("Name", Name);
            param.Add("NotId", NotId);
            return SqlMapper.QueryForObject<int>("GdsBuyersInfo.CheckGdsBuyersInfoExists", param);
        }

        /// <summary>
        /// 查询信息
        /// </summary>
        /// <returns></returns>
        public IList<GdsBuyersInfo> GetGdsBuyersInfoInfo(long Id, IList<int> DepId, IList<short> Status, int HspId=-1)
        {
            // HspId defaults to -1 when omitted and is passed through unchanged alongside the list
            // filters.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("DepId", DepId);
            param.Add("Status", Status);
            param.Add("HspId", HspId);
            IList<GdsBuyersInfo> ListKey = SqlMapper.QueryForList<GdsBuyersInfo>("GdsBuyersInfo.GetGdsBuyersInfoInfo", param);
            return ListKey;
        }

        #endregion
    }
}
