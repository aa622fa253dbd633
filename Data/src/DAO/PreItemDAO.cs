/*
 * Reads and writes PreItem rows through the PreItem statement map, with the inherited SqlMapper
 * doing the database work. Lookups by Id, by id list or by model filter pass their argument
 * straight through. Lookups with several filters build a Hashtable whose key strings the
 * statements read. Batch overloads of UpdatePreItem loop over lists and issue updates before
 * inserts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using IBatisNet.DataMapper;
using IBatisNet.Common;
using Data.Model;

namespace Data.DAO
{
    public class PreItemDAO : BaseIBatisDao
    {
         public PreItemDAO()
            : base("SqlMap.config")
        {

        }

         public PreItem SearchSinglePreItem(Int64 Id)
         {
             PreItem _Result = SqlMapper.QueryForObject<PreItem>("PreItem.SearchSinglePreItem", Id);
            return _Result;
         }
         /// <summary>
         /// The model object is the filter, and PageKey rows are returned.
         /// </summary>
         public IList<PageKey> SearchPreItemByWhere(PreItem _PreItem)
         {
             IList<PageKey> _Result = SqlMapper.QueryForList<PageKey>("PreItem.SearchPreItemByWhere", _PreItem);
             return _Result;
         }

         public IList<PreItem> SearchPreItemByContent(IList<Int64> Ids)
         {
             IList<PreItem> _Result = SqlMapper.QueryForList<PreItem>("PreItem.SearchPreItemByContent", Ids);
             return _Result;
         }

         /// <summary>
         /// This single-item overload returns Update's affected-row count, unlike the list
         /// overloads below, which always return 1.
         /// </summary>
         public int UpdatePreItem(PreItem _PreItem)
         {
             return SqlMapper.Update("PreItem.UpdatePreItem", _PreItem);
         }

         public void InsertPreItem(PreItem _PreItem)
         {
             SqlMapper.Insert("PreItem.InsertPreItem", _PreItem);
         }

         public int SearchPreItemCount(IList<Int64> Ids)
         {
             return SqlMapper.QueryForObject<int>("PreItem.SearchPreItemCount", Ids); 
         }


         public IList<PreItem> SearchPreItemById(IList<Int64> Ids)
         {
             IList<PreItem> _Result = SqlMapper.QueryForList<PreItem>("PreItem.SearchPreItemById", Ids);
             return _Result; 
         }

         /// <summary>
         /// Accuracy, Status, Type and Order are lists, so one call can accept several values for
         /// each; Id, PreId and ItemId are single values.
         /// </summary>
         public int CheckPreItemExists(Int64 Id, Int64 PreId, Int64 ItemId, IList<short> Accuracy, IList<short> Status, IList<short> Type, IList<int> Order)
         {
            Hashtable _ht = new Hashtable();
            
            _ht.Add("Id",Id);
             _ht.Add("PreId",PreId);
             _ht.Add("ItemId",ItemId);
             _ht.Add("Accuracy",Accuracy);
             _ht.Add("Status",Status);
             _ht.Add("Type",Type);
             _ht.Add("Order",Order);
            
             int _Result = SqlMapper.QueryForObject<int>("PreItem.CheckPreItemExists", _ht);
            return _Result; 
         }


         /// <summary>
         /// Adds an optional ItemIds list to the CheckPreItemExists filters. It is added even when
         /// null, so the key always exists.
         /// </summary>
         public IList<PreItem> GetPreItemInfo(Int64 Id, Int64 PreId, Int64 ItemId, IList<short> Accuracy, IList<short> Status, IList<short> Type, IList<int> Order, IList<int> ItemIds = null)
         {
            Hashtable _ht = new Hashtable();
            
            _ht.Add("Id",Id);
             _ht.Add("PreId",PreId);
             _ht.Add("ItemId",ItemId);
             _ht.Add("Accuracy",Accuracy);
             _ht.Add("Status",Status);
             _ht.Add("Type",Type);
             _ht.Add("Order",Order);
            _ht.Add("ItemIds",ItemIds);

             IList<PreItem> _Result = SqlMapper.QueryForList<PreItem>("PreItem.GetPreItemInfo", _ht);
            return _Result;
         }

         /// <summary>
         /// Runs one Update per item. The per-item counts are discarded and 1 is returned,
         /// including for an empty list.
         /// </summary>
         public int UpdatePreItem(IList<PreItem> _Update)
         {
             foreach (PreItem _PreItem in _Update)
             {
                 SqlMapper.Update("PreItem.UpdatePreItem", _PreItem);
             }

             return 1;
         }

         /// <summary>
         /// With 1 item in _Update and 4 in _Insert, five statements run in that order and the
         /// method returns 1.
         /// </summary>
         public int UpdatePreItem(IList<PreItem> _Insert,IList<PreItem> _Update)
         {
             foreach (PreItem _PreItem in _Update)
             {
                 SqlMapper.Update("PreItem.UpdatePreItem", _PreItem);
             }

             // Inserts follow all updates, and an exception at any point stops the remaining
             // items.
             foreach (PreItem _PreItem in _Insert)
             {
                 SqlMapper.Insert("PreItem.InsertPreItem", _PreItem);
             }

             return 1;
         }
    }
}
