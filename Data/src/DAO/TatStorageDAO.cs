/*
 * Maps typed calls onto the TatStorage statements of the iBATIS SQL map. Most methods hand one
 * argument, an entity or a list of Ids, to a single statement. The check and info queries take the
 * same six filters and build identical Hashtables. GetTatStorageIdByKey reads one storage id from
 * three keys, and every call goes straight to the mapper.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper.Exceptions;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    /// <summary>
    /// NOTE:Auto Generated record table: TatStorage
    /// 表说明：储位信息字典
	/// </summary>
    public class TatStorageDAO : BaseIBatisDao
    {
        public TatStorageDAO()
            : base("SqlMap.config")
        {
         
        }

        public TatStorage SearchSingleTatStorage(long Id)
        {
            // Id alone is the parameter object; the statement's single row, if any, becomes a
            // TatStorage.
            TatStorage t = SqlMapper.QueryForObject<TatStorage>("TatStorage.SearchSingleTatStorage", Id);
            return t;
        }

        public IList<PageKey> SearchTatStorageByWhere(TatStorage _TatStorage)
        {
            IList<PageKey> t = SqlMapper.QueryForList<PageKey>("TatStorage.SearchTatStorageByWhere", _TatStorage);
            return t;
        }

        public IList<TatStorage> SearchTatStorageByContent(IList<long> Ids)
        {
            IList<TatStorage> t = SqlMapper.QueryForList<TatStorage>("TatStorage.SearchTatStorageByContent", Ids);
            return t;
        }

        public int UpdateTatStorage(TatStorage _TatStorage)
        {
            return SqlMapper.Update("TatStorage.UpdateTatStorage", _TatStorage);
        }

        public void InsertTatStorage(TatStorage _TatStorage)
        {
            SqlMapper.Insert("TatStorage.InsertTatStorage", _TatStorage);
        }

        public int SearchTatStorageCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("TatStorage.SearchTatStorageCount", Ids);
        }

        public IList<TatStorage> SearchTatStorageById(IList<long> Ids)
        {
            IList<TatStorage> t = SqlMapper.QueryForList<TatStorage>("TatStorage.SearchTatStorageById", Ids);
            return t;
        }

         /// <summary>
         /// Id is a single value and the other five filters are lists; the statement receives all
         /// of them under these exact keys.
         /// </summary>
         public int CheckTatStorageExists(long Id, IList<short> Status, IList<short> TimeUnit, IList<short> Time, IList<int> HspId, IList<int> DepId)
         {
             IDictionary param = new Hashtable();
             param.Add("Id", Id);
             param.Add("Status", Status);
             param.Add("TimeUnit", TimeUnit);
             param.Add("Time", Time);
             param.Add("HspId", HspId);
             param.Add("DepId", DepId);

             // Returns whatever int the CheckTatStorageExists statement computes from these six
             // filters.
             return SqlMapper.QueryForObject<int>("TatStorage.CheckTatStorageExists", param);
         }

         /// <summary>
         /// Builds the same map as CheckTatStorageExists, so a key change in one should be made in
         /// the other to keep count and rows in step.
         /// </summary>
         public IList<TatStorage> GetTatStorageInfo(long Id, IList<short> Status, IList<short> TimeUnit, IList<short> Time, IList<int> HspId, IList<int> DepId)
         {
             IDictionary param = new Hashtable();
             param.Add("Id", Id);
             param.Add("Status", Status);
             param.Add("TimeUnit", TimeUnit);
             param.Add("Time", Time);
             param.Add("HspId", HspId);
             param.Add("DepId", DepId);

             return SqlMapper.QueryForList<TatStorage>("TatStorage.GetTatStorageInfo", param);
         }

         /// <summary>
         /// SampleId, ShareId and BoxId are the only inputs; the statement must yield one value
         /// that maps to a long.
         /// </summary>
         public long GetTatStorageIdByKey(int SampleId,long ShareId,long BoxId)
         {
             IDictionary param = new Hashtable();
             param.Add("SampleId", SampleId);
             param.Add("ShareId", ShareId);
             param.Add("BoxId", BoxId);

             // QueryForObject with a long type argument returns the id itself rather than a row
             // object.
             return SqlMapper.QueryForObject<long>("TatStorage.GetTatStorageIdByKey", param);
         }
    }
}
