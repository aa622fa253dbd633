/*
 * Data access for InspFeeSample records over iBATIS.NET, mostly thin wrappers that pass an id, an
 * id list, an entity or a Hashtable of filters to the matching "InspFeeSample." mapped statement.
 * The batch UpdateInspFeeSample overload is the one with logic. It opens a transaction, inserts
 * the new rows, recounts them with the SearchInspFeeSampleCount statement, then applies the
 * updates while summing affected rows. It commits only if both totals match the input sizes and
 * reports the outcome as a status code instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;
using System.Linq;

namespace Data.DAO
{
    public class InspFeeSampleDAO:BaseIBatisDao
    {

        public InspFeeSampleDAO()
            : base("SqlMap.config")
        {
           
        }

        public InspFeeSample SearchSingleInspFeeSample(long Id)
        {
            InspFeeSample _InspFeeSample = SqlMapper.QueryForObject<InspFeeSample>("InspFeeSample.SearchSingleInspFeeSample", Id);
            return _InspFeeSample;
        }

        public IList<PageKey> SearchInspFeeSampleByWhere(InspFeeSample _InspFeeSample)
        {
            IList<PageKey> _InspFeeSampleKeys = SqlMapper.QueryForList<PageKey>("InspFeeSample.SearchInspFeeSampleByWhere", _InspFeeSample);
            return _InspFeeSampleKeys;
        }

        public IList<InspFeeSample> SearchInspFeeSampleByContent(IList<long> Ids)
        {
            IList<InspFeeSample> _InspFeeSamples = SqlMapper.QueryForList<InspFeeSample>("InspFeeSample.SearchInspFeeSampleByContent", Ids);
            return _InspFeeSamples;
        }

        public int UpdateInspFeeSample(InspFeeSample _InspFeeSample)
        {
            return SqlMapper.Update("InspFeeSample.UpdateInspFeeSample", _InspFeeSample);
        }

        public void InsertInspFeeSample(InspFeeSample _InspFeeSample)
        {
            SqlMapper.Insert("InspFeeSample.InsertInspFeeSample", _InspFeeSample);
        }

        public int SearchInspFeeSampleCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("InspFeeSample.SearchInspFeeSampleCount", Ids);
        }

        public IList<InspFeeSample> SearchInspFeeSampleById(IList<long> Ids)
        {
            IList<InspFeeSample> _InspFeeSamples = SqlMapper.QueryForList<InspFeeSample>("InspFeeSample.SearchInspFeeSampleById", Ids);
            return _InspFeeSamples;
        }

        /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <param name="Id">0-忽略、>0-根据Id判断是否存在</param>
        /// <param name="FeeId">0-忽略、>0-根据缴费项目Id判断是否存在</param>
        /// <param name="Status">空值-忽略、非空-根据状态判断是否存在</param>
        /// <param name="SampleId">0-忽略、>0-根据送检目的判断是否存在</param>
        /// <returns></returns>
        public int CheckInspFeeSampleExists(long Id, long FeeId, IList<short> Status ,IList<int> SampleId)
        {
            // All four keys are always present. Status and SampleId may be null lists, which go in
            // as null values rather than being left out.
            IDictionary where = new Hashtable();
            where.Add("Id", Id);
            where.Add("FeeId", FeeId);
            where.Add("Status",Status);
            where.Add("SampleId", SampleId);

            return SqlMapper.QueryForObject<int>("InspFeeSample.CheckInspFeeSampleExists", where);
        }

        public IList<InspFeeSample> GetInspFeeSampleInfo(long Id, long FeeId, IList<short> Status, IList<int> SampleId)
        {
            // Builds the same four-key map as CheckInspFeeSampleExists, so both statements receive
            // identically shaped input and differ only in returning rows instead of a number.
            IDictionary where = new Hashtable();
            where.Add("Id", Id);
            where.Add("FeeId", FeeId);
            where.Add("Status", Status);
            where.Add("SampleId", SampleId);

            return SqlMapper.QueryForList<InspFeeSample>("InspFeeSample.GetInspFeeSampleInfo",where);
        }

        /// <summary>
        /// 更新送检目的记录信息
        /// </summary>
        /// <param name="listAdd"></param>
        /// <param name="listUpdate"></param>
        /// <returns></returns>
        public int UpdateInspFeeSample(IList<InspFeeSample> listAdd,IList<InspFeeSample> listUpdate)
        {
            // Returns 1 on commit, -3 if the post-insert count differs from listAdd.Count, -4 if
            // the summed updated rows differ from listUpdate.Count, and -1 if any call throws. A
            // null list counts as a throw, since its Count is read inside the try.
            ISqlMapSession session;
            ISqlMapper mapper = SqlMapper;
            //判断有没有隐式事务
            if (mapper.LocalSession == null)
            {
                // With no local session a new transaction is begun with its own connection opened
                // (true); otherwise the transaction reuses the connection of the session already
                // in place (false).
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }

            try
            {
                int status = 1; int tmp = 0;

                if (status.Equals(1) && listAdd.Count>0)
                {
                    tmp = 0;
                    foreach (InspFeeSample item in listAdd)
                    {  
                        mapper.Insert("InspFeeSample.InsertInspFeeSample", item);
                    }
                    // Ids are read from the items after all inserts, and the count query runs
                    // inside the same transaction, so it sees the uncommitted rows. For example,
                    // with three items and a count of 2, tmp is 2, not 3, so everything is rolled
                    // back, status becomes -3, and the update block is skipped because status is
                    // no longer 1.
                    IList<long> ids = listAdd.Select(key => key.Id).ToList();
                    tmp =mapper.QueryForObject<int>("InspFeeSample.SearchInspFeeSampleCount", ids);
                    if (!tmp.Equals(listAdd.Count))
                    {
                        session.RollBackTransaction(false);
                        status = -3;
                    }
                }

                if (status.Equals(1) && !listUpdate.Count.Equals(0))
                {
                    tmp = 0;
                    foreach (InspFeeSample item in listUpdate)
                    {
                        // Update returns the affected-row count. For example, two items where one
                        // matches no row give tmp 1, not 2, so the rollback also undoes the
                        // inserts made earlier in this transaction and status becomes -4.
                        tmp += mapper.Update("InspFeeSample.UpdateInspFeeSample", item);
                    }
                    if (!tmp.Equals(listUpdate.Count))
                    {
                        session.RollBackTransaction(false);
                        status = -4;
                    }
                }

                if (status.Equals(1))
                {
                    // With both lists empty, neither block runs, nothing is written, the empty
                    // transaction is committed and 1 is returned.
                    session.CommitTransaction(false);
                }

                return status;
            }
            catch (Exception)
            {
                session.RollBackTransaction(false);
                return -1;
            }
            finally
            {
                // Runs on every exit path, after a commit, a rollback or a caught exception.
                session.Complete();
            }
        }
    }
}
