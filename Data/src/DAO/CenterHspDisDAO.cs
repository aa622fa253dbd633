/*
 * Reads and writes CenterHspDis records through named statements of an iBATIS.NET mapper set up
 * from SqlMap.config. Most methods pass one argument straight to one statement and return its
 * result. The lookups that filter on several values first pack them into a Hashtable keyed by the
 * names the statements read. The batch UpdateCenterHspDis overload runs inserts, updates and
 * deletes in one transaction, checks a row count after each stage, commits only when every stage
 * matched, and reports the outcome as an integer code.
 */
using System;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using System.Collections;
using IBatisNet.Common;
using IBatisNet.DataMapper;
using System.Linq;

namespace Data.DAO
{
    public class CenterHspDisDAO : BaseIBatisDao
    {
        public CenterHspDisDAO() : base("SqlMap.config")
        {

        }

        /// <summary>
        /// Casts the untyped result, so a statement that yields no row gives null to the caller.
        /// </summary>
        public CenterHspDis SearchSingleCenterHspDis(long Id)
        {
            CenterHspDis _CenterHspDis = (CenterHspDis)SqlMapper.QueryForObject("CenterHspDis.SearchSingleCenterHspDis", Id);
            return _CenterHspDis;
        }

        public IList<PageKey> SearchCenterHspDisByWhere(CenterHspDis _CenterHspDis)
        {
            IList<PageKey> SearchCenterHspDis = SqlMapper.QueryForList<PageKey>("CenterHspDis.SearchCenterHspDisByWhere", _CenterHspDis);
            return SearchCenterHspDis;
        }

        public IList<CenterHspDis> SearchCenterHspDisByContent(IList<long> Ids)
        {
            IList<CenterHspDis> SearchCenterHspDis = SqlMapper.QueryForList<CenterHspDis>("CenterHspDis.SearchCenterHspDisByContent", Ids);
            return SearchCenterHspDis;
        }

        public int UpdateCenterHspDis(CenterHspDis _CenterHspDis)
        {
            return SqlMapper.Update("CenterHspDis.UpdateCenterHspDis", _CenterHspDis);
        }

        public void InsertCenterHspDis(CenterHspDis _CenterHspDis)
        {
            SqlMapper.Insert("CenterHspDis.InsertCenterHspDis", _CenterHspDis);
        }


        public int SearchCenterHspDisCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("CenterHspDis.SearchCenterHspDisCount", Ids);
        }

        public IList<CenterHspDis> SearchCenterHspDisById(IList<long> Ids)
        {
            IList<CenterHspDis> SearchCenterHspDis = SqlMapper.QueryForList<CenterHspDis>("CenterHspDis.SearchCenterHspDisById", Ids);
            return SearchCenterHspDis;
        }


        public int CheckCenterHspDisExists(long Id, long GdisId, IList<int> DisType)
        {
            // Keys must match the parameter names the mapped statement reads; DisType goes in as a
            // whole list.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("GdisId", GdisId);
            param.Add("DisType", DisType);
            return SqlMapper.QueryForObject<int>("CenterHspDis.CheckCenterHspDisExists", param);
        }

        /// <summary>
        /// HspId defaults to null and is still added to the map, so the statement gets the key with
        /// a null value when the caller leaves it out.
        /// </summary>
        public IList<CenterHspDis> GetCenterHspDisInfo(long Id, long GdisId, IList<int> DisType, IList<int> HspId = null)
        {
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("GdisId", GdisId);
            param.Add("DisType", DisType);
            param.Add("HspId", HspId);
            IList<CenterHspDis> list = SqlMapper.QueryForList<CenterHspDis>("CenterHspDis.GetCenterHspDisInfo", param);
            return list;
        }

        /// <summary>
        /// Returns 1 when all stages pass and commit, and -2, -3 or -4 when the insert, update or
        /// delete check fails. It returns -1 when any exception is thrown, including one from a
        /// null list. Each failure rolls back what was done so far.
        /// </summary>
        public int UpdateCenterHspDis(IList<CenterHspDis> listInsert, IList<CenterHspDis> listUpdate, IList<long> DelId)
        {
            ISqlMapper mapper = SqlMapper;
            int returnInt = 1;
            int count = 0;
            ISqlMapSession session = mapper.BeginTransaction();
            try
            {

                if (1 == returnInt && listInsert.Count > 0)
                {
                    count = 0;
                    foreach (var model in listInsert)
                    {
                        mapper.Insert("CenterHspDis.InsertCenterHspDis", model);
                    }

                    // Ids are read from the models after the inserts, so any key an insert
                    // statement writes back onto a model is what gets counted; for 3 models, a
                    // count of 2 rolls back and returns -2.
                    var Inserted = listInsert.Select(key => key.Id).ToList();
                    count = mapper.QueryForObject<int>("CenterHspDis.SearchCenterHspDisCount", Inserted);
                    if (!count.Equals(listInsert.Count))
                    {
                        session.RollBackTransaction(false);
                        returnInt = -2;
                    }

                }


                if (1 == returnInt && listUpdate.Count > 0)
                {
                    count = 0;
                    foreach (var model in listUpdate)
                    {
                        // Rows affected are summed across models, so one model that matches no row
                        // makes the total fall short, for example 2 against 3, and the batch
                        // returns -3.
                        count += mapper.Update("CenterHspDis.UpdateCenterHspDis", model);
                    }

                    if (!count.Equals(listUpdate.Count))
                    {
                        session.RollBackTransaction(false);
                        returnInt = -3;
                    }
                }

                if (1 == returnInt && DelId.Count > 0)
                {
                    count = 0;

                    // All Ids go to the statement in one call, and the affected-row count is
                    // compared with the list length.
                    count = mapper.Delete("CenterHspDis.DeleteCenterHspDisById", DelId);


                    if (!count.Equals(DelId.Count))
                    {
                        session.RollBackTransaction(false);
                        returnInt = -4;
                    }

                }



                // Still 1 only when every non-empty stage passed its check; an empty list skips
                // its stage and counts as passed.
                if (1 == returnInt)
                {

                    // The false argument keeps the connection open here, and Complete in the
                    // finally block ends the session on every path.
                    session.CommitTransaction(false);
                }




            }
            catch (Exception ex)
            {
                session.RollBackTransaction(false);
                returnInt = -1;
            }
            finally
            {
                session.Complete();
            }
            return returnInt;



        }

    }
}
