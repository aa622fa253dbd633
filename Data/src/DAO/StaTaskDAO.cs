/*
 * Data access for StaTask rows, forwarding each call to a mapped statement in the StaTask
 * namespace through the SqlMapper that BaseIBatisDao provides from SqlMap.config. Simple methods
 * pass their argument straight through. The existence check and the info lookup both pack the same
 * five named filters into a Hashtable, one returning a count and the other the rows. There is no
 * delete method, and the by-example query yields PageKey rows while full tasks are loaded by id
 * list.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.DataMapper.MappedStatements;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    public class StaTaskDAO : BaseIBatisDao
    {
        public StaTaskDAO() : base("SqlMap.config")
        {
         }

public StaTask SearchSingleStaTask(long Id)
         {
              StaTask _o_StaTask= SqlMapper.QueryForObject<StaTask>("StaTask.SearchSingleStaTask", Id);
              return _o_StaTask;
          }	
         
        public IList<PageKey> SearchStaTaskByWhere(StaTask _StaTask)
        {
            // The StaTask argument is the filter object, and results are mapped to PageKey rows.
            IList<PageKey> _StaTasks = SqlMapper.QueryForList<PageKey>("StaTask.SearchStaTaskByWhere", _StaTask);
            return _StaTasks;
        }	
        
        public IList<StaTask> SearchStaTaskByContent(IList <long> Ids)
        {
            IList<StaTask> _StaTasks = SqlMapper.QueryForList<StaTask>("StaTask.SearchStaTaskByContent", Ids);
            return _StaTasks;
        }
					    
			       
              public int UpdateStaTask(StaTask _StaTask)
        {
            // Returns the affected-row count, so 0 signals that no task matched.
            return SqlMapper.Update("StaTask.UpdateStaTask", _StaTask);
        }

        public void InsertStaTask(StaTask _StaTask)
        {
            // Nothing from SqlMapper.Insert is handed back to the caller.
            SqlMapper.Insert("StaTask.InsertStaTask", _StaTask);

        }

        public int SearchStaTaskCount(IList<long> Ids)
        {
            // The id list is passed as the parameter object, and the statement's single value
            // comes back as an int.
            return SqlMapper.QueryForObject<int>("StaTask.SearchStaTaskCount", Ids);
        }

     
        public IList<StaTask> SearchStaTaskById(IList <long> Ids )
        {
            IList<StaTask> _StaTasks = SqlMapper.QueryForList<StaTask>("StaTask.SearchStaTaskById", Ids);
            return _StaTasks;
        }

        
        //根据信息检查是否存在

        public int CheckStaTaskExists(long Id, IList<short> Type, IList<short> FlagEnd, long OperateId, IList<int> DepId)
        {
            // Five filters are stored by name. Type, FlagEnd and DepId are lists while Id and
            // OperateId are single values, and the lists go in unchanged, so null or empty
            // handling rests with the statement.
            IDictionary hashTable = new Hashtable();
            hashTable.Add("Id", Id);
            hashTable.Add("Type", Type);
            hashTable.Add("FlagEnd", FlagEnd);
            hashTable.Add("OperateId", OperateId);
            hashTable.Add("DepId", DepId);
            return SqlMapper.QueryForObject<int>("StaTask.CheckStaTaskExists", hashTable);
        }
        
        /// <summary>
        /// Builds the same five-key map as CheckStaTaskExists but returns the rows instead of a
        /// count, so the keys in the two methods have to stay in step.
        /// </summary>
        public IList<StaTask> GetStaTaskInfo(long Id, IList<short> Type, IList<short> FlagEnd, long OperateId, IList<int> DepId)
        {
            IDictionary hashTable = new Hashtable();
            hashTable.Add("Id", Id);
            hashTable.Add("Type", Type);
            hashTable.Add("FlagEnd", FlagEnd);
            hashTable.Add("OperateId", OperateId);
            hashTable.Add("DepId", DepId);
            IList<StaTask> _StaTasks = SqlMapper.QueryForList<StaTask>("StaTask.GetStaTaskInfo", hashTable);
            return _StaTasks;
        }		
	}
}
