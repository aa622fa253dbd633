/*
 * Maps QcItemSpc reads and writes onto named statements in the QcItemSpc namespace of the
 * SqlMapper inherited from BaseIBatisDao. Single-id and id-list queries pass their argument
 * straight through as the statement parameter. Multi-criteria methods pack their arguments into a
 * Hashtable keyed by the names the statement binds. No method keeps state of its own, so calls can
 * come in any order, and each call is one mapper call.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    public class QcItemSpcDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the configuration file name to the base class; every method below works through
        /// the inherited SqlMapper.
        /// </summary>
        public QcItemSpcDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 查询单个QcItemSpc
        /// </summary>
        /// <param name="Id">获取条件</param>
        /// <returns>所有结果</returns>
        public QcItemSpc SearchSingleQcItemSpc(long Id)
        {
            // QueryForObject yields null for a reference type when the statement returns no row,
            // so callers must check for null before use.
            QcItemSpc result = this.SqlMapper.QueryForObject<QcItemSpc>("QcItemSpc.SearchSingleQcItemSpc", Id);

            return result;
        }

        /// <summary>
        /// 查询QcItemSpc
        /// </summary>
        /// <param name="_QcItemSpc">参数</param>
        /// <returns>所有结果</returns>
        public IList<PageKey> SearchQcItemSpcByWhere(QcItemSpc _QcItemSpc)
        {
            // Returns PageKey rows rather than QcItemSpc objects, and the whole entity is the
            // parameter, so its property names are what the statement can read.
            IList<PageKey> result = this.SqlMapper.QueryForList<PageKey>("QcItemSpc.SearchQcItemSpcByWhere", _QcItemSpc);

            return result;
        }

        /// <summary>
        /// 查询QcItemSpc
        /// </summary>
        /// <param name="Ids">获取条件</param>
        /// <returns>所有结果</returns>
        public IList<QcItemSpc> SearchQcItemSpcByContent(IList<long> Ids)
        {
            IList<QcItemSpc> result = this.SqlMapper.QueryForList<QcItemSpc>("QcItemSpc.SearchQcItemSpcByContent", Ids);

            return result;
        }

        /// <summary>
        /// 更新对象
        /// </summary>
        /// <param name="_QcItemSpc">更新对象</param>
        public int UpdateQcItemSpc(QcItemSpc _QcItemSpc)
        {
            // Returns the affected-row count from the mapper, so 0 means no row matched.
            return this.SqlMapper.Update("QcItemSpc.UpdateQcItemSpc", _QcItemSpc);
        }

        /// <summary>
        /// 新增对象
        /// </summary>
        /// <param name="_QcItemSpc">新增对象</param>
        public void InsertQcItemSpc(QcItemSpc _QcItemSpc)
        {
            // The value Insert returns is discarded, so this method gives the caller nothing back.
            this.SqlMapper.Insert("QcItemSpc.InsertQcItemSpc", _QcItemSpc);
        }

        /// <summary>
        /// 查询QcItemSpc行数
        /// </summary>
        /// <param name="Ids">获取条件</param>
        /// <returns>所有结果</returns>
        public int SearchQcItemSpcCount(IList<long> Ids)
        {
            // Takes the same id-list parameter as SearchQcItemSpcById but reads back a single int
            // scalar instead of rows.
            int result = this.SqlMapper.QueryForObject<int>("QcItemSpc.SearchQcItemSpcCount", Ids);

            return result;
        }

        /// <summary>
        /// 查询QcItemSpc
        /// </summary>
        /// <param name="Ids">获取条件</param>
        /// <returns>所有结果</returns>
        public IList<QcItemSpc> SearchQcItemSpcById(IList<long> Ids)
        {
            IList<QcItemSpc> result = this.SqlMapper.QueryForList<QcItemSpc>("QcItemSpc.SearchQcItemSpcById", Ids);

            return result;
        }

        /// <summary>
        /// 根据条件判断是否存在
        /// </summary>
        public int CheckQcItemSpcExists(long Id, IList<int> ItemId, IList<int> MachineId, IList<int> SpcId, IList<short> Status)
        {
            // Hashtable keys are case-sensitive and must match the parameter names the mapped
            // statement reads. The list arguments are stored as list objects, and a null list is
            // stored as a null value rather than being left out.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("ItemId", ItemId);
            ht.Add("MachineId", MachineId);
            ht.Add("SpcId", SpcId);
            ht.Add("Status", Status);           
            return this.SqlMapper.QueryForObject<int>("QcItemSpc.CheckQcItemSpcExists", ht);
        }

        /// <summary>
        /// 根据项目和质控方式查询SPC和质控
        /// </summary>
        /// <param name="ItemId">项目</param>
        /// <param name="MachineId">质控方式</param>
        /// <returns>所有结果</returns>
        public IList<QcItemSpcByAll> QcItemBySpclist(long ItemId, long MachineId)
        {
            IDictionary ht = new Hashtable();
            ht.Add("ItemId", ItemId);
            ht.Add("MachineId", MachineId);

            // ItemId and MachineId are boxed as long here, while GetSpcByItemId boxes them as int,
            // so the statement parameters differ in type between the two lookups.
            return SqlMapper.QueryForList<QcItemSpcByAll>("QcItemSpc.QcItemBySpclist", ht);

        }

        /// <summary>
        /// Looks up one record by item, machine and SPC ids. MachineId is an int here, whereas
        /// QcItemBySpclist takes it as long, and the result is null when nothing matches.
        /// </summary>
        public QcItemSpc QcItemSpc(long ItemId,int MachineId,long SpcId)
        {
            IDictionary ht = new Hashtable();
            ht.Add("ItemId", ItemId);
            ht.Add("MachineId", MachineId);
            ht.Add("SpcId", SpcId);


            QcItemSpc result = this.SqlMapper.QueryForObject<QcItemSpc>("QcItemSpc.QcItemSpc", ht);

            return result;
        }

        public int UpdateQcItemSpcByStatus(QcItemSpc _QcItemSpc)
        {
            // Uses a different statement from UpdateQcItemSpc with the same entity parameter, so
            // what changes depends on which of the two is called. It returns the affected-row
            // count.
            return this.SqlMapper.Update("QcItemSpc.UpdateQcItemSpcByStatus", _QcItemSpc);
        }

        /// <summary>
        /// 根据项目ID和质控方式查询质控SPC
        /// </summary>
        /// <param name="ItemId">项目id</param>
        /// <param name="MachineId">方式id</param>
        /// <returns>spc的id和对应的item、质控方式</returns>
        public IList<GetSpcByItemId> GetSpcByItemId(int ItemId, int MachineId)
        {
            IDictionary ht = new Hashtable();
            ht.Add("ItemId", ItemId);
            ht.Add("MachineId", MachineId);
            return SqlMapper.QueryForList<GetSpcByItemId>("QcItemSpc.GetSpcByItemId", ht);
        }

        public int DelQcSpcByMachineId(int MachineId, int ItemId)
        {
            IDictionary ht = new Hashtable();
            ht.Add("ItemId", ItemId);
            ht.Add("MachineId", MachineId);
            // Takes MachineId before ItemId, the reverse of GetSpcByItemId, so positional
            // arguments are easy to swap. For example, DelQcSpcByMachineId(3, 7) binds MachineId 3
            // and ItemId 7, and the call returns the number of rows deleted.
            return SqlMapper.Delete("QcItemSpc.DelQcSpcByMachineId", ht);
        }

        public IList<QcItemSpc> GetQcItemSpcInfo(long Id, IList<int> ItemId, IList<int> MachineId, IList<int> SpcId, IList<short> Status, IList<short> Type)
        {

            // Builds the same criteria map as CheckQcItemSpcExists plus a Type list, but returns
            // the matching rows instead of a scalar.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("ItemId", ItemId);
            ht.Add("MachineId", MachineId);
            ht.Add("SpcId", SpcId);
            ht.Add("Status", Status);
            ht.Add("Type", Type);

            return SqlMapper.QueryForList<QcItemSpc>("QcItemSpc.GetQcItemSpcInfo", ht);
        }
    }
}
