/*
 * Wraps the PreRegisterGroup mapped statements of the iBatis.NET SqlMapper built from
 * SqlMap.config. It also has one transactional method that writes PreRegisterItem rows as well.
 * The simple methods hand a key, a key list, an entity or a Hashtable of named filters to one
 * mapped statement and return its result unchanged. AddGroup begins a transaction and then runs
 * four steps in a fixed order: group insert, group update, item inserts and item updates. It
 * checks each step by a row count, rolls back with a distinct negative code at the first mismatch
 * and commits only when every step passes.
 */
using System;
using System.Collections.Generic;
using Data.Model;
using System.Collections;
using System.Linq;
using Data.Common;

namespace Data.DAO
{
    public class PreRegisterGroupDAO : BaseIBatisDao
    {
        /// <summary>
        /// Every statement name used below, such as "PreRegisterGroup.X", must exist in the maps
        /// loaded through SqlMap.config.
        /// </summary>
        public PreRegisterGroupDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 获取记录
        /// </summary>
        /// <param name="Id">主键Id</param>
        /// <returns>数据实体</returns>
        public PreRegisterGroup SearchSinglePreRegisterGroup(long Id)
        {
            // QueryForObject yields null for a reference type when no row matches Id.
            var result = this.SqlMapper.QueryForObject<PreRegisterGroup>("PreRegisterGroup.SearchSinglePreRegisterGroup", Id);
            return result;
        }
        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <param name="_PreRegisterGroup">查询条件</param>
        /// <returns>每页列表</returns>
        public IList<PageKey> SearchPreRegisterGroupByWhere(PreRegisterGroup _PreRegisterGroup)
        {
            IList<PageKey> result = this.SqlMapper.QueryForList<PageKey>("PreRegisterGroup.SearchPreRegisterGroupByWhere", _PreRegisterGroup);
            return result;
        }
        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>记录列表</returns>
        public IList<PreRegisterGroup> SearchPreRegisterGroupByContent(IList<long> Ids)
        {
            IList<PreRegisterGroup> result = this.SqlMapper.QueryForList<PreRegisterGroup>("PreRegisterGroup.SearchPreRegisterGroupByContent", Ids);
            return result;
        }
        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="_PreRegisterGroup">修改记录实体</param>
        public int UpdatePreRegisterGroup(PreRegisterGroup _PreRegisterGroup)
        {
            // Returns the affected-row count; AddGroup treats any value other than 1 from this
            // statement as failure.
            int result = this.SqlMapper.Update("PreRegisterGroup.UpdatePreRegisterGroup", _PreRegisterGroup);
            return result;

        }
        /// <summary>
        /// 插入记录
        /// </summary>
        /// <param name="_PreRegisterGroup">插入记录实体</param>
        public void InsertPreRegisterGroup(PreRegisterGroup _PreRegisterGroup)
        {
            this.SqlMapper.Insert("PreRegisterGroup.InsertPreRegisterGroup", _PreRegisterGroup);
        }
        /// <summary>
        /// 搜索记录数
        /// </summary>
        /// <param name="Ids">查询列表</param>
        /// <returns>记录数</returns>
        public int SearchPreRegisterGroupCount(IList<long> Ids)
        {
            // AddGroup runs this statement after its insert and expects the count to equal the
            // number of Ids passed.
            var result = this.SqlMapper.QueryForObject<int>("PreRegisterGroup.SearchPreRegisterGroupCount", Ids);
            return result;
        }
        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>记录列表</returns>
        public IList<PreRegisterGroup> SearchPreRegisterGroupById(IList<long> Ids)
        {
            IList<PreRegisterGroup> result = this.SqlMapper.QueryForList<PreRegisterGroup>("PreRegisterGroup.SearchPreRegisterGroupById", Ids);
            return result;
        }
        /// <summary>
        /// The Hashtable keys are the parameter names the mapped statement reads, so a renamed key
        /// must be renamed in the statement too; the statement's single integer is returned as is.
        /// </summary>
        public int CheckPreRegisterGroupExists(long Id, long PreRegisterId, IList<int> GroupId, IList<short> Status, long OperaId, IList<int> DepId)
        {
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("PreRegisterId", PreRegisterId);
            ht.Add("GroupId", GroupId);
            ht.Add("Status", Status);
            ht.Add("OperaId", OperaId);
            ht.Add("DepId", DepId);
            var result = this.SqlMapper.QueryForObject<int>("PreRegisterGroup.CheckPreRegisterGroupExists", ht);
            return result;
        }
        /// <summary>
        /// 搜索记录
        /// </summary>
        /// <returns>记录列表</returns>
        public IList<PreRegisterGroup> GetPreRegisterGroupInfo(long Id, long PreRegisterId, IList<int> GroupId, IList<short> Status, long OperaId, IList<int> DepId, string TimeLimit = "Cache")
        {
            // Same filter map as CheckPreRegisterGroupExists plus TimeLimit, which is "Cache" when
            // the caller omits it.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("PreRegisterId", PreRegisterId);
            ht.Add("GroupId", GroupId);
            ht.Add("Status", Status);
            ht.Add("OperaId", OperaId);
            ht.Add("DepId", DepId);
            ht.Add("TimeLimit", TimeLimit);
            var result = this.SqlMapper.QueryForList<PreRegisterGroup>("PreRegisterGroup.GetPreRegisterGroupInfo", ht);
            return result;
        }

        /// <summary>
        /// 修改样本组状态标志&修改样本组录入图片状态
        /// </summary>
        /// <param name="Ids">组Id列表</param>
        public int UpdatePreRegisterGroupStatus(IList<long> Ids)
        {

            int result = this.SqlMapper.Update("PreRegisterGroup.UpdatePreRegisterGroupStatus", Ids);
            return result;

        }
        /// <summary>
        /// 更新组状态
        /// </summary>
        /// <param name="PreId">预登记Id</param>
        /// <param name="GroupId">组Id</param>
        public int UpdatePreRegisterGroupCurFlag(long PreId, int GroupId)
        {
            // The keys here are PreId and GroupId, not PreRegisterId, and the statement must read
            // them under those names.
            IDictionary ht = new Hashtable();
            ht.Add("PreId", PreId);
            ht.Add("GroupId", GroupId);
            int result = this.SqlMapper.Update("PreRegisterGroup.UpdatePreRegisterGroupCurFlag", ht);
            return result;

        }

        /// <summary>
        /// Either group argument may be null to skip its step, but both item lists must be
        /// non-null: their Count is read inside the try, so a null list ends in the catch with -1.
        /// The method returns 1 on commit, -3 to -6 for the step whose count check failed, or -1 on
        /// an exception.
        /// </summary>
        public short AddGroup(PreRegisterGroup preRegisterGroup, PreRegisterGroup preUpdateRegisterGroup, IList<PreRegisterItem> listPreRegisterItem, IList<PreRegisterItem> listUpdatePreRegisterItem)
        {
            string Error = "";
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
                // Each step is gated on Result still being 1, so after a rollback the later steps
                // and the commit are skipped.
                if (Result.Equals(1) && preRegisterGroup != null)
                {
                    count = 0;
                    this.SqlMapper.Insert("PreRegisterGroup.InsertPreRegisterGroup", preRegisterGroup);

                    // The group is counted by preRegisterGroup.Id, so that Id must hold the row's
                    // key after Insert; a count other than 1 gives -3.
                    IList<long> id = new List<long>();
                    id.Add(preRegisterGroup.Id);
                    count = count + this.SqlMapper.QueryForObject<int>("PreRegisterGroup.SearchPreRegisterGroupCount", id);
                    if (!count.Equals(1))
                    {
                        Session.RollBackTransaction(false);
                        Result = -3;
                    }
                }
                if (Result.Equals(1) && preUpdateRegisterGroup != null)
                {
                    count = 0;
                    // Exactly one row must change; for example, an Id that matches no row gives 0,
                    // a rollback and -4.
                    count = count + this.SqlMapper.Update("PreRegisterGroup.UpdatePreRegisterGroup", preUpdateRegisterGroup);
                    if (!count.Equals(1))
                    {
                        Session.RollBackTransaction(false);
                        Result = -4;
                    }

                }
                if (Result.Equals(1) && !listPreRegisterItem.Count.Equals(0))
                {
                    count = 0;
                    foreach (var _PreRegisterItem in listPreRegisterItem)
                    {
                        this.SqlMapper.Insert("PreRegisterItem.InsertPreRegisterItem", _PreRegisterItem);
                    }
                    // All inserted items are counted in one query by Id; for example, 4 items of
                    // which 3 are found gives 3 != 4, a rollback and -5.
                    IList<long> child = listPreRegisterItem.Select(key => key.Id).ToList();
                    count = this.SqlMapper.QueryForObject<int>("PreRegisterItem.SearchPreRegisterItemCount", child);
                    if (!count.Equals(listPreRegisterItem.Count))
                    {
                        Session.RollBackTransaction(false);
                        Result = -5;
                    }
                }

                if (Result.Equals(1) && !listUpdatePreRegisterItem.Count.Equals(0))
                {
                    count = 0;
                    // Affected rows are summed over all updates; one item matching no row leaves
                    // the sum short of the list size and gives -6.
                    foreach (var _PreRegisterItem in listUpdatePreRegisterItem)
                    {
                        count = count + this.SqlMapper.Update("PreRegisterItem.UpdatePreRegisterItem", _PreRegisterItem);
                    }
                    if (!count.Equals(listUpdatePreRegisterItem.Count))
                    {
                        Session.RollBackTransaction(false);
                        Result = -6;
                    }
                }

                if (Result.Equals(1))
                {
                    Session.CommitTransaction(false);
                }
            }
            catch (Exception sErr)
            {
                // Message, source and stack trace are joined with carriage returns for the log
                // call after the finally.
                Error = sErr.Message + "\r" + sErr.Source + "\r" + sErr.StackTrace;
                Session.RollBackTransaction(false);
                Result = -1;
            }
            finally
            {
                // Runs on every path, after a commit, a rollback or an exception, to finish the
                // session begun above.
                Session.Complete();
            }
            // Called on every return under the tag "AddPreGoup"; Error is still empty unless the
            // catch ran, including for codes -3 to -6.
            LogUtil.WriteErrorLog(Error, "AddPreGoup");
            return Result;
        }
    }
}
