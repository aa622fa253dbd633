/*
 * Wraps the TatStorageShare statements of the iBATIS map in typed methods, each running one
 * statement except the batch overload of UpdateTatStorageShare. The check and info queries send
 * the same Hashtable of Id, ShareId, Status and StorageId, with Status as a list. The batch
 * overload runs updates and then inserts one row at a time and reports no row counts. Mapper
 * errors are not caught.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper.Exceptions;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    /// <summary>
    /// NOTE:Auto Generated record table: TatStorageShare
    /// 表说明：储位与标样本管牌关系
	/// </summary>
    public class TatStorageShareDAO : BaseIBatisDao
    {
        public TatStorageShareDAO()
            : base("SqlMap.config")
        {
         
        }

        public TatStorageShare SearchSingleTatStorageShare(long Id)
        {
            // Id alone is the parameter object; the statement's single row, if any, becomes a
            // TatStorageShare.
            TatStorageShare t = SqlMapper.QueryForObject<TatStorageShare>("TatStorageShare.SearchSingleTatStorageShare", Id);
            return t;
        }

        public IList<PageKey> SearchTatStorageShareByWhere(TatStorageShare _TatStorageShare)
        {
            IList<PageKey> t = SqlMapper.QueryForList<PageKey>("TatStorageShare.SearchTatStorageShareByWhere", _TatStorageShare);
            return t;
        }

        public IList<TatStorageShare> SearchTatStorageShareByContent(IList<long> Ids)
        {
            IList<TatStorageShare> t = SqlMapper.QueryForList<TatStorageShare>("TatStorageShare.SearchTatStorageShareByContent", Ids);
            return t;
        }

        public int UpdateTatStorageShare(TatStorageShare _TatStorageShare)
        {
            return SqlMapper.Update("TatStorageShare.UpdateTatStorageShare", _TatStorageShare);
        }

        public void InsertTatStorageShare(TatStorageShare _TatStorageShare)
        {
            SqlMapper.Insert("TatStorageShare.InsertTatStorageShare", _TatStorageShare);
        }

        public int SearchTatStorageShareCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("TatStorageShare.SearchTatStorageShareCount", Ids);
        }

        public IList<TatStorageShare> SearchTatStorageShareById(IList<long> Ids)
        {
            IList<TatStorageShare> t = SqlMapper.QueryForList<TatStorageShare>("TatStorageShare.SearchTatStorageShareById", Ids);
            return t;
        }

         /// <summary>
         /// Id, ShareId and StorageId are single values and Status a list; the statement reads them
         /// under these exact keys.
         /// </summary>
         public int CheckTatStorageShareExists(long Id,long ShareId,IList<short> Status, long StorageId)
         {
             IDictionary param = new Hashtable();
             param.Add("Id", Id);
             param.Add("ShareId", ShareId);
             param.Add("Status", Status);
             param.Add("StorageId", StorageId);

             return SqlMapper.QueryForObject<int>("TatStorageShare.CheckTatStorageShareExists", param);
         }

         /// <summary>
         /// Builds the same map as CheckTatStorageShareExists, so a key change in one should be
         /// made in the other to keep count and rows in step.
         /// </summary>
         public IList<TatStorageShare> GetTatStorageShareInfo(long Id, long ShareId,IList<short> Status, long StorageId)
         {
             IDictionary param = new Hashtable();
             param.Add("Id", Id);
             param.Add("ShareId", ShareId);
             param.Add("Status", Status);
             param.Add("StorageId", StorageId);

             return SqlMapper.QueryForList<TatStorageShare>("TatStorageShare.GetTatStorageShareInfo", param);
         }

         /// <summary>
         /// Overload of the single-row update that saves a batch, with no transaction opened here.
         /// It returns 1 whenever no exception is thrown. Two empty lists give 1 with no database
         /// work, and a null list throws when its loop starts.
         /// </summary>
         public int UpdateTatStorageShare(IList<TatStorageShare> _Insert, IList<TatStorageShare> _Update)
         {
             // Updates run before inserts, so no update here can reach a row this call inserts.
             foreach (TatStorageShare TatStorageShareInfo in _Update)
             {
                 // The affected count of each update is not checked or returned.
                 SqlMapper.Update("TatStorageShare.UpdateTatStorageShare", TatStorageShareInfo);
             }

             foreach (TatStorageShare TatStorageShareInfo in _Insert)
             {
                 // Each insert is a separate statement; an exception stops the loop and propagates
                 // to the caller.
                 SqlMapper.Insert("TatStorageShare.InsertTatStorageShare", TatStorageShareInfo);
             }

             return 1;
         }
    }
}
