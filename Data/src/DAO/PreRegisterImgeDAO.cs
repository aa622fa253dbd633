/*
 * Wraps the PreRegisterImge mapped statements of the iBatis.NET SqlMapper built from
 * SqlMap.config. Each method hands its argument to one mapped statement and returns that
 * statement's row, rows, count or affected-row total unchanged. The argument may be a key, a key
 * list, an entity or a Hashtable of named filters. No method here begins a transaction, so each
 * runs in whatever session the mapper holds for the calling thread.
 */
using System;
using System.Collections.Generic;
using Data.Model;
using System.Collections;
using Data.Common;

namespace Data.DAO
{
    public class PreRegisterImgeDAO : BaseIBatisDao
    {
        public PreRegisterImgeDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="Id">主键Id</param>
        /// <returns>数据实体</returns>
        public PreRegisterImge SearchSinglePreRegisterImge(long Id)
        {
            // Null when no row matches Id.
            var result = this.SqlMapper.QueryForObject<PreRegisterImge>("PreRegisterImge.SearchSinglePreRegisterImge", Id);
            return result;
        }
        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <param name="_PreRegisterImge">查询条件</param>
        /// <returns>每页列表</returns>
        public IList<PageKey> SearchPreRegisterImgeByWhere(PreRegisterImge _PreRegisterImge)
        {
            // Returns PageKey rows, not entities; the properties set on _PreRegisterImge are the
            // query conditions.
            IList<PageKey> result = this.SqlMapper.QueryForList<PageKey>("PreRegisterImge.SearchPreRegisterImgeByWhere", _PreRegisterImge);
            return result;
        }
        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>记录列表</returns>
        public IList<PreRegisterImge> SearchPreRegisterImgeByContent(IList<long> Ids)
        {
            IList<PreRegisterImge> result = this.SqlMapper.QueryForList<PreRegisterImge>("PreRegisterImge.SearchPreRegisterImgeByContent", Ids);
            return result;
        }
        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="_PreRegisterImge">修改记录实体</param>
        public int UpdatePreRegisterImge(PreRegisterImge _PreRegisterImge)
        {
            // Returns the affected-row count, so 0 means no row matched the entity's key.
            int result = this.SqlMapper.Update("PreRegisterImge.UpdatePreRegisterImge", _PreRegisterImge);
            return result;

        }
        /// <summary>
        /// 插入记录
        /// </summary>
        /// <param name="_PreRegisterImge">插入记录实体</param>
        public void InsertPreRegisterImge(PreRegisterImge _PreRegisterImge)
        {
            this.SqlMapper.Insert("PreRegisterImge.InsertPreRegisterImge", _PreRegisterImge);
        }
        /// <summary>
        /// 搜索记录数
        /// </summary>
        /// <param name="Ids">查询列表</param>
        /// <returns>记录数</returns>
        public int SearchPreRegisterImgeCount(IList<long> Ids)
        {
            // PreRegisterImgeLogDAO.UploadFile runs this same statement after its bulk insert and
            // expects the count to equal the number of Ids.
            var result = this.SqlMapper.QueryForObject<int>("PreRegisterImge.SearchPreRegisterImgeCount", Ids);
            return result;
        }
        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>记录列表</returns>
        public IList<PreRegisterImge> SearchPreRegisterImgeById(IList<long> Ids)
        {
            IList<PreRegisterImge> result = this.SqlMapper.QueryForList<PreRegisterImge>("PreRegisterImge.SearchPreRegisterImgeById", Ids);
            return result;
        }
        public int CheckPreRegisterImgeExists(long Id, long LogId, IList<short> Status, long OperaId, IList<int> OperaDepId, IList<short> Type)
        {
            // The keys must match the names the mapped statement reads; the list filters Status,
            // OperaDepId and Type are passed as whole lists.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("LogId", LogId);
            ht.Add("Status", Status);
            ht.Add("OperaId", OperaId);
            ht.Add("OperaDepId", OperaDepId);
            ht.Add("Type", Type);
            var result = this.SqlMapper.QueryForObject<int>("PreRegisterImge.CheckPreRegisterImgeExists", ht);
            return result;
        }
        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <returns>记录列表</returns>
        public IList<PreRegisterImge> GetPreRegisterImgeInfo(long Id, long LogId, IList<short> Status, long OperaId, IList<int> OperaDepId, IList<short> Type)
        {
            // Same filter map as CheckPreRegisterImgeExists, but it returns the matching rows
            // instead of one integer.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("LogId", LogId);
            ht.Add("Status", Status);
            ht.Add("OperaId", OperaId);
            ht.Add("OperaDepId", OperaDepId);
            ht.Add("Type", Type);
            var result = this.SqlMapper.QueryForList<PreRegisterImge>("PreRegisterImge.GetPreRegisterImgeInfo", ht);
            return result;
        }
        /// <summary>
        /// 更新文件状态
        /// </summary>
        /// <param name="LogId">日志</param>
        /// <param name="Status">状态</param>
        /// <returns>更新记录数</returns>
        public int UpdatePreRegisterImgeStatus(long LogId, short Status)
        {
            // The only keys passed are LogId and Status; the result is how many rows the statement
            // changed.
            IDictionary ht = new Hashtable();
            ht.Add("LogId", LogId);
            ht.Add("Status", Status);
            int result = this.SqlMapper.Update("PreRegisterImge.UpdatePreRegisterImgeStatus", ht);
            return result;

        }
    }
}
