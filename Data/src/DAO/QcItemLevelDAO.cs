/*
 * Reads and writes quality-control item level records through iBATIS.NET mapped statements in the
 * QcItemLevel namespace, using the SqlMapper that the base class builds from SqlMap.config. Each
 * method either passes its argument straight through as the statement parameter, or first packs
 * several arguments into a Hashtable whose keys must match the parameter names the mapped SQL
 * reads. Queries return typed lists, or a single scalar through QueryForObject, while updates
 * return the affected-row count from Update. The methods share only that SqlMapper, so they can be
 * called in any order.
 */
using Data.Model;
using System.Collections.Generic;
using System;
using Data.Common;
using System.Collections;

namespace Data.DAO
{
	public class QcItemLevelDAO : BaseIBatisDao
	{
		/// <summary>
		/// Passes the config file name to the base class, which supplies the SqlMapper used by
		/// every method here; each statement id such as QcItemLevel.SearchSingleQcItemLevel must
		/// exist in the maps that config loads.
		/// </summary>
		public QcItemLevelDAO() : base("SqlMap.config")
		{}
		
		/// <summary>
		///  根据ID查询单个质控品控项目信息对象
		/// </summary>
		/// <param name="Id">ID</param>
		/// <returns>returns QcItemLevel object</returns>
		public QcItemLevel SearchSingleQcItemLevel(Int64 Id)
		{
			// The bare Id is the entire parameter object, so the mapped SQL reads it as a scalar
			// value rather than by property name.
			var _QcItemLevel = SqlMapper.QueryForObject<QcItemLevel>("QcItemLevel.SearchSingleQcItemLevel", Id);

			return _QcItemLevel;
		}
		 
		/// <summary>
		/// 根据查询条件查询所有质控品控项目信息对象
		/// </summary>
		/// <param name="_QcItemLevel">查询条件</param>
		/// <returns>返回查询对象集合</returns>
		public IList<PageKey> SearchQcItemLevelByWhere(QcItemLevel _QcItemLevel)
		{
			// The whole QcItemLevel serves as the filter, and the statement reads its properties;
			// rows come back as PageKey objects, not as full QcItemLevel records.
			var _QcItemLevelList = SqlMapper.QueryForList<PageKey>("QcItemLevel.SearchQcItemLevelByWhere", _QcItemLevel);

			return _QcItemLevelList;
		}
		/// <summary>
		/// 根据查询条件查询品控项目等级信息
		/// </summary>
		/// <param name="MachineId">仪器</param>
		/// <param name="ReagentId">试剂</param>
		/// <returns>返回查询对象集合</returns>
		public IList<ComparerMV2> SearchQcItemLevelByLevel(Int32 MachineId, long ReagentId)
		{
            // The keys "MachineId" and "ReagentId" are the names the mapped statement reads, so a
            // key renamed here must also be renamed in the map.
            IDictionary ht = new System.Collections.Hashtable();
            ht.Add("MachineId", MachineId);
            ht.Add("ReagentId", ReagentId);
            var _QcItemLevelList = SqlMapper.QueryForList<ComparerMV2>("QcItemLevel.SearchQcItemLevelByLevel", ht);

			return _QcItemLevelList;
		}

        /// <summary>
        /// 根据查询条件查询质控品
        /// </summary>
        /// <param name="MachineId">仪器</param>
        /// <param name="ReagentId">试剂</param>
        /// <returns>返回查询对象集合</returns>
        public IList<ComparerMV2> SearchQcItemSampleByLevel(Int32 MachineId, long ReagentId)
        {
            IDictionary ht = new System.Collections.Hashtable();
            ht.Add("MachineId", MachineId);
            ht.Add("ReagentId", ReagentId);
            // Builds the same two-key map as SearchQcItemLevelByLevel and also maps rows to
            // ComparerMV2; the two methods differ only in the statement id, and so only in the SQL
            // behind it.
            var _QcItemLevelList = SqlMapper.QueryForList<ComparerMV2>("QcItemLevel.SearchQcItemSampleByLevel", ht);

            return _QcItemLevelList;
        }

        /// <summary>
        /// 根据从数据库查询所有质控品控项目信息对象
        /// </summary>
        /// <returns>返回查询对象集合</returns>
        public IList<QcItemLevel> SearchQcItemLevelByContent(IList<Int64> Ids)
		{
			// The id list itself is the parameter object, so the statement reads the list directly
			// instead of a named map entry.
			var _QcItemLevelList = SqlMapper.QueryForList<QcItemLevel>("QcItemLevel.SearchQcItemLevelByContent", Ids);

			return _QcItemLevelList;
		}
		
		/// <summary>
		/// 更新质控品控项目信息对象
		/// </summary>
		/// <param name="_QcItemLevel">需要更新的对象</param>
		/// <returns>执行是否成功</returns>
		public Int32 UpdateQcItemLevel(QcItemLevel _QcItemLevel)
		{
			// Returns Update's affected-row count, so 0 means the statement changed no rows.
			return SqlMapper.Update("QcItemLevel.UpdateQcItemLevel", _QcItemLevel);
		}
		
		/// <summary>
		/// 向数据表QcItemLevel中插入一条质控品控项目信息
		/// </summary>
		/// <param name="_QcItemLevel">对象</param>
		public void InsertQcItemLevel(QcItemLevel _QcItemLevel)
		{
			// The value returned by Insert is discarded, so this method reports nothing back to
			// the caller.
			SqlMapper.Insert("QcItemLevel.InsertQcItemLevel", _QcItemLevel);
		}
		
		/// <summary>
		///  根据Ids获取信息条数
		/// </summary>
		/// <param name="Ids">ID</param>
		/// <returns>returns int</returns>
		public Int32 SearchQcItemLevelCount(IList<Int64> Ids)
		{
			// Returns the scalar produced by the count statement for the given id list.
			var _QcItemLevel = SqlMapper.QueryForObject<Int32>("QcItemLevel.SearchQcItemLevelCount", Ids);

			return _QcItemLevel;
		}
		
		/// <summary>
		///  根据Ids获取信息
		/// </summary>
		/// <param name="Ids">ID列表</param>
		/// <returns>returns QcItemLevel list</returns>
		public IList<QcItemLevel> SearchQcItemLevelById(IList<Int64> Ids)
		{
			var _QcItemLevelList = SqlMapper.QueryForList<QcItemLevel>("QcItemLevel.SearchQcItemLevelById", Ids);

			return _QcItemLevelList;
		}

		/// <summary>
		/// 根据ID查询是否存在质控品控项目信息
		/// </summary>
		/// <param name="Id">ID</param>
		/// <param name="MachineId">仪器Id</param>
		/// <param name="ItemId">项目Id</param>
		/// <param name="LevelType">等级类型</param>
		/// <param name="Status">状态</param>
		/// <param name="ReagentId">试剂Id</param>
		/// <returns>是否存在</returns>
		public Int32 CheckQcItemLevelExists(Int64 Id, IList<Int32> MachineId, IList<Int32> ItemId, IList<Int16> LevelType, IList<Int16> Status, Int64 ReagentId)
		{
			// The scalar Id and ReagentId sit beside list-valued filters for machine, item, level
			// type and status; a null list is stored as a null entry, because Hashtable accepts
			// null values.
			IDictionary ht = new System.Collections.Hashtable();
			ht.Add("Id", Id);
			ht.Add("MachineId", MachineId);
			ht.Add("ItemId", ItemId);
			ht.Add("LevelType", LevelType);
			ht.Add("Status", Status);
			ht.Add("ReagentId", ReagentId);

			return SqlMapper.QueryForObject<Int32>("QcItemLevel.CheckQcItemLevelExists", ht);
		}

        /// <summary>
        /// 根据条件删除质控品控项目信息
        /// </summary>
        /// <param name="Id">ID</param>
        /// <param name="MachineId">仪器ID</param>
        /// <param name="ReagentId">试剂ID</param>
        /// <returns>执行是否成功</returns>
        public Int32 DeleteQcItemLevelByStart(Int64 Id,Int32 MachineId,Int64 ReagentId)
        {
            IDictionary ht = new System.Collections.Hashtable();
            ht.Add("Id", Id);
            ht.Add("MachineId", MachineId);
            ht.Add("ReagentId", ReagentId);
            // The delete statement is run through SqlMapper.Update, so the returned value is the
            // affected-row count.
            return SqlMapper.Update("QcItemLevel.DeleteQcItemLevelByStart", ht); ;
        }
        /// <summary>
        /// 根据条件查询数据
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="MachineId">MachineId</param>
        /// <param name="ReagentId">ReagentId</param>
        /// <param name="LevelType">LevelType</param>
        /// <param name="ListReagentId">ListReagentId</param>
        /// <returns></returns>
        public IList<QcItemLevel> SearchSingleQcItemLevelById(Int64 Id, Int32 MachineId,Int64 ReagentId, Int16 LevelType = -1, IList<Int64> ListReagentId = null)
        {
            // The defaults LevelType -1 and ListReagentId null go into the map unchanged, so the
            // meaning of those values is set only by the mapped SQL.
            IDictionary ht = new System.Collections.Hashtable();
            ht.Add("Id", Id);
            ht.Add("MachineId", MachineId);
            ht.Add("ReagentId", ReagentId);
            ht.Add("LevelType", LevelType);
            ht.Add("ListReagentId", ListReagentId);
            return SqlMapper.QueryForList<QcItemLevel>("QcItemLevel.SearchSingleQcItemLevelById",ht);
        }
        /// <summary>
        /// 根据条件ReagentId查询生化不到的数据
        /// </summary>
        /// <param name="ReagentId">ReagentId</param>
        /// <returns>returns object</returns>
        public IList<QcItemLevelLis> SearchSingleQcItemLevelByMachineId(Int64 ReagentId)
        {
            IDictionary ht = new System.Collections.Hashtable();
            ht.Add("ReagentId", ReagentId);
            return SqlMapper.QueryForList<QcItemLevelLis>("QcItemLevel.SearchSingleQcItemLevelByMachineId", ht);
        }

        public IList<QcItemLevel> GetLevelTypeInfo(Int64 MachineId, IList<Int64> ReagentId, Int64 ItemId, IList<Int16> LevelType = null)
        {
            IDictionary ht = new System.Collections.Hashtable();
            ht.Add("MachineId", MachineId);
            ht.Add("ReagentId", ReagentId);
            // Equals binds to the Int64 overload because the literal widens to long. ItemId -1
            // becomes a null entry and any other value becomes a one-element list, so this
            // overload feeds the same GetLevelTypeInfo statement as the list-taking overload. For
            // example, ItemId 7 sends [7] and ItemId -1 sends null.
            if (ItemId.Equals(-1))
                ht.Add("ItemId", null);
            else
                ht.Add("ItemId", new List<Int64>() { ItemId });
                
            ht.Add("LevelType", LevelType);
            return SqlMapper.QueryForList<QcItemLevel>("QcItemLevel.GetLevelTypeInfo", ht);
        }
        public IList<GetLevelTypeAllInfo> GetLevelTypeAllInfo(Int64 MachineId, IList<Int64> ReagentId, IList<Int64> ItemId, IList<Int16> LevelType = null)
        {
            // Uses the same four keys as GetLevelTypeInfo but a different statement, and maps rows
            // to GetLevelTypeAllInfo.
            IDictionary ht = new System.Collections.Hashtable();
            ht.Add("MachineId", MachineId);
            ht.Add("ReagentId", ReagentId);
            ht.Add("ItemId", ItemId);
            ht.Add("LevelType", LevelType);
            return SqlMapper.QueryForList<GetLevelTypeAllInfo>("QcItemLevel.GetLevelTypeAllInfo", ht);
        }
        public IList<QcItemLevel> GetLevelTypeInfo(Int64 MachineId, IList<Int64> ReagentId, IList<Int64> ItemId, IList<Int16> LevelType = null)
        {
            IDictionary ht = new System.Collections.Hashtable();
            ht.Add("MachineId", MachineId);
            ht.Add("ReagentId", ReagentId);
            // Sends the same key set as the single-item overload, but passes the caller's item
            // list as given, including null.
            ht.Add("ItemId", ItemId); ht.Add("LevelType", LevelType);
            return SqlMapper.QueryForList<QcItemLevel>("QcItemLevel.GetLevelTypeInfo", ht);
        }
        public void UpdateQcItemLevel(IList<QcItemLevel> InsertQcItemLevel, IList<QcItemLevel> UpdateQcItemLevel)
        {
            // All updates run before any insert, each as its own statement. An empty list skips
            // its loop, a null list throws NullReferenceException when foreach starts, and the
            // results of the individual Update and Insert calls are not collected.
            foreach (var item in UpdateQcItemLevel)
            {
                SqlMapper.Update("QcItemLevel.UpdateQcItemLevel",item);
            }
            foreach (var item in InsertQcItemLevel)
            {
                SqlMapper.Insert("QcItemLevel.InsertQcItemLevel", item);
            }
        }
        /// <summary>
        ///  根据范围获取试剂信息
        /// </summary>
        /// <param name="MachineId">MachineId</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <returns>returns GetReagentLevelInfo list</returns>
        public IList<GetReagentLevelInfo> GetReagentLevelInfo(int MachineId, string BeginTime,string EndTime)
        {
            IDictionary ht = new System.Collections.Hashtable();
            ht.Add("MachineId", MachineId);
            // BeginTime and EndTime go into the map as unparsed strings, so their format must
            // match what the mapped SQL compares them against.
            ht.Add("BeginTime", BeginTime);
            ht.Add("EndTime", EndTime);
            var info = SqlMapper.QueryForList<GetReagentLevelInfo>("QcItemLevel.GetReagentLevelInfo", ht);
            return info;
        }
    }
}
