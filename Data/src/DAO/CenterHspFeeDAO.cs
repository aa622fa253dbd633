/*
 * Data access for CenterHspFee records and related InspFee records, built on iBATIS.NET mapped
 * statements. The single-statement methods each pass an Id, an Id list, an entity or a Hashtable
 * of named parameters to one statement and return its result. UpdateCenterHsp and
 * InsertCenterHspFee(CenterHspFee, InspFee) run several writes in one transaction. After each step
 * they check the number of rows the database reports, and they report the first failed step as a
 * negative code.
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
    /// <summary>
    /// Every statement runs through the SqlMapper inherited from BaseIBatisDao, which the
    /// constructor builds from SqlMap.config.
    /// </summary>
    public class CenterHspFeeDAO : BaseIBatisDao
    {
        public CenterHspFeeDAO() : base("SqlMap.config")
        {

        }

        public CenterHspFee SearchSingleCenterHspFee(long Id)
        {
            // The cast assumes the statement maps to CenterHspFee; the result is returned as is,
            // with no check for a missing row.
            CenterHspFee _CenterHspFee = (CenterHspFee)SqlMapper.QueryForObject("CenterHspFee.SearchSingleCenterHspFee", Id);
            return _CenterHspFee;
        }

        public IList<PageKey> SearchCenterHspFeeByWhere(CenterHspFee _CenterHspFee)
        {
            // The CenterHspFee instance serves as the filter object for the statement, and the
            // rows come back as PageKey rather than full entities.
            IList<PageKey> SearchCenterHspFee = SqlMapper.QueryForList<PageKey>("CenterHspFee.SearchCenterHspFeeByWhere", _CenterHspFee);
            return SearchCenterHspFee;
        }

        public IList<CenterHspFee> SearchCenterHspFeeByContent(IList<long> Ids)
        {
            IList<CenterHspFee> SearchCenterHspFee = SqlMapper.QueryForList<CenterHspFee>("CenterHspFee.SearchCenterHspFeeByContent", Ids);
            return SearchCenterHspFee;
        }

        public int UpdateCenterHspFee(CenterHspFee _CenterHspFee)
        {
            return SqlMapper.Update("CenterHspFee.UpdateCenterHspFee", _CenterHspFee);
        }

        public void InsertCenterHspFee(CenterHspFee _CenterHspFee)
        {
            SqlMapper.Insert("CenterHspFee.InsertCenterHspFee", _CenterHspFee);
        }


        public int SearchCenterHspFeeCount(IList<long> Ids)
        {
            // This is the same count query that the transactional methods use to confirm that the
            // rows they just inserted exist.
            return SqlMapper.QueryForObject<int>("CenterHspFee.SearchCenterHspFeeCount", Ids);
        }

        public IList<CenterHspFee> SearchCenterHspFeeById(IList<long> Ids)
        {
            IList<CenterHspFee> SearchCenterHspFee = SqlMapper.QueryForList<CenterHspFee>("CenterHspFee.SearchCenterHspFeeById", Ids);
            return SearchCenterHspFee;
        }

        /// <summary>
        /// The five arguments go into a Hashtable so the statement can refer to them by name. The
        /// lists Status and HspId are passed as lists, and a Hashtable accepts null for them. The
        /// method returns the integer the statement yields.
        /// </summary>
        public int CheckCenterHspFeeExists(long Id, long FeeId, IList<short> Status, IList<int> HspId, long DictFeeId)
        {
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("FeeId", FeeId);
            param.Add("Status", Status);
            param.Add("HspId", HspId);
            param.Add("DictFeeId", DictFeeId);
            return SqlMapper.QueryForObject<int>("CenterHspFee.CheckCenterHspFeeExists", param);
        }

        /// <summary>
        /// Takes the same named parameters as CheckCenterHspFeeExists but returns the matching rows
        /// instead of a number.
        /// </summary>
        public IList<CenterHspFee> GetCenterHspFeeInfo(long Id, long FeeId, IList<short> Status, IList<int> HspId, long DictFeeId)
        {
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("FeeId", FeeId);
            param.Add("Status", Status);
            param.Add("HspId", HspId);
            param.Add("DictFeeId", DictFeeId);
            IList<CenterHspFee> list = SqlMapper.QueryForList<CenterHspFee>("CenterHspFee.GetCenterHspFeeInfo", param);
            return list;
        }



        public IList<ComparerM> BasCenterHspFeeByHspId(int HspId)
        {
            IList<ComparerM> SearchCenterHspFee = SqlMapper.QueryForList<ComparerM>("CenterHspFee.BasCenterHspFeeByHspId", HspId);
            return SearchCenterHspFee;
        }

        /// <summary>
        /// Returns 1 when every step succeeds and the transaction commits. It returns -3 if the
        /// inserted CenterHspFee rows don't all appear, -4 if the updates touched fewer or more
        /// rows than there are models, -5 if the new InspFee row doesn't appear, -6 if the InspFee
        /// update didn't touch exactly one row, and -1 on any exception.
        /// </summary>
        public int UpdateCenterHsp(IList<CenterHspFee> listAddCenterHspFee, IList<CenterHspFee> listUpdateCenterHspFee, InspFee inspFee, InspFee updateInspFee)
        {
            ISqlMapper mapper = SqlMapper;
            ISqlMapSession session;
            int returnInt = 1;
            int count = 0;

            // BeginTransaction(true) opens a connection when the mapper has no session on this
            // thread. BeginTransaction(false) is used when a session already exists and its
            // connection is reused.
            if (null == mapper.LocalSession)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }
            try
            {

                // Each later step is guarded by returnInt == 1, so once a rollback sets a negative
                // code no further writes run and no commit happens.
                if (1 == returnInt && listAddCenterHspFee.Count > 0)
                {
                    count = 0;
                    foreach (var model in listAddCenterHspFee)
                    {
                        mapper.Insert("CenterHspFee.InsertCenterHspFee", model);
                    }

                    // The Ids are read from the models after the inserts, so the count query finds
                    // the rows only if each model carries the Id it was stored under. For example,
                    // if three models are added and the query counts three rows, the step passes;
                    // if it counts two, the step rolls back and returns -3.
                    var Inserted = listAddCenterHspFee.Select(key => key.Id).ToList();
                    count = mapper.QueryForObject<int>("CenterHspFee.SearchCenterHspFeeCount", Inserted);
                    if (!count.Equals(listAddCenterHspFee.Count))
                    {
                        session.RollBackTransaction(false);
                        returnInt = -3;
                    }

                }


                if (1 == returnInt && !listUpdateCenterHspFee.Count.Equals(0))
                {
                    count = 0;
                    foreach (var model in listUpdateCenterHspFee)
                    {
                        // Update returns the rows affected, so the sum should equal the list size.
                        // For example, four models that each match one row give 4; a model whose
                        // key matches nothing leaves the sum at 3 and the step fails.
                        count += mapper.Update("CenterHspFee.UpdateCenterHspFee", model);
                    }

                    if (!count.Equals(listUpdateCenterHspFee.Count))
                    {
                        session.RollBackTransaction(false);
                        returnInt = -4;
                    }
                }


                if (1 == returnInt && inspFee != null)
                {
                    count = 0;

                    // The new InspFee row is checked the same way as the CenterHspFee inserts,
                    // with a one-element Id list whose count must be exactly 1.
                    mapper.Insert("InspFee.InsertInspFee", inspFee);
                    var Inserted = new List<long>();
                    Inserted.Add(inspFee.Id);
                    count = mapper.QueryForObject<int>("InspFee.SearchInspFeeCount", Inserted);
                    if (!count.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        returnInt = -5;
                    }

                }

                if (1 == returnInt && updateInspFee != null)
                {
                    count = 0;

                    count = mapper.Update("InspFee.UpdateInspFee", updateInspFee);

                    if (!count.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        returnInt = -6;
                    }

                }





                if (1 == returnInt)
                {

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
                // Complete runs on every path, after a commit, a rollback or an exception, to end
                // the session opened above.
                session.Complete();
            }
            return returnInt;

        }


        /// <summary>
        /// Runs the updates first, then the CenterHspFee inserts, then the InspFee inserts and
        /// updates. Each call goes straight through SqlMapper with no session of its own and no
        /// row-count checks, and the method returns 1 once all loops finish.
        /// </summary>
        public int UpdateCenterHspFeeList(IList<CenterHspFee> _Insert, IList<CenterHspFee> _Update, IList<InspFee> listInspFee, IList<InspFee> listUpdateInspFee)
        {
            foreach (CenterHspFee _CenterHspFee in _Update)
            {
                SqlMapper.Update("CenterHspFee.UpdateCenterHspFee", _CenterHspFee);
            }
            foreach (CenterHspFee _CenterHspFee in _Insert)
            {
                SqlMapper.Insert("CenterHspFee.InsertCenterHspFee", _CenterHspFee);
            }

            foreach (InspFee _InspFee in listInspFee)
            {
                SqlMapper.Insert("InspFee.InsertInspFee", _InspFee);
            }

            foreach (InspFee _InspFee in listUpdateInspFee)
            {
                SqlMapper.Update("InspFee.UpdateInspFee", _InspFee);
            }

            return 1;

        }


        /// <summary>
        /// Passes both lists by name and returns the single long column that the statement selects.
        /// </summary>
        public IList<long> GetFeeIdByDict(IList<long> DictFeeId, IList<int> ApplyHsp)
        {
            IDictionary param = new Hashtable();
            param.Add("DictFeeId", DictFeeId);
            param.Add("ApplyHsp", ApplyHsp);
            IList<long> list = SqlMapper.QueryForList<long>("CenterHspFee.GetFeeIdByDict", param);
            return list;
        }

        /// <summary>
        /// InspType defaults to null and is still added to the Hashtable, so the statement receives
        /// the key even when no types are given.
        /// </summary>
        public IList<GetFeeInfoByHsp> GetFeeInfoByHsp(int HspId, IList<short> InspType = null)
        {
            IDictionary param = new Hashtable();
            param.Add("HspId", HspId);
            param.Add("InspType", InspType);

            IList<GetFeeInfoByHsp> list = SqlMapper.QueryForList<GetFeeInfoByHsp>("CenterHspFee.GetFeeInfoByHsp", param);
            return list;
        }

        public IList<GetCenterFeeId> GetCenterFeeId(int CenterHspId, IList<long> ApplyFeeId)
        {
            IDictionary param = new Hashtable();
            param.Add("CenterHspId", CenterHspId);
            param.Add("ApplyFeeId", ApplyFeeId);
            IList<GetCenterFeeId> list = SqlMapper.QueryForList<GetCenterFeeId>("CenterHspFee.GetCenterFeeId", param);
            return list;
        }


        /// <summary>
        /// Follows the same transaction pattern as UpdateCenterHsp for at most one CenterHspFee and
        /// one InspFee. Either argument may be null, and that step is then skipped. It returns 1 on
        /// commit, -3 or -4 when an inserted row can't be counted back, and -1 on an exception.
        /// </summary>
        public int InsertCenterHspFee(CenterHspFee insertCenterHspFee, InspFee insertInspFee)
        {
            ISqlMapper mapper = SqlMapper;
            ISqlMapSession session;
            int returnInt = 1;
            int count = 0;

            if (null == mapper.LocalSession)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }


            try
            {
                if (insertCenterHspFee != null)
                {
                    count = 0;

                    mapper.Insert("CenterHspFee.InsertCenterHspFee", insertCenterHspFee);
                    var Inserted = new List<long>();
                    Inserted.Add(insertCenterHspFee.Id);
                    count = mapper.QueryForObject<int>("CenterHspFee.SearchCenterHspFeeCount", Inserted);
                    if (!count.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        returnInt = -3;
                    }

                }

                // This step runs only if the CenterHspFee step was skipped or passed, so a
                // rollback there prevents the InspFee insert.
                if (1 == returnInt && insertInspFee != null)
                {

                    count = 0;

                    mapper.Insert("InspFee.InsertInspFee", insertInspFee);
                    var Inserted = new List<long>();
                    Inserted.Add(insertInspFee.Id);
                    count = mapper.QueryForObject<int>("InspFee.SearchInspFeeCount", Inserted);
                    if (!count.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        returnInt = -4;
                    }
                }

                if (1 == returnInt)
                {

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
