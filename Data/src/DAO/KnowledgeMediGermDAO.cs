/*
 * Reads and writes the knowledge-base drug and germ relation through named iBATIS statements in
 * the KnowledgeMediGerm namespace. Most methods hand their argument to one mapped statement and
 * return what the mapper gives back. Listing takes two steps: SearchKnowledgeMediGermByWhere
 * returns only PageKey rows, and full records for a page of ids are then loaded with
 * SearchKnowledgeMediGermByContent or SearchKnowledgeMediGermById. UpdateKnowledge is the one
 * multi-step method. It runs inserts, updates and deletes inside a single transaction and checks
 * each step's row count before it commits.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Newtonsoft.Json;

using Data.Model;
using Data.Common;

using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;

namespace Data.DAO
{
    public class KnowledgeMediGermDAO : BaseIBatisDao
    {
        /// <summary>
        /// Every method here uses the SqlMapper property, which this class does not declare; the
        /// only setup done here is handing the configuration file name to the base constructor.
        /// </summary>
        public KnowledgeMediGermDAO()
            : base("SqlMap.config")
        { }
        /// <summary>
        /// 通过Id查询知识库
        /// </summary>
        /// <param name="Id">查询条件</param>
        /// <returns>知识库信息</returns>
        public KnowledgeMediGerm SearchSingleKnowledgeMediGerm(Int64 Id)
        {
            KnowledgeMediGerm rea = SqlMapper.QueryForObject<KnowledgeMediGerm>
              ("KnowledgeMediGerm.SearchSingleKnowledgeMediGerm", Id);
            return rea;
        }
        /// <summary>
        /// 通过条件查询知识库
        /// </summary>
        /// <param name="_KnowledgeMediGerm">查询条件</param>
        /// <returns>知识库信息</returns>
        public IList<PageKey> SearchKnowledgeMediGermByWhere(KnowledgeMediGerm _KnowledgeMediGerm)
        {
            // The filter model is passed whole, so the mapped statement decides which of its
            // properties act as conditions; only keys come back, not full records.
            IList<PageKey> rea = SqlMapper.QueryForList<PageKey>
              ("KnowledgeMediGerm.SearchKnowledgeMediGermByWhere", _KnowledgeMediGerm);
            return rea;
        }
        /// <summary>
        /// 通过条件查询知识库
        /// </summary>
        /// <param name="Ids">查询条件</param>
        /// <returns>知识库信息</returns>
        public IList<KnowledgeMediGerm> SearchKnowledgeMediGermByContent(IList<Int64> Ids)
        {
            // The id list itself is the parameter object, so the statement works over the whole
            // list in one query.
            IList<KnowledgeMediGerm> rea = SqlMapper.QueryForList<KnowledgeMediGerm>
              ("KnowledgeMediGerm.SearchKnowledgeMediGermByContent", Ids);
            return rea;
        }
        /// <summary>
        /// 更新知识库操作
        /// </summary>
        /// <param name="_KnowledgeMediGerm">需要修改的知识库信息</param>
        /// <returns>返回受影响数量</returns>
        public int UpdateKnowledgeMediGerm(KnowledgeMediGerm _KnowledgeMediGerm)
        {
            // The mapper's affected-row count is returned unchanged, so 0 means nothing was
            // updated.
            return SqlMapper.Update("KnowledgeMediGerm.UpdateKnowledgeMediGerm", _KnowledgeMediGerm);
        }
        /// <summary>
        /// 插入知识库操作
        /// </summary>
        /// <param name="_KnowledgeMediGerm">需要插入的知识库信息</param>
        public void InsertKnowledgeMediGerm(KnowledgeMediGerm _KnowledgeMediGerm)
        {
            SqlMapper.Insert("KnowledgeMediGerm.InsertKnowledgeMediGerm", _KnowledgeMediGerm);
        }
        /// <summary>
        ///  通过id串查询有效的菌药数量
        /// </summary>
        public int SearchKnowledgeMediGermCount(IList<Int64> Ids)
        {
            // UpdateKnowledge runs the same statement inside its transaction to confirm that the
            // inserted rows are there.
            return SqlMapper.QueryForObject<int>("KnowledgeMediGerm.SearchKnowledgeMediGermCount", Ids);
        }
        /// <summary>
        /// 通过条件查询知识库
        /// </summary>
        /// <param name="Ids">查询条件</param>
        /// <returns>知识库信息</returns>
        public IList<KnowledgeMediGerm> SearchKnowledgeMediGermById(IList<Int64> Ids)
        {
            IList<KnowledgeMediGerm> rea = SqlMapper.QueryForList<KnowledgeMediGerm>
              ("KnowledgeMediGerm.SearchKnowledgeMediGermById", Ids);
            return rea;
        }
        /// <summary>
        /// 查询操作
        /// </summary>
        public int CheckKnowledgeMediGermExists(Int64 Id, IList<int> GermId, IList<int> MediId)
        {
            // The Hashtable keys are the names the mapped statement reads, so renaming a key stops
            // the statement from seeing that value.
            IDictionary dic = new Hashtable();
            dic.Add("Id", Id);
            dic.Add("GermId", GermId);
            dic.Add("MediId", MediId);
            return SqlMapper.QueryForObject<int>("KnowledgeMediGerm.CheckKnowledgeMediGermExists", dic);
        }
        /// <summary>
        /// 通过条件查询知识库
        /// </summary>
        /// <returns>知识库信息</returns>
        public IList<KnowledgeMediGerm> SearchKnowledgeMediGermByCondition(Int64 Id, IList<int> GermId, IList<int> MediId)
        {
            IDictionary dic = new Hashtable();
            dic.Add("Id", Id);
            dic.Add("GermId", GermId);
            dic.Add("MediId", MediId);
            IList<KnowledgeMediGerm> rea = SqlMapper.QueryForList<KnowledgeMediGerm>
              ("KnowledgeMediGerm.SearchKnowledgeMediGermByCondition", dic);
            return rea;
        }
        /// <summary>
        /// 更新知识库
        /// </summary>
        /// <param name="listInsert">需要插入的知识库</param>
        /// <param name="listUpdate">需要更新的知识库</param>
        /// <param name="DelId">需要删除的知识库</param>
        /// <returns>操作结果</returns>
        public int UpdateKnowledge(IList<KnowledgeMediGerm> listInsert, IList<KnowledgeMediGerm> listUpdate, IList<Int64> DelId)
        {
            // Returns 1 on success, -2 if the insert check fails, -3 if the update count is off,
            // -4 if the delete count is off, and -1 on any exception. All three lists must be
            // non-null because Count is read on each; a null list throws inside the try and so
            // yields -1. The transaction and every statement go through this one mapper reference.
            var SqlMapper1 = SqlMapper;
            //开启事务
            short result = 1;
            int effectId = 0;
            var tran = SqlMapper1.BeginTransaction();
            try
            {
                //插入数据
                if (result.Equals(1) && listInsert.Count > 0)
                {
                    // Runs only when there is something to insert; the insert statements' return
                    // values are not checked, and the count query below does the check instead.
                    effectId = 0;
                    foreach (KnowledgeMediGerm insertModel in listInsert)
                    {
                        SqlMapper1.Insert("KnowledgeMediGerm.InsertKnowledgeMediGerm", insertModel);
                    }
                    // Collects the Id of each inserted model and counts them in the database. For
                    // example, three inserted models with Ids 7, 8 and 9 must give a count of 3,
                    // or the step rolls back with -2.
                    IList<Int64> ids = listInsert.Select(key => key.Id).ToList();
                    effectId = SqlMapper1.QueryForObject<int>("KnowledgeMediGerm.SearchKnowledgeMediGermCount", ids);
                    if (!effectId.Equals(listInsert.Count))
                    {
                        // After a rollback, result is no longer 1, so the later steps and the
                        // commit are skipped; finally still completes the transaction.
                        tran.RollBackTransaction(false);
                        result = -2;
                    }
                }
                // Sums the affected rows of each update. For example, four models where one
                // matches nothing give 3, which is not 4, so the step rolls back with -3.
                if (result.Equals(1) && listUpdate.Count > 0)
                {
                    effectId = 0;
                    foreach (KnowledgeMediGerm updateModel in listUpdate)
                    {
                        effectId = effectId + SqlMapper1.Update("KnowledgeMediGerm.UpdateKnowledgeMediGerm", updateModel);
                    }
                    if (!effectId.Equals(listUpdate.Count))
                    {
                        tran.RollBackTransaction(false);
                        result = -3;
                    }
                }
                if (result.Equals(1) && DelId.Count > 0)
                {
                    effectId = 0;
                    // All ids go to one delete statement, and the total affected rows must equal
                    // DelId.Count, or the step rolls back with -4.
                    effectId = SqlMapper1.Delete("KnowledgeMediGerm.DeleteKnowledgeMediGerm", DelId);
                    if (!effectId.Equals(DelId.Count))
                    {
                        tran.RollBackTransaction(false);
                        result = -4;
                    }
                }
                //事务提交
                if (result.Equals(1))
                {
                    // Commits only when every step that ran passed; if all three lists are empty,
                    // an empty transaction is committed and 1 is returned.
                    tran.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any exception from a statement or from the count check rolls back and maps to
                // -1; the exception itself is not rethrown.
                tran.RollBackTransaction(false);
                result = -1;
            }
            finally
            {
                // Runs on every path, after a commit or a rollback alike, to finish the
                // transaction started above.
                tran.Complete();
            }
            return result;

        }
    }
}
