/*
 * Wraps the TatTag statements of the iBATIS map, and adds one method that saves a whole edit set
 * of tags inside a transaction. That method inserts, then updates, then deletes, and checks row
 * counts after each step. At the first failed check it rolls back and skips the remaining steps.
 * Its int result tells the caller which step failed, so callers must test it rather than wait for
 * an exception.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper.Exceptions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO
{
    /// <summary>
    /// NOTE:Auto Generated record table: TatTag
    /// 表说明：标签信息字典
	/// </summary>
    public class TatTagDAO : BaseIBatisDao
    {
        public TatTagDAO()
            : base("SqlMap.config")
        {
         
        }

        public TatTag SearchSingleTatTag(long Id)
        {
            // Id alone is the parameter object; the statement's single row, if any, becomes a
            // TatTag.
            TatTag t = SqlMapper.QueryForObject<TatTag>("TatTag.SearchSingleTatTag", Id);
            return t;
        }

        public IList<PageKey> SearchTatTagByWhere(TatTag _TatTag)
        {
            IList<PageKey> t = SqlMapper.QueryForList<PageKey>("TatTag.SearchTatTagByWhere", _TatTag);
            return t;
        }

        public IList<TatTag> SearchTatTagByContent(IList<long> Ids)
        {
            IList<TatTag> t = SqlMapper.QueryForList<TatTag>("TatTag.SearchTatTagByContent", Ids);
            return t;
        }

        public int UpdateTatTag(TatTag _TatTag)
        {
            return SqlMapper.Update("TatTag.UpdateTatTag", _TatTag);
        }

        public void InsertTatTag(TatTag _TatTag)
        {
            SqlMapper.Insert("TatTag.InsertTatTag", _TatTag);
        }

        public int SearchTatTagCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("TatTag.SearchTatTagCount", Ids);
        }

        public IList<TatTag> SearchTatTagById(IList<long> Ids)
        {
            IList<TatTag> t = SqlMapper.QueryForList<TatTag>("TatTag.SearchTatTagById", Ids);
            return t;
        }

        /// <summary>
        /// Id and Number are single values, SaveType and HspId lists, all read by the statement
        /// under these keys.
        /// </summary>
        public int CheckTatTagExists(long Id, IList<short> SaveType, long Number, IList<int> HspId)
        {
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("SaveType", SaveType);
            param.Add("Number", Number);
            param.Add("HspId", HspId);

            return SqlMapper.QueryForObject<int>("TatTag.CheckTatTagExists", param);
        }

        /// <summary>
        /// Callers may omit Rule; it is still added to the map, so the statement always receives a
        /// Rule key.
        /// </summary>
        public IList<TatTag> GetTatTagInfo(long Id, IList<short> SaveType, long Number, IList<int> HspId, string Rule = "")
        {
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("SaveType", SaveType);
            param.Add("Number", Number);
            param.Add("HspId", HspId);
            param.Add("Rule", Rule);

            return SqlMapper.QueryForList<TatTag>("TatTag.GetTatTagInfo", param);
        }

        /// <summary>
        /// Returns 1 after commit, -2 when the inserted tags cannot all be counted back, -3 when
        /// the updates together touched no row, -4 when the delete count differs from DelId.Count,
        /// and -1 on any exception. An empty list skips its step, and a null list throws on Count
        /// and ends as -1.
        /// </summary>
        public int UpdateTatTag(IList<TatTag> listInsert, IList<TatTag> listUpdate,IList<long> DelId)
        {
            int iResult = 1;

            int iResultRows = 0;

            // The Insert, Update and Delete calls below go through SqlMapper, not session; they
            // take part in this transaction because the mapper runs calls on the calling thread
            // through the session opened here.
            IBatisNet.DataMapper.ISqlMapSession session = SqlMapper.BeginTransaction();
            {
                    try
                    {
                        if (iResult.Equals(1))
                        {
                            if (listInsert.Count > 0)
                            {
                                iResultRows = 0;
                                foreach (TatTag TatTagInfo in listInsert)
                                {
                                    SqlMapper.Insert("TatTag.InsertTatTag", TatTagInfo);
                                }

                                // Counts the new tags back by their Id values. For example, three
                                // tags with Ids 5, 6 and 7 must give a count of 3; a count of 2
                                // rolls the inserts back and yields -2.
                                IList<long> listId = listInsert.Select(key => key.Id).ToList();
                                iResultRows = SqlMapper.QueryForObject<int>("TatTag.SearchTatTagCount", listId);
                                if (!iResultRows.Equals(listInsert.Count))
                                {
                                    // Passing false keeps the connection open; Complete in the
                                    // finally block ends the session.
                                    session.RollBackTransaction(false);
                                    iResult = -2;
                                }
                            }
                        }

                        if (iResult.Equals(1))
                        {
                            if (listUpdate.Count > 0)
                            {
                                iResultRows = 0;
                                foreach (TatTag info in listUpdate)
                                {
                                    // Affected counts are summed over all updates rather than
                                    // checked one by one.
                                    iResultRows += SqlMapper.Update("TatTag.UpdateTatTag", info);
                                }

                                // Only a total of zero fails. Three updates that touch 1, 0 and 0
                                // rows sum to 1, so the method goes on to the delete.
                                if (iResultRows.Equals(0))
                                {
                                    session.RollBackTransaction(false);
                                    iResult = -3;
                                }

                            }
                        }

                        if (iResult.Equals(1))
                        {
                            if (DelId.Count > 0)
                            {
                                iResultRows = 0;
                                // One delete statement takes the whole Id list. Deleting Ids 1, 2
                                // and 3 must report 3 rows, so a report of 2 rolls back and yields
                                // -4.
                                iResultRows = SqlMapper.Delete("TatTag.DeleteTatTag", DelId);
                                if (!iResultRows.Equals(DelId.Count))
                                {
                                    session.RollBackTransaction(false);
                                    iResult = -4;
                                }
                            }
                           
                        }

                        if (iResult.Equals(1))
                        {
                            // Reached only if every step that ran passed; after any rollback
                            // iResult is no longer 1, so nothing is committed.
                            session.CommitTransaction(false);
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception, including the NullReferenceException from a null list, is
                        // rolled back and swallowed; the caller sees only -1.
                        session.RollBackTransaction(false);

                        iResult = -1;
                    }
                    finally
                    {
                        // Runs on every path, after commit, rollback or exception, to end the
                        // session opened by BeginTransaction.
                        session.Complete();
                    }
               
            }

            return iResult;
        }
    }
}
