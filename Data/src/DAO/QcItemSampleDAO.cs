/*
 * Manages item quality-control sample records through mapped statements in the QcItemSample
 * namespace, run by the SqlMapper that the base class builds from SqlMap.config. The search,
 * count, insert and update methods take an id, an id list or a QcItemSample object as the whole
 * parameter. The filter, delete and lookup methods build a Hashtable whose keys must match the
 * names used in the mapped SQL. Three statements turn a QcItemSample filter into PageKey rows,
 * GetReagentId returns a single Int64, and writes return Update's affected-row count; the methods
 * share only the mapper and need no call order.
 */
using Data.Model;
using System.Collections.Generic;
using System;
using Data.Common;
using System.Collections;

namespace Data.DAO
{
	public class QcItemSampleDAO : BaseIBatisDao
	{
		/// <summary>
		/// Passes the config file name to the base class, which provides the SqlMapper; every
		/// QcItemSample statement id used below must be defined in the maps that config loads.
		/// </summary>
		public QcItemSampleDAO() : base("SqlMap.config")
		{}
		
		/// <summary>
		///  根据ID查询单个项目质控品信息对象
		/// </summary>
		/// <param name="Id">ID</param>
		/// <returns>returns QcItemSample object</returns>
		public QcItemSample SearchSingleQcItemSample(Int64 Id)
		{
			var _QcItemSample = SqlMapper.QueryForObject<QcItemSample>("QcItemSample.SearchSingleQcItemSample", Id);

			return _QcItemSample;
		}
		 
		/// <summary>
		/// 根据查询条件查询所有项目质控品信息对象
		/// </summary>
		/// <param name="_QcItemSample">查询条件</param>
		/// <returns>返回查询对象集合</returns>
		public IList<PageKey> SearchQcItemSampleByWhere(QcItemSample _QcItemSample)
		{
			var _QcItemSampleList = SqlMapper.QueryForList<PageKey>("QcItemSample.SearchQcItemSampleByWhere", _QcItemSample);

			return _QcItemSampleList;
		}
        /// <summary>
        /// 根据查询条件查询所有项目质控品信息对象
        /// </summary>
        /// <param name="_QcItemSample">查询条件</param>
        /// <returns>返回查询对象集合</returns>
        public IList<PageKey> SearchQcItemSampleByRemoveId(QcItemSample _QcItemSample)
        {
            // Takes the same filter type and returns the same PageKey rows as
            // SearchQcItemSampleByWhere; only the statement id differs, so any difference in the
            // rows comes from the mapped SQL.
            var _QcItemSampleList = SqlMapper.QueryForList<PageKey>("QcItemSample.SearchQcItemSampleByRemoveId", _QcItemSample);

            return _QcItemSampleList;
        }
        /// <summary>
        /// 根据查询条件查询所有项目质控品信息对象
        /// </summary>
        /// <param name="_QcItemSample">查询条件</param>
        /// <returns>返回查询对象集合</returns>
        public IList<PageKey> SearchQcItemSampleRepeat(QcItemSample _QcItemSample)
        {
            // Also takes a QcItemSample filter and returns PageKey rows; which rows count as
            // repeats is decided entirely by the mapped statement.
            var _QcItemSampleList = SqlMapper.QueryForList<PageKey>("QcItemSample.SearchQcItemSampleRepeat", _QcItemSample);

            return _QcItemSampleList;
        }

        /// <summary>
        /// 根据从数据库查询所有项目质控品信息对象
        /// </summary>
        /// <returns>返回查询对象集合</returns>
        public IList<QcItemSample> SearchQcItemSampleByContent(IList<Int64> Ids)
		{
			// The id list itself is the parameter object, so the statement reads the list
			// directly.
			var _QcItemSampleList = SqlMapper.QueryForList<QcItemSample>("QcItemSample.SearchQcItemSampleByContent", Ids);

			return _QcItemSampleList;
		}
		
		/// <summary>
		/// 更新项目质控品信息对象
		/// </summary>
		/// <param name="_QcItemSample">需要更新的对象</param>
		/// <returns>执行是否成功</returns>
		public Int32 UpdateQcItemSample(QcItemSample _QcItemSample)
		{
			// Returns Update's affected-row count, so 0 means no row was changed.
			return SqlMapper.Update("QcItemSample.UpdateQcItemSample", _QcItemSample);
		}
		
		/// <summary>
		/// 向数据表QcItemSample中插入一条项目质控品信息
		/// </summary>
		/// <param name="_QcItemSample">对象</param>
		public void InsertQcItemSample(QcItemSample _QcItemSample)
		{
			// Insert's return value is dropped, so the caller gets no result from this method.
			SqlMapper.Insert("QcItemSample.InsertQcItemSample", _QcItemSample);
		}
		
		/// <summary>
		///  根据Ids获取信息条数
		/// </summary>
		/// <param name="Ids">ID</param>
		/// <returns>returns int</returns>
		public Int32 SearchQcItemSampleCount(IList<Int64> Ids)
		{
			var _QcItemSample = SqlMapper.QueryForObject<Int32>("QcItemSample.SearchQcItemSampleCount", Ids);

			return _QcItemSample;
		}
		
		/// <summary>
		///  根据Ids获取信息
		/// </summary>
		/// <param name="Ids">ID列表</param>
		/// <returns>returns QcItemSample list</returns>
		public IList<QcItemSample> SearchQcItemSampleById(IList<Int64> Ids)
		{
			var _QcItemSampleList = SqlMapper.QueryForList<QcItemSample>("QcItemSample.SearchQcItemSampleById", Ids);

			return _QcItemSampleList;
		}

		/// <summary>
		/// 根据ID查询是否存在项目质控品信息
		/// </summary>
		/// <param name="Id">ID</param>
		/// <param name="MachineId">MachineId</param>
		/// <param name="LevelType">质控品级别：1:D1质控品R1 2:D2质控品R2 3:D3质控品R3 4:D4质控品R4 5:D5质控品R5 6:D6质控品R6</param>
		/// <param name="TemplateNo">TemplateNo</param>
		/// <param name="Number">Number</param>
		/// <param name="Status">Status</param>
		/// <param name="ReagentId">试剂Id</param>
		/// <returns>是否存在</returns>
		public Int32 CheckQcItemSampleExists(Int64 Id, IList<Int32> MachineId, IList<Int16> LevelType, IList<Int32> TemplateNo, IList<Int16> Number, IList<Int16> Status, Int64 ReagentId)
		{
			// Id and ReagentId are single values, while machine, level type, template number,
			// number and status are lists; null lists are kept as null entries in the Hashtable.
			IDictionary ht = new System.Collections.Hashtable();
			ht.Add("Id", Id);
			ht.Add("MachineId", MachineId);
			ht.Add("LevelType", LevelType);
			ht.Add("TemplateNo", TemplateNo);
			ht.Add("Number", Number);
			ht.Add("Status", Status);
			ht.Add("ReagentId", ReagentId);

			return SqlMapper.QueryForObject<Int32>("QcItemSample.CheckQcItemSampleExists", ht);
		}

        /// <summary>
        /// 根据机器ID，试剂ID查询质控品
        /// </summary>
        /// <param name="MachineId">MachineId</param>
        /// <param name="ReagentId">试剂ID</param>
        /// <returns>returns object</returns>
        public IList<QcItemSample> SearchSingleQcItemSampleBySampleList(int MachineId, long ReagentId)
        {
            // Only machine and reagent go into the map, and each row is mapped to a full
            // QcItemSample.
            IDictionary ht = new System.Collections.Hashtable();
            ht.Add("MachineId", MachineId);
            ht.Add("ReagentId", ReagentId);
            return SqlMapper.QueryForList<QcItemSample>("QcItemSample.SearchSingleQcItemSampleBySampleList", ht);
        }
        /// <summary>
        /// 根据条件删除项目质控品信息
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="MachineId">MachineId</param>
        /// <param name="ReagentId">试剂ID</param>
        /// <returns>returns int</returns>
        public int DeleteQcItemSample(long Id, int MachineId, long ReagentId)
        {
            IDictionary ht = new System.Collections.Hashtable();
            ht.Add("Id", Id);
            ht.Add("MachineId", MachineId);
            ht.Add("ReagentId", ReagentId);
            // The delete statement runs through SqlMapper.Update, so the return is the number of
            // rows it affected.
            return SqlMapper.Update("QcItemSample.DeleteQcItemSample", ht); ;
        }


        /// <summary>
        /// 获取试剂Id
        /// </summary>
        /// <param name="MachineId">MachineId</param>
        /// <param name="LevelType">LevelType</param>
        /// <returns>returns object</returns>
        public Int64 GetReagentId(int MachineId, Int16 LevelType)
        {
            IDictionary ht = new System.Collections.Hashtable();
            ht.Add("MachineId", MachineId);
            ht.Add("LevelType", LevelType);
            // QueryForObject<Int64> returns one scalar reagent id for the given machine and level
            // type pair.
            return SqlMapper.QueryForObject<Int64>("QcItemSample.GetReagentId", ht);
        }
        /// <summary>
        /// 根据仪器Id和试剂Id获取项目质控品信息
        /// </summary>
        /// <param name="MachineId">MachineId</param>
        /// <param name="LevelType">LevelType</param>
        /// <param name="ReagentId">ReagentId</param>
        /// <returns>returns object</returns>
        public IList<QcItemSample> GetInfoByMachineIdReagentId(int MachineId,Int64 ReagentId, IList<Int16> LevelType = null)
        {
            IDictionary ht = new System.Collections.Hashtable();
            ht.Add("MachineId", MachineId);
            ht.Add("ReagentId", ReagentId);
            // A null LevelType from the default is stored as a null map entry rather than left
            // out, so the key is always present for the mapped SQL.
            ht.Add("LevelType", LevelType);
            return SqlMapper.QueryForList<QcItemSample>("QcItemSample.GetInfoByMachineIdReagentId", ht);
        }
    }
}
