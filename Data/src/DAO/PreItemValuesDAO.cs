/*
 * Reads and writes PreItemValues rows through the PreItemValues statement map by forwarding each
 * argument to the inherited SqlMapper. Lookups take an Id, an id list, the model as a filter, or a
 * Hashtable of named values. Removing the values for one PreId and ItemId pair goes through a
 * query call that returns an integer from the statement.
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
    public class PreItemValuesDAO : BaseIBatisDao
    {
         public PreItemValuesDAO()
            : base("SqlMap.config")
        {

        }

         public PreItemValues SearchSinglePreItemValues(Int64 Id)
         {
             PreItemValues _Result = SqlMapper.QueryForObject<PreItemValues>("PreItemValues.SearchSinglePreItemValues", Id);
            return _Result;
         }
         /// <summary>
         /// The model object is used as the filter, and PageKey rows come back.
         /// </summary>
         public IList<PageKey> SearchPreItemValuesByWhere(PreItemValues _PreItemValues)
         {
             IList<PageKey> _Result = SqlMapper.QueryForList<PageKey>("PreItemValues.SearchPreItemValuesByWhere", _PreItemValues);
             return _Result;
         }

         public IList<PreItemValues> SearchPreItemValuesByContent(IList<Int64> Ids)
         {
             IList<PreItemValues> _Result = SqlMapper.QueryForList<PreItemValues>("PreItemValues.SearchPreItemValuesByContent", Ids);
             return _Result;
         }

         /// <summary>
         /// Returns the affected-row count; 0 means nothing matched.
         /// </summary>
         public int UpdatePreItemValues(PreItemValues _PreItemValues)
         {
             return SqlMapper.Update("PreItemValues.UpdatePreItemValues", _PreItemValues);
         }

         public void InsertPreItemValues(PreItemValues _PreItemValues)
         {
             SqlMapper.Insert("PreItemValues.InsertPreItemValues", _PreItemValues);
         }

         public int SearchPreItemValuesCount(IList<Int64> Ids)
         {
             return SqlMapper.QueryForObject<int>("PreItemValues.SearchPreItemValuesCount", Ids); 
         }


         public IList<PreItemValues> SearchPreItemValuesById(IList<Int64> Ids)
         {
             IList<PreItemValues> _Result = SqlMapper.QueryForList<PreItemValues>("PreItemValues.SearchPreItemValuesById", Ids);
             return _Result; 
         }

         /// <summary>
         /// ItemId here is a list of ints, unlike DelPreItemValues, which puts a single Int64 under
         /// the same key name.
         /// </summary>
         public int CheckPreItemValuesExists(Int64 Id, Int64 PreId, IList<int> ItemId)
         {
            Hashtable _ht = new Hashtable();
            
            _ht.Add("Id",Id);
             _ht.Add("PreId",PreId);
             _ht.Add("ItemId",ItemId);
            
             int _Result = SqlMapper.QueryForObject<int>("PreItemValues.CheckPreItemValuesExists", _ht);
            return _Result; 
         }


         /// <summary>
         /// Uses the same three keys as CheckPreItemValuesExists but returns the matching rows.
         /// </summary>
         public IList<PreItemValues> GetPreItemValuesInfo(Int64 Id, Int64 PreId, IList<int> ItemId)
         {
            Hashtable _ht = new Hashtable();
            
            _ht.Add("Id",Id);
             _ht.Add("PreId",PreId);
             _ht.Add("ItemId",ItemId);

             IList<PreItemValues> _Result = SqlMapper.QueryForList<PreItemValues>("PreItemValues.GetPreItemValuesInfo", _ht);
            return _Result;
         }

        /// <summary>
        /// Both values are single Int64s placed under PreId and ItemId.
        /// </summary>
        public int DelPreItemValues(Int64 PreId, Int64 ItemId)
        {
            Hashtable _ht = new Hashtable();

            _ht.Add("PreId", PreId);
            _ht.Add("ItemId", ItemId);

            // This runs through QueryForObject<int>, so the number returned is whatever single
            // value the DelPreItemValues statement yields, not a count the mapper computes from an
            // update.
            return SqlMapper.QueryForObject<int>("PreItemValues.DelPreItemValues", _ht);
        }
    }
}
