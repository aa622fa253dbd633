/*
 * Wraps the PreRegisterItem mapped statements and adds UpdateItemResult, which applies a batch of
 * item updates in one transaction. The simple methods pass a key, a key list, an entity or a
 * Hashtable of named filters to one mapped statement and return its result. UpdateItemResult sums
 * the affected rows of every update and commits only when that sum equals the batch size;
 * otherwise it rolls back. An exception becomes text returned through the out parameter.
 * PreRegisterGroupDAO.AddGroup runs the same insert, update and count statements inside its own
 * transaction.
 */
using System;
using System.Collections.Generic;
using Data.Model;
using System.Collections;
using System.Linq;
using Data.Common;

namespace Data.DAO
{
    public class PreRegisterItemDAO : BaseIBatisDao
    {
        public PreRegisterItemDAO() : base("SqlMap.config") { }
        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="Id">主键Id</param>
        /// <returns>数据实体</returns>
        public PreRegisterItem SearchSinglePreRegisterItem(long Id)
        {
            // Null when no row matches Id.
            var result = this.SqlMapper.QueryForObject<PreRegisterItem>("PreRegisterItem.SearchSinglePreRegisterItem", Id);
            return result;
        }
        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <param name="_PreRegisterItem">查询条件</param>
        /// <returns>每页列表</returns>
        public IList<PageKey> SearchPreRegisterItemByWhere(PreRegisterItem _PreRegisterItem)
        {
            IList<PageKey> result = this.SqlMapper.QueryForList<PageKey>("PreRegisterItem.SearchPreRegisterItemByWhere", _PreRegisterItem);
            return result;
        }
        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>记录列表</returns>
        public IList<PreRegisterItem> SearchPreRegisterItemByContent(IList<long> Ids)
        {
            IList<PreRegisterItem> result = this.SqlMapper.QueryForList<PreRegisterItem>("PreRegisterItem.SearchPreRegisterItemByContent", Ids);
            return result;
        }
        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="_PreRegisterItem">修改记录实体</param>
        public int UpdatePreRegisterItem(PreRegisterItem _PreRegisterItem)
        {
            // Returns the affected-row count; 0 means no row matched the entity's key.
            int result = this.SqlMapper.Update("PreRegisterItem.UpdatePreRegisterItem", _PreRegisterItem);
            return result;

        }
        /// <summary>
        /// 插入记录
        /// </summary>
        /// <param name="_PreRegisterItem">插入记录实体</param>
        public void InsertPreRegisterItem(PreRegisterItem _PreRegisterItem)
        {
            this.SqlMapper.Insert("PreRegisterItem.InsertPreRegisterItem", _PreRegisterItem);
        }
        /// <summary>
        /// 搜索记录数
        /// </summary>
        /// <param name="Ids">查询列表</param>
        /// <returns>记录数</returns>
        public int SearchPreRegisterItemCount(IList<long> Ids)
        {
            // AddGroup compares this count with the number of items it has just inserted.
            var result = this.SqlMapper.QueryForObject<int>("PreRegisterItem.SearchPreRegisterItemCount", Ids);
            return result;
        }
        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>记录列表</returns>
        public IList<PreRegisterItem> SearchPreRegisterItemById(IList<long> Ids)
        {
            IList<PreRegisterItem> result = this.SqlMapper.QueryForList<PreRegisterItem>("PreRegisterItem.SearchPreRegisterItemById", Ids);
            return result;
        }
        public int CheckPreRegisterItemExists(long Id, long PreRegisterId, IList<int> GroupId, IList<int> ItemId, IList<short> Status)
        {
            // The keys are the parameter names the mapped statement reads; GroupId, ItemId and
            // Status are passed as whole lists.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("PreRegisterId", PreRegisterId);
            ht.Add("GroupId", GroupId);
            ht.Add("ItemId", ItemId);
            ht.Add("Status", Status);
            var result = this.SqlMapper.QueryForObject<int>("PreRegisterItem.CheckPreRegisterItemExists", ht);
            return result;
        }
        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <returns>记录列表</returns>
        public IList<PreRegisterItem> GetPreRegisterItemInfo(long Id, long PreRegisterId, IList<int> GroupId, IList<int> ItemId, IList<short> Status, short GroupStatus, string TimeLimit)
        {
            // GroupStatus and TimeLimit are added next to the list filters, and the mapped
            // statement decides how each one is applied.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("PreRegisterId", PreRegisterId);
            ht.Add("GroupId", GroupId);
            ht.Add("ItemId", ItemId);
            ht.Add("Status", Status);
            ht.Add("GroupStatus", GroupStatus);
            ht.Add("TimeLimit", TimeLimit);
            var result = this.SqlMapper.QueryForList<PreRegisterItem>("PreRegisterItem.GetPreRegisterItemInfo", ht);
            return result;
        }
        /// <summary>
        /// 写入前表匹配结果
        /// </summary>
        /// <param name="listPreRegisterItem">项目列表</param>
        /// <param name="Error">错误信息</param>
        public short UpdateItemResult(IList<PreRegisterItem> listPreRegisterItem, out string Error)
        {
            // Error is set here so the out parameter is always assigned, and only the catch fills
            // it. The result codes are 1 for committed, -3 for a count mismatch and -1 for an
            // exception.
            Error = "";
            IBatisNet.DataMapper.ISqlMapSession Session;
            short Result = 1;
            int count = 0;
            // With no session on this thread, a new session with an open connection is started;
            // otherwise the transaction begins on the existing session.
            if (this.SqlMapper.LocalSession == null)
            {
                Session = this.SqlMapper.BeginTransaction(true);
            }
            else
            {
                Session = this.SqlMapper.BeginTransaction(false);
            }
            try
            {
                // An empty list skips the updates and commits an empty transaction, returning 1; a
                // null list throws inside the try and returns -1.
                if (Result.Equals(1) && !listPreRegisterItem.Count.Equals(0))
                {
                    count = 0;
                    foreach (var _PreRegisterItem in listPreRegisterItem)
                    {
                        count = count + this.SqlMapper.Update("PreRegisterItem.UpdatePreRegisterItem", _PreRegisterItem);
                    }

                    // For example, 3 items where one matches no row sum to 2 != 3, so the whole
                    // batch is rolled back with -3 even though two updates ran.
                    if (!count.Equals(listPreRegisterItem.Count))
                    {
                        Session.RollBackTransaction(false);
                        Result = -3;
                    }
                }

                if (Result.Equals(1))
                {
                    Session.CommitTransaction(false);
                }
            }
            catch (Exception sErr)
            {
                // Message, source and stack trace are joined with carriage returns and handed back
                // through Error.
                Error = sErr.Message + "\r" + sErr.Source + "\r" + sErr.StackTrace;
                Session.RollBackTransaction(false);
                Result = -1;
            }
            finally
            {
                // Finishes the session on every path, after a commit, a rollback or an exception.
                Session.Complete();
            }
            return Result;
        }
    }
}
