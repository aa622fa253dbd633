/*
 * Reads and writes GdsBuyersHsp rows (supplier–hospital relations, per the summaries) by passing
 * each call's argument to a named statement of the iBATIS mapper loaded from SqlMap.config. Most
 * methods are a single mapper call whose result is returned unchanged. The filter methods pack
 * their arguments into a Hashtable whose keys must match the parameter names used in the mapped
 * statement. The list overload of UpdateGdsBuyersHsp runs inserts, updates and deletes inside one
 * transaction and reports the outcome as a status code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.Model;
using Data.Common;
using IBatisNet.DataMapper;
using IBatisNet.Common.Utilities;
using System.Collections;

namespace Data.DAO
{
    public class GdsBuyersHspDAO : BaseIBatisDao
    {
        public GdsBuyersHspDAO()
            : base("SqlMap.config")
        { 
        } 

        /// <summary>
        /// GdsBuyersHsp - 根据主键
        /// </summary>
        public GdsBuyersHsp SearchSingleGdsBuyersHsp(Int64 Id)
        {
			GdsBuyersHsp m = SqlMapper.QueryForObject<GdsBuyersHsp>("GdsBuyersHsp.SearchSingleGdsBuyersHsp", Id );
			return m;
        }

        /// <summary>
        /// 基本查询
        /// </summary>
        public IList<PageKey> SearchGdsBuyersHspByWhere(GdsBuyersHsp _GdsBuyersHsp)
        {
            // Returns PageKey rows rather than full entities; the entity is only the parameter
            // object whose properties the statement reads as filters.
            IList<PageKey> m = SqlMapper.QueryForList<PageKey>("GdsBuyersHsp.SearchGdsBuyersHspByWhere", _GdsBuyersHsp);
            return m;
        }

        /// <summary>
        /// 按 id 查询
        /// </summary>
        public IList<GdsBuyersHsp> SearchGdsBuyersHspByContent(IList<Int64> Ids)
        {
            IList<GdsBuyersHsp> m = SqlMapper.QueryForList<GdsBuyersHsp>("GdsBuyersHsp.SearchGdsBuyersHspByContent", Ids);
            return m;
        }
        
        /// <summary>
        /// 修改 - 根据主键
        /// </summary>
        public int UpdateGdsBuyersHsp(GdsBuyersHsp _GdsBuyersHsp)
		{
            // Returns the affected-row count from the mapper, so 0 means no row matched the
            // entity's key.
            int flag = SqlMapper.Update("GdsBuyersHsp.UpdateGdsBuyersHsp", _GdsBuyersHsp);
            return flag;
        }

        /// <summary>
        /// 插入
        /// </summary>
        public void InsertGdsBuyersHsp(GdsBuyersHsp _GdsBuyersHsp)
        { 		
            SqlMapper.Insert("GdsBuyersHsp.InsertGdsBuyersHsp", _GdsBuyersHsp);

        }

        /// <summary>
        /// 按IDs查找 供应商医院关系集合数
        /// </summary>
        public int SearchGdsBuyersHspCount(IList<Int64> Ids)
        {
            // Read as a single scalar; the transactional update uses it to confirm that every
            // inserted Id can be found again.
            return SqlMapper.QueryForObject<int>("GdsBuyersHsp.SearchGdsBuyersHspCount", Ids);
        }

        /// <summary>
        /// 按IDs查找 供应商医院关系集合
        /// </summary>
        public IList<GdsBuyersHsp> SearchGdsBuyersHspById(IList<Int64> Ids)
        {
            IList<GdsBuyersHsp> m = SqlMapper.QueryForList<GdsBuyersHsp>("GdsBuyersHsp.SearchGdsBuyersHspById", Ids);
            return m;
        }

        /// <summary>
        /// 检查 供应商医院关系 是否存在
        /// </summary>
        public int CheckGdsBuyersHspExists(Int64 Id, Int64 BuyersId, IList<Int32> HspId, Int64 GdsBuyersId, IList<Int16> Status)
        {
            // Keys are bound to the statement by name, so renaming one here or in the map breaks
            // the binding; HspId and Status are passed as whole lists, not single values.
            IDictionary m = new Hashtable();
            m.Add("Id", Id);
            m.Add("BuyersId", BuyersId);
            m.Add("HspId", HspId);
            m.Add("GdsBuyersId", GdsBuyersId);
            m.Add("Status", Status);
            return SqlMapper.QueryForObject<int>("GdsBuyersHsp.CheckGdsBuyersHspExists", m);
        }

        /// <summary>
        /// 获取 供应商医院关系 信息
        /// </summary>
        public IList<GdsBuyersHsp> GetGdsBuyersHspInfo(Int64 Id, Int64 BuyersId, IList<Int32> HspId, Int64 GdsBuyersId, IList<Int16> Status)
        {
            // Builds the same parameter map as CheckGdsBuyersHspExists, so both statements see
            // identical filters; this one returns the matching rows instead of a count.
            IDictionary m = new Hashtable();
            m.Add("Id", Id);
            m.Add("BuyersId", BuyersId);
            m.Add("HspId", HspId);
            m.Add("GdsBuyersId", GdsBuyersId);
            m.Add("Status", Status);
            return SqlMapper.QueryForList<GdsBuyersHsp>("GdsBuyersHsp.GetGdsBuyersHspInfo", m);
        }

        /// <summary>
        /// 供应商医院关系更新操作事务处理
        /// </summary>
        /// <param name="listInsert">要插入的集合</param>
        /// <param name="listUpdate">要更新的集合</param>
        /// <param name="DelId">要删除的ID集合</param>
        public int UpdateGdsBuyersHsp(IList<GdsBuyersHsp> listInsert, IList<GdsBuyersHsp> listUpdate, IList<Int64> DelId)
        {
            // Returns 1 when every step passes and the transaction is committed, -2, -3 or -4 when
            // the insert, update or delete check fails, and -1 when any step throws, including a
            // null list whose Count is read. A failed step rolls back and its flag keeps the later
            // steps from running.
            ISqlMapper M = SqlMapper;
            short flag = 1;
            int count = 0;
            ISqlMapSession session = M.BeginTransaction();
            try
            {
                // 需要插入
                if (flag.Equals((short)1) && listInsert.Count > 0)
                {
                    count = 0;
                    foreach (GdsBuyersHsp a in listInsert)
                    {
                        SqlMapper.Insert("GdsBuyersHsp.InsertGdsBuyersHsp", a);
                    }
                    // Ids are read after the inserts, so each item's Id must be set by then; if
                    // the count found differs from the list size, for example 3 items but 2 rows
                    // found, the whole batch is rolled back with -2.
                    IList<Int64> m = listInsert.Select(key => key.Id).ToList();
                    count = SqlMapper.QueryForObject<int>("GdsBuyersHsp.SearchGdsBuyersHspCount", m);
                    if (!count.Equals(listInsert.Count))
                    {
                        session.RollBackTransaction(false);
                        flag = -2;
                    }
                }

                // 需要更新
                if (flag.Equals((short)1) && listUpdate.Count > 0)
                {
                    count = 0;
                    foreach (GdsBuyersHsp b in listUpdate)
                    {
                        // Sums the affected rows of each update; with 3 items where one matches no
                        // row the sum is 2, so the batch rolls back with -3 and the delete step is
                        // skipped.
                        count += SqlMapper.Update("GdsBuyersHsp.UpdateGdsBuyersHsp", b);
                    }
                    if (!count.Equals(listUpdate.Count))
                    {
                        session.RollBackTransaction(false);
                        flag = -3;
                    }
                }

                // 需要删除
                if (flag.Equals((short)1) && DelId.Count > 0)
                {
                    count = 0;
                    // The single delete receives the whole id list, and its affected-row count
                    // must equal the number of ids passed, otherwise the batch rolls back with -4.
                    count = SqlMapper.Delete("GdsBuyersHsp.DeleteGdsBuyersHspById", DelId);
                    if (!count.Equals(DelId.Count))
                    {
                        session.RollBackTransaction(false);
                        flag = -4;
                    }
                }

                // 提交事务
                if (flag.Equals((short)1))
                {
                    // Commit happens only while the flag is still 1, so a batch with a failed
                    // check is not committed.
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Rolls back whatever ran before the exception; -1 tells an exception apart from a
                // failed count check.
                session.RollBackTransaction(false);
                flag = -1;
            }
            finally
            {
                // Runs on every path to end the session opened by BeginTransaction, after either
                // the commit or a rollback.
                session.Complete();
            }
            return flag;
        }

        /// <summary>
        /// 获取 供应商采购医院提示信息
        /// </summary>
        public IList<GetGdsBuyersHspRemindInfo> GetGdsBuyersHspRemindInfo(Int64 BuyersId)
        {
            IDictionary m = new Hashtable();
            m.Add("BuyersId", BuyersId);
            // Only BuyersId is supplied, and rows come back shaped as GetGdsBuyersHspRemindInfo
            // rather than as the entity.
            return SqlMapper.QueryForList<GetGdsBuyersHspRemindInfo>("GdsBuyersHsp.GetGdsBuyersHspRemindInfo", m);
        } 
    }
}
