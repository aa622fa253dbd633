/*
 * Wraps the TatStorageBox statements of the iBATIS map in typed methods, one statement per call
 * except the batch overload of UpdateTatStorageBox. Multi-filter queries send a Hashtable keyed
 * Id, StorageId, BoxId and Status, and the check and info queries build the same map. Lists of Ids
 * go to the mapper unchanged, and mapper errors are not caught.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper.Exceptions;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    /// <summary>
    /// NOTE:Auto Generated record table: TatStorageBox
    /// 表说明：储位与标本盒关系信息字典
	/// </summary>
    public class TatStorageBoxDAO : BaseIBatisDao
    {
        public TatStorageBoxDAO()
            : base("SqlMap.config")
        {
         
        }

        public TatStorageBox SearchSingleTatStorageBox(long Id)
        {
            // Id alone is the parameter object; the statement's single row, if any, becomes a
            // TatStorageBox.
            TatStorageBox t = SqlMapper.QueryForObject<TatStorageBox>("TatStorageBox.SearchSingleTatStorageBox", Id);
            return t;
        }

        public IList<PageKey> SearchTatStorageBoxByWhere(TatStorageBox _TatStorageBox)
        {
            IList<PageKey> t = SqlMapper.QueryForList<PageKey>("TatStorageBox.SearchTatStorageBoxByWhere", _TatStorageBox);
            return t;
        }

        public IList<TatStorageBox> SearchTatStorageBoxByContent(IList<long> Ids)
        {
            IList<TatStorageBox> t = SqlMapper.QueryForList<TatStorageBox>("TatStorageBox.SearchTatStorageBoxByContent", Ids);
            return t;
        }

        public int UpdateTatStorageBox(TatStorageBox _TatStorageBox)
        {
            return SqlMapper.Update("TatStorageBox.UpdateTatStorageBox", _TatStorageBox);
        }

        public void InsertTatStorageBox(TatStorageBox _TatStorageBox)
        {
            SqlMapper.Insert("TatStorageBox.InsertTatStorageBox", _TatStorageBox);
        }

        public int SearchTatStorageBoxCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("TatStorageBox.SearchTatStorageBoxCount", Ids);
        }

        public IList<TatStorageBox> SearchTatStorageBoxById(IList<long> Ids)
        {
            IList<TatStorageBox> t = SqlMapper.QueryForList<TatStorageBox>("TatStorageBox.SearchTatStorageBoxById", Ids);
            return t;
        }

         /// <summary>
         /// Builds the same four-key map as GetTatStorageBoxInfo; this one returns the statement's
         /// int and the other returns the rows.
         /// </summary>
         public int CheckTatStorageBoxExists(long Id,long StorageId,long BoxId,IList<short> Status)
         {
             IDictionary param = new Hashtable();
             param.Add("Id", Id);
             param.Add("StorageId", StorageId);
             param.Add("BoxId", BoxId);
             // Status is a list of values and the other three are single values, all under the
             // exact keys the statement reads.
             param.Add("Status", Status);

             return SqlMapper.QueryForObject<int>("TatStorageBox.CheckTatStorageBoxExists", param);
         }

         public IList<TatStorageBox> GetTatStorageBoxInfo(long Id, long StorageId, long BoxId, IList<short> Status)
         {
             IDictionary param = new Hashtable();
             param.Add("Id", Id);
             param.Add("StorageId", StorageId);
             param.Add("BoxId", BoxId);
             param.Add("Status", Status);

             return SqlMapper.QueryForList<TatStorageBox>("TatStorageBox.GetTatStorageBoxInfo", param);
         }

         /// <summary>
         /// Overload of the single-row update that saves a batch: it applies each row of _Update,
         /// then inserts each row of _Insert, one statement per row, with no transaction opened
         /// here. It returns 1 whenever no exception is thrown, whatever the row counts. Two empty
         /// lists give 1 with no database work, and a null list throws when its loop starts.
         /// </summary>
         public int UpdateTatStorageBox(IList<TatStorageBox> _Insert, IList<TatStorageBox> _Update)
         {
             // Updates run before inserts, so no update here can reach a row this call inserts.
             foreach (TatStorageBox TatStorageBoxInfo in _Update)
             {
                 // The affected count of each update is not checked or returned.
                 SqlMapper.Update("TatStorageBox.UpdateTatStorageBox", TatStorageBoxInfo);
             }

             foreach (TatStorageBox TatStorageBoxInfo in _Insert)
             {
                 SqlMapper.Insert("TatStorageBox.InsertTatStorageBox", TatStorageBoxInfo);
             }

             // The constant result carries no row count.
             return 1;
         }
    }
}
