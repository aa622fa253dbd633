/*
 * Provides create, read, update and count access to QcSpc records, forwarding each call to a named
 * statement in the QcSpc namespace of the SqlMapper inherited from BaseIBatisDao. Only the
 * existence check builds a Hashtable; the rest pass the id, id list or entity directly.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    public class QcSpcDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the configuration file name to the base class that supplies SqlMapper.
        /// </summary>
        public QcSpcDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 查询单个QcSpc
        /// </summary>
        /// <param name="Id">获取条件</param>
        /// <returns>所有结果</returns>
        public QcSpc SearchSingleQcSpc(long Id)
        {
            // Returns null when no row has this id.
            QcSpc result = this.SqlMapper.QueryForObject<QcSpc>("QcSpc.SearchSingleQcSpc", Id);

            return result;
        }

        /// <summary>
        /// 查询QcSpc
        /// </summary>
        /// <param name="_QcSpc">参数</param>
        /// <returns>所有结果</returns>
        public IList<PageKey> SearchQcSpcByWhere(QcSpc _QcSpc)
        {
            IList<PageKey> result = this.SqlMapper.QueryForList<PageKey>("QcSpc.SearchQcSpcByWhere", _QcSpc);

            return result;
        }

        /// <summary>
        /// 查询QcSpc
        /// </summary>
        /// <param name="Ids">获取条件</param>
        /// <returns>所有结果</returns>
        public IList<QcSpc> SearchQcSpcByContent(IList<long> Ids)
        {
            IList<QcSpc> result = this.SqlMapper.QueryForList<QcSpc>("QcSpc.SearchQcSpcByContent", Ids);

            return result;
        }

        /// <summary>
        /// 更新对象
        /// </summary>
        /// <param name="_QcSpc">更新对象</param>
        public int UpdateQcSpc(QcSpc _QcSpc)
        {
            // Returns the number of rows the update affected.
            return this.SqlMapper.Update("QcSpc.UpdateQcSpc", _QcSpc);
        }

        /// <summary>
        /// 新增对象
        /// </summary>
        /// <param name="_QcSpc">新增对象</param>
        public void InsertQcSpc(QcSpc _QcSpc)
        {
            this.SqlMapper.Insert("QcSpc.InsertQcSpc", _QcSpc);
        }

        /// <summary>
        /// 查询QcSpc行数
        /// </summary>
        /// <param name="Ids">获取条件</param>
        /// <returns>所有结果</returns>
        public int SearchQcSpcCount(IList<long> Ids)
        {
            // Reads a single int from the same id-list parameter shape that SearchQcSpcById takes.
            int result = this.SqlMapper.QueryForObject<int>("QcSpc.SearchQcSpcCount", Ids);

            return result;
        }

        /// <summary>
        /// 查询QcSpc
        /// </summary>
        /// <param name="Ids">获取条件</param>
        /// <returns>所有结果</returns>
        public IList<QcSpc> SearchQcSpcById(IList<long> Ids)
        {
            IList<QcSpc> result = this.SqlMapper.QueryForList<QcSpc>("QcSpc.SearchQcSpcById", Ids);

            return result;
        }

        /// <summary>
        /// 根据条件判断是否存在
        /// </summary>
        public int CheckQcSpcExists(IList<int> Id, IList<short> Status, IList<short> Type)
        {
            // Id here is a list of ints rather than a single scalar as in the sibling DAOs'
            // checks. All three lists are stored even when null.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("Status", Status);
            ht.Add("Type", Type);
            return this.SqlMapper.QueryForObject<int>("QcSpc.CheckQcSpcExists", ht);
        }        
    }
}
