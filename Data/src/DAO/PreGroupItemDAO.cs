/*
 * Reads and writes PreGroupItem rows through statements in the PreGroupItem map, each method
 * forwarding its argument to the inherited SqlMapper. Filtered methods gather single ids and lists
 * into a Hashtable whose keys the statements read by name. One combined method applies a list of
 * updates and then a list of inserts.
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
    public class PreGroupItemDAO : BaseIBatisDao
    {
         public PreGroupItemDAO()
            : base("SqlMap.config")
        {

        }

         public PreGroupItem SearchSinglePreGroupItem(Int64 Id)
         {
             PreGroupItem _Result = SqlMapper.QueryForObject<PreGroupItem>("PreGroupItem.SearchSinglePreGroupItem", Id);
            return _Result;
         }
         /// <summary>
         /// The model object is the filter parameter, and PageKey rows come back.
         /// </summary>
         public IList<PageKey> SearchPreGroupItemByWhere(PreGroupItem _PreGroupItem)
         {
             IList<PageKey> _Result = SqlMapper.QueryForList<PageKey>("PreGroupItem.SearchPreGroupItemByWhere", _PreGroupItem);
             return _Result;
         }

         public IList<PreGroupItem> SearchPreGroupItemByContent(IList<Int64> Ids)
         {
             IList<PreGroupItem> _Result = SqlMapper.QueryForList<PreGroupItem>("PreGroupItem.SearchPreGroupItemByContent", Ids);
             return _Result;
         }

         /// <summary>
         /// Returns the affected-row count from Update; 0 means nothing matched.
         /// </summary>
         public int UpdatePreGroupItem(PreGroupItem _PreGroupItem)
         {
             return SqlMapper.Update("PreGroupItem.UpdatePreGroupItem", _PreGroupItem);
         }

         public void InsertPreGroupItem(PreGroupItem _PreGroupItem)
         {
             SqlMapper.Insert("PreGroupItem.InsertPreGroupItem", _PreGroupItem);
         }

         /// <summary>
         /// Returns one scalar over the id list, which is the only parameter.
         /// </summary>
         public int SearchPreGroupItemCount(IList<Int64> Ids)
         {
             return SqlMapper.QueryForObject<int>("PreGroupItem.SearchPreGroupItemCount", Ids); 
         }


         public IList<PreGroupItem> SearchPreGroupItemById(IList<Int64> Ids)
         {
             IList<PreGroupItem> _Result = SqlMapper.QueryForList<PreGroupItem>("PreGroupItem.SearchPreGroupItemById", Ids);
             return _Result; 
         }

         /// <summary>
         /// Id, PreId, GroupId and ItemId are single values, and only Status is a list. The int is
         /// returned exactly as the statement gives it.
         /// </summary>
         public int CheckPreGroupItemExists(Int64 Id, Int64 PreId, Int64 GroupId, Int64 ItemId, IList<short> Status)
         {
            Hashtable _ht = new Hashtable();
            
            _ht.Add("Id",Id);
             _ht.Add("PreId",PreId);
             _ht.Add("GroupId",GroupId);
             _ht.Add("ItemId",ItemId);
             _ht.Add("Status",Status);
            
             int _Result = SqlMapper.QueryForObject<int>("PreGroupItem.CheckPreGroupItemExists", _ht);
            return _Result; 
         }


         /// <summary>
         /// GroupIds is optional and is added even when null, so the key is always present and the
         /// statement decides how a null list is handled.
         /// </summary>
         public IList<PreGroupItem> GetPreGroupItemInfo(Int64 Id, Int64 PreId, Int64 GroupId, Int64 ItemId, IList<short> Status, IList<int> GroupIds = null)
         {
            Hashtable _ht = new Hashtable();
            
            _ht.Add("Id",Id);
             _ht.Add("PreId",PreId);
             _ht.Add("GroupId",GroupId);
             _ht.Add("ItemId",ItemId);
             _ht.Add("Status",Status);
            _ht.Add("GroupIds",GroupIds);

             IList<PreGroupItem> _Result = SqlMapper.QueryForList<PreGroupItem>("PreGroupItem.GetPreGroupItemInfo", _ht);
            return _Result;
         }

         /// <summary>
         /// Each update runs before any insert, the row counts are dropped, and 1 is returned
         /// whatever happened, including when both lists are empty.
         /// </summary>
         public int UpdatePreGroupItem(IList<PreGroupItem> _Insert,IList<PreGroupItem> _Update)
         {
             foreach (PreGroupItem _PreGroupItem in _Update)
             {
                 SqlMapper.Update("PreGroupItem.UpdatePreGroupItem", _PreGroupItem);
             }

             // Inserts begin only after all updates finish. An exception in either loop ends the
             // call and leaves the remaining items unprocessed.
             foreach (PreGroupItem _PreGroupItem in _Insert)
             {
                 SqlMapper.Insert("PreGroupItem.InsertPreGroupItem", _PreGroupItem);
             }

             return 1;
         }
    }
}
