/*
 * Wraps the PreRegisterImgeLog mapped statements and adds UploadFile, which writes image rows and
 * image-log rows in one transaction. The simple methods pass a key, a key list, an entity or a
 * Hashtable of named filters straight to one mapped statement. UploadFile first inserts every
 * PreRegisterImge row and checks them with a count query by Id, then does the same for the log
 * rows. It rolls back with -2 or -3 at the first mismatch, returns -1 on an exception, and commits
 * and returns 1 only when both checks pass.
 */
using System;
using System.Collections.Generic;
using Data.Model;
using System.Collections;
using System.Linq;
using Data.Common;

namespace Data.DAO
{
    public class PreRegisterImgeLogDAO : BaseIBatisDao
    {
        public PreRegisterImgeLogDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="Id">主键Id</param>
        /// <returns>数据实体</returns>
        public PreRegisterImgeLog SearchSinglePreRegisterImgeLog(long Id)
        {
            // Null when no row matches Id.
            var result = this.SqlMapper.QueryForObject<PreRegisterImgeLog>("PreRegisterImgeLog.SearchSinglePreRegisterImgeLog", Id);
            return result;
        }
        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <param name="_PreRegisterImgeLog">查询条件</param>
        /// <returns>每页列表</returns>
        public IList<PageKey> SearchPreRegisterImgeLogByWhere(PreRegisterImgeLog _PreRegisterImgeLog)
        {
            // Returns PageKey rows; the properties set on _PreRegisterImgeLog act as the query
            // conditions.
            IList<PageKey> result = this.SqlMapper.QueryForList<PageKey>("PreRegisterImgeLog.SearchPreRegisterImgeLogByWhere", _PreRegisterImgeLog);
            return result;
        }
        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>记录列表</returns>
        public IList<PreRegisterImgeLog> SearchPreRegisterImgeLogByContent(IList<long> Ids)
        {
            IList<PreRegisterImgeLog> result = this.SqlMapper.QueryForList<PreRegisterImgeLog>("PreRegisterImgeLog.SearchPreRegisterImgeLogByContent", Ids);
            return result;
        }
        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="_PreRegisterImgeLog">修改记录实体</param>
        public int UpdatePreRegisterImgeLog(PreRegisterImgeLog _PreRegisterImgeLog)
        {
            int result = this.SqlMapper.Update("PreRegisterImgeLog.UpdatePreRegisterImgeLog", _PreRegisterImgeLog);
            return result;

        }
        /// <summary>
        /// 插入记录
        /// </summary>
        /// <param name="_PreRegisterImgeLog">插入记录实体</param>
        public void InsertPreRegisterImgeLog(PreRegisterImgeLog _PreRegisterImgeLog)
        {
            this.SqlMapper.Insert("PreRegisterImgeLog.InsertPreRegisterImgeLog", _PreRegisterImgeLog);
        }
        /// <summary>
        /// 搜索记录数
        /// </summary>
        /// <param name="Ids">查询列表</param>
        /// <returns>记录数</returns>
        public int SearchPreRegisterImgeLogCount(IList<long> Ids)
        {
            // UploadFile runs this same statement directly through SqlMapper after inserting log
            // rows.
            var result = this.SqlMapper.QueryForObject<int>("PreRegisterImgeLog.SearchPreRegisterImgeLogCount", Ids);
            return result;
        }
        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>记录列表</returns>
        public IList<PreRegisterImgeLog> SearchPreRegisterImgeLogById(IList<long> Ids)
        {
            IList<PreRegisterImgeLog> result = this.SqlMapper.QueryForList<PreRegisterImgeLog>("PreRegisterImgeLog.SearchPreRegisterImgeLogById", Ids);
            return result;
        }

        public int CheckPreRegisterImgeLogExists(long Id, long PreRegisterId, IList<int> GroupId)
        {
            // Only Id, PreRegisterId and GroupId go into the map; the statement's single integer
            // is returned.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("PreRegisterId", PreRegisterId);
            ht.Add("GroupId", GroupId);
            var result = this.SqlMapper.QueryForObject<int>("PreRegisterImgeLog.CheckPreRegisterImgeLogExists", ht);
            return result;
        }
        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <returns>记录列表</returns>
        public IList<PreRegisterImgeLog> GetPreRegisterImgeLogInfo(long Id, long PreRegisterId, IList<int> GroupId, short Status, string TimeLimit)
        {
            // Unlike the check method, this adds a single Status value and a required TimeLimit
            // under those key names.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("PreRegisterId", PreRegisterId);
            ht.Add("GroupId", GroupId);
            ht.Add("Status", Status);
            ht.Add("TimeLimit", TimeLimit);
            var result = this.SqlMapper.QueryForList<PreRegisterImgeLog>("PreRegisterImgeLog.GetPreRegisterImgeLogInfo", ht);
            return result;
        }
        /// <summary>
        /// 文件上传状态
        /// </summary>
        /// <param name="listPreRegisterImge">图片列表</param>
        /// <param name="listPreRegisterImgeLog">图片日志列表</param>
        public int UploadFile(IList<PreRegisterImge> listPreRegisterImge, IList<PreRegisterImgeLog> listPreRegisterImgeLog)
        {
            // Both lists must be non-null, because their Count is read inside the try and a null
            // ends in the catch with -1; an empty list only skips its step. The short codes widen
            // to the int return.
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
                if (Result.Equals(1) && listPreRegisterImge.Count > 0)
                {
                    count = 0;
                    foreach (var _PreRegisterImge in listPreRegisterImge)
                    {
                        this.SqlMapper.Insert("PreRegisterImge.InsertPreRegisterImge", _PreRegisterImge);
                    }
                    // Each Id must hold the row's key once Insert returns; for example, 5 images
                    // with one not found gives 4 != 5, a rollback, and the log step and the commit
                    // are skipped with -2.
                    IList<long> id = listPreRegisterImge.Select(key => key.Id).ToList();
                    count = count + this.SqlMapper.QueryForObject<int>("PreRegisterImge.SearchPreRegisterImgeCount", id);

                    if (!count.Equals(listPreRegisterImge.Count))
                    {
                        Session.RollBackTransaction(false);
                        Result = -2;
                    }
                }
                if (Result.Equals(1) && listPreRegisterImgeLog.Count > 0)
                {
                    count = 0;
                    foreach (var _PreRegisterImgeLog in listPreRegisterImgeLog)
                    {
                        this.SqlMapper.Insert("PreRegisterImgeLog.InsertPreRegisterImgeLog", _PreRegisterImgeLog);
                    }

                    // Same check for the log rows; a mismatch rolls back the images inserted above
                    // as well and gives -3.
                    IList<long> id = listPreRegisterImgeLog.Select(key => key.Id).ToList();
                    count = count + this.SqlMapper.QueryForObject<int>("PreRegisterImgeLog.SearchPreRegisterImgeLogCount", id);

                    if (!count.Equals(listPreRegisterImgeLog.Count))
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
            catch (Exception)
            {
                // The exception is neither rethrown nor recorded; the caller sees only -1 after
                // the rollback.
                Session.RollBackTransaction(false);
                Result = -1;
            }
            finally
            {
                // Finishes the session on every path, whether the transaction was committed,
                // rolled back or interrupted by an exception.
                Session.Complete();
            }
            return Result;
        }
    }
}
