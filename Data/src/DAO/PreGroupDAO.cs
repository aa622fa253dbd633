/*
 * Reads and writes PreGroup rows through the PreGroup statement map, handing each argument to the
 * inherited SqlMapper. Single lookups take an Id and list lookups take an id list. Filtered checks
 * pack their arguments into a Hashtable keyed by parameter name. Two batch overloads of
 * UpdatePreGroup loop over lists and issue one statement per item, running all updates before any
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
    public class PreGroupDAO : BaseIBatisDao
    {
         public PreGroupDAO()
            : base("SqlMap.config")
        {

        }

         public PreGroup SearchSinglePreGroup(Int64 Id)
         {
             PreGroup _Result = SqlMapper.QueryForObject<PreGroup>("PreGroup.SearchSinglePreGroup", Id);
            return _Result;
         }
         /// <summary>
         /// The PreGroup instance itself is the parameter, so its property values act as the
         /// filter, and PageKey rows come back.
         /// </summary>
         public IList<PageKey> SearchPreGroupByWhere(PreGroup _PreGroup)
         {
             IList<PageKey> _Result = SqlMapper.QueryForList<PageKey>("PreGroup.SearchPreGroupByWhere", _PreGroup);
             return _Result;
         }

         public IList<PreGroup> SearchPreGroupByContent(IList<Int64> Ids)
         {
             IList<PreGroup> _Result = SqlMapper.QueryForList<PreGroup>("PreGroup.SearchPreGroupByContent", Ids);
             return _Result;
         }

         /// <summary>
         /// Single-item overload that returns Update's affected-row count; 0 means no row matched.
         /// </summary>
         public int UpdatePreGroup(PreGroup _PreGroup)
         {
             return SqlMapper.Update("PreGroup.UpdatePreGroup", _PreGroup);
         }

         public void InsertPreGroup(PreGroup _PreGroup)
         {
             SqlMapper.Insert("PreGroup.InsertPreGroup", _PreGroup);
         }

         public int SearchPreGroupCount(IList<Int64> Ids)
         {
             return SqlMapper.QueryForObject<int>("PreGroup.SearchPreGroupCount", Ids); 
         }


         public IList<PreGroup> SearchPreGroupById(IList<Int64> Ids)
         {
             IList<PreGroup> _Result = SqlMapper.QueryForList<PreGroup>("PreGroup.SearchPreGroupById", Ids);
             return _Result; 
         }

         /// <summary>
         /// PreId and GroupId are single values, while Order, Status and FlagMachine are lists, so
         /// one call can match several values of each. The int is returned as the statement gives
         /// it.
         /// </summary>
         public int CheckPreGroupExists(Int64 Id, Int64 PreId, Int64 GroupId, IList<int> Order, IList<short> Status, IList<short> FlagMachine)
         {
            Hashtable _ht = new Hashtable();
            
            _ht.Add("Id",Id);
             _ht.Add("PreId",PreId);
             _ht.Add("GroupId",GroupId);
             _ht.Add("Order",Order);
             _ht.Add("Status",Status);
             _ht.Add("FlagMachine",FlagMachine);
            
             int _Result = SqlMapper.QueryForObject<int>("PreGroup.CheckPreGroupExists", _ht);
            return _Result; 
         }


         /// <summary>
         /// Uses the same six keys as CheckPreGroupExists but returns the matching rows themselves.
         /// </summary>
         public IList<PreGroup> GetPreGroupInfo(Int64 Id, Int64 PreId, Int64 GroupId, IList<int> Order, IList<short> Status, IList<short> FlagMachine)
         {
            Hashtable _ht = new Hashtable();
            
            _ht.Add("Id",Id);
             _ht.Add("PreId",PreId);
             _ht.Add("GroupId",GroupId);
             _ht.Add("Order",Order);
             _ht.Add("Status",Status);
             _ht.Add("FlagMachine",FlagMachine);

             IList<PreGroup> _Result = SqlMapper.QueryForList<PreGroup>("PreGroup.GetPreGroupInfo", _ht);
            return _Result;
         }

         /// <summary>
         /// This overload is chosen when a list is passed. Each item gets its own Update call, the
         /// per-item row counts are dropped, and the method returns 1 regardless, even for an empty
         /// list.
         /// </summary>
         public int UpdatePreGroup(IList<PreGroup> _Update)
         {
             // An exception from any item ends the loop and propagates, so later items are not
             // processed.
             foreach (PreGroup _PreGroup in _Update)
             {
                 SqlMapper.Update("PreGroup.UpdatePreGroup", _PreGroup);
             }

             return 1;
         }

         /// <summary>
         /// Updates run first, then inserts. With 2 items to update and 3 to insert, five
         /// statements run and the method returns 1.
         /// </summary>
         public int UpdatePreGroup(IList<PreGroup> _Insert,IList<PreGroup> _Update)
         {
             foreach (PreGroup _PreGroup in _Update)
             {
                 SqlMapper.Update("PreGroup.UpdatePreGroup", _PreGroup);
             }

             // Inserts start only after every update has gone through, so no insert runs if an
             // earlier update throws.
             foreach (PreGroup _PreGroup in _Insert)
             {
                 SqlMapper.Insert("PreGroup.InsertPreGroup", _PreGroup);
             }

             return 1;
         }
    }
}
