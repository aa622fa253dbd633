/*
 * Wraps the TatStorageSample statements of the iBATIS map in typed methods, each running one
 * statement except the batch overload of UpdateTatStorageSample. The check and info queries send
 * the same Hashtable of Id, SampleId, Status and StorageId. The batch overload runs updates and
 * then inserts one row at a time without a transaction of its own. Mapper errors are not caught.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper.Exceptions;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    /// <summary>
    /// NOTE:Auto Generated record table: TatStorageSample
    /// 表说明：储位与标本分管关系
	/// </summary>
    public class TatStorageSampleDAO : BaseIBatisDao
    {
        public TatStorageSampleDAO()
            : base("SqlMap.config")
        {
         
        }

        public TatStorageSample SearchSingleTatStorageSample(long Id)
        {
            // Id alone is the parameter object; the statement's single row, if any, becomes a
            // TatStorageSample.
            TatStorageSample t = SqlMapper.QueryForObject<TatStorageSample>("TatStorageSample.SearchSingleTatStorageSample", Id);
            return t;
        }

        public IList<PageKey> SearchTatStorageSampleByWhere(TatStorageSample _TatStorageSample)
        {
            IList<PageKey> t = SqlMapper.QueryForList<PageKey>("TatStorageSample.SearchTatStorageSampleByWhere", _TatStorageSample);
            return t;
        }

        public IList<TatStorageSample> SearchTatStorageSampleByContent(IList<long> Ids)
        {
            IList<TatStorageSample> t = SqlMapper.QueryForList<TatStorageSample>("TatStorageSample.SearchTatStorageSampleByContent", Ids);
            return t;
        }

        public int UpdateTatStorageSample(TatStorageSample _TatStorageSample)
        {
            return SqlMapper.Update("TatStorageSample.UpdateTatStorageSample", _TatStorageSample);
        }

        public void InsertTatStorageSample(TatStorageSample _TatStorageSample)
        {
            SqlMapper.Insert("TatStorageSample.InsertTatStorageSample", _TatStorageSample);
        }

        public int SearchTatStorageSampleCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("TatStorageSample.SearchTatStorageSampleCount", Ids);
        }

        public IList<TatStorageSample> SearchTatStorageSampleById(IList<long> Ids)
        {
            IList<TatStorageSample> t = SqlMapper.QueryForList<TatStorageSample>("TatStorageSample.SearchTatStorageSampleById", Ids);
            return t;
        }

         /// <summary>
         /// SampleId is a long here, while TatStorageDAO.GetTatStorageIdByKey takes it as an int;
         /// each statement gets the value as passed.
         /// </summary>
         public int CheckTatStorageSampleExists(long Id, long SampleId, IList<short> Status, long StorageId)
         {
             IDictionary param = new Hashtable();
             param.Add("Id", Id);
             param.Add("SampleId", SampleId);
             // Status is the only list-valued key; the statement reads all four entries by these
             // exact names.
             param.Add("Status", Status);
             param.Add("StorageId", StorageId);

             return SqlMapper.QueryForObject<int>("TatStorageSample.CheckTatStorageSampleExists", param);
         }

         /// <summary>
         /// Builds the same map as CheckTatStorageSampleExists, so a key change in one should be
         /// made in the other to keep count and rows in step.
         /// </summary>
         public IList<TatStorageSample> GetTatStorageSampleInfo(long Id, long SampleId,IList<short> Status,long StorageId)
         {
             IDictionary param = new Hashtable();
             param.Add("Id", Id);
             param.Add("SampleId", SampleId);
             param.Add("Status", Status);
             param.Add("StorageId", StorageId);

             return SqlMapper.QueryForList<TatStorageSample>("TatStorageSample.GetTatStorageSampleInfo", param);
         }

         /// <summary>
         /// Overload of the single-row update that saves a batch. It returns 1 whenever no
         /// exception is thrown, even if no row was touched. Empty lists give 1 with no database
         /// work, and a null list throws when its loop starts.
         /// </summary>
         public int UpdateTatStorageSample(IList<TatStorageSample> _Insert, IList<TatStorageSample> _Update)
         {
             // Updates run before inserts, so no update here can reach a row this call inserts.
             foreach (TatStorageSample TatStorageSampleInfo in _Update)
             {
                 // The affected count of each update is not checked or returned.
                 SqlMapper.Update("TatStorageSample.UpdateTatStorageSample", TatStorageSampleInfo);
             }

             foreach (TatStorageSample TatStorageSampleInfo in _Insert)
             {
                 // Each insert is a separate statement; an exception stops the loop and leaves the
                 // rows already sent to the mapper.
                 SqlMapper.Insert("TatStorageSample.InsertTatStorageSample", TatStorageSampleInfo);
             }

             return 1;
         }
    }
}
