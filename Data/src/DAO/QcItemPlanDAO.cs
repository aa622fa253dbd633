using Data.Model;
using System.Collections.Generic;
using System;
using Data.Common;
using System.Collections;

namespace Data.DAO
{
	public class QcItemPlanDAO : BaseIBatisDao
	{
		public QcItemPlanDAO() : base("SqlMap.config")
		{}
		
		/// <summary>
		///  根据ID查询单个质控周期限值信息对象
		/// </summary>
		/// <param name="Id">ID</param>
		/// <returns>returns QcItemPlan object</returns>
		public QcItemPlan SearchSingleQcItemPlan(Int64 Id)
		{
			var _QcItemPlan = SqlMapper.QueryForObject<QcItemPlan>("QcItemPlan.SearchSingleQcItemPlan", Id);

			return _QcItemPlan;
		}
		 
		/// <summary>
		/// 根据查询条件查询所有质控周期限值信息对象
		/// </summary>
		/// <param name="_QcItemPlan">查询条件</param>
		/// <returns>返回查询对象集合</returns>
		public IList<PageKey> SearchQcItemPlanByWhere(QcItemPlan _QcItemPlan)
		{
			var _QcItemPlanList = SqlMapper.QueryForList<PageKey>("QcItemPlan.SearchQcItemPlanByWhere", _QcItemPlan);

			return _QcItemPlanList;
		}
		
		/// <summary>
		/// 根据从数据库查询所有质控周期限值信息对象
		/// </summary>
		/// <returns>返回查询对象集合</returns>
		public IList<QcItemPlan> SearchQcItemPlanByContent(IList<Int64> Ids)
		{
			var _QcItemPlanList = SqlMapper.QueryForList<QcItemPlan>("QcItemPlan.SearchQcItemPlanByContent", Ids);

			return _QcItemPlanList;
		}
		
		/// <summary>
		/// 更新质控周期限值信息对象
		/// </summary>
		/// <param name="_QcItemPlan">需要更新的对象</param>
		/// <returns>执行是否成功</returns>
		public Int32 UpdateQcItemPlan(QcItemPlan _QcItemPlan)
		{
			return SqlMapper.Update("QcItemPlan.UpdateQcItemPlan", _QcItemPlan);
		}
		
		/// <summary>
		/// 向数据表QcItemPlan中插入一条质控周期限值信息
		/// </summary>
		/// <param name="_QcItemPlan">对象</param>
		public void InsertQcItemPlan(QcItemPlan _QcItemPlan)
		{
			SqlMapper.Insert("QcItemPlan.InsertQcItemPlan", _QcItemPlan);
		}
		
		/// <summary>
		///  根据Ids获取信息条数
		/// </summary>
		/// <param name="Ids">ID</param>
		/// <returns>returns int</returns>
		public Int32 SearchQcItemPlanCount(IList<Int64> Ids)
		{
			var _QcItemPlan = SqlMapper.QueryForObject<Int32>("QcItemPlan.SearchQcItemPlanCount", Ids);

			return _QcItemPlan;
		}
		
		/// <summary>
		///  根据Ids获取信息
		/// </summary>
		/// <param name="Ids">ID列表</param>
		/// <returns>returns QcItemPlan list</returns>
		public IList<QcItemPlan> SearchQcItemPlanById(IList<Int64> Ids)
		{
			var _QcItemPlanList = SqlMapper.QueryForList<QcItemPlan>("QcItemPlan.SearchQcItemPlanById", Ids);

			return _QcItemPlanList;
		}

		/// <summary>
		/// 根据ID查询是否存在质控周期限值信息
		/// </summary>
		/// <param name="Id">ID</param>
		/// <param name="ItemId">项目ID</param>
		/// <param name="MachineId">仪器ID</param>
		/// <param name="Status">状态</param>
		/// <returns>是否存在</returns>
		public Int32 CheckQcItemPlanExists(Int64 Id, IList<Int32> ItemId, IList<Int32> MachineId, IList<Int16> Status)
		{
			IDictionary ht = new System.Collections.Hashtable();
			ht.Add("Id", Id);
			ht.Add("ItemId", ItemId);
			ht.Add("MachineId", MachineId);
			ht.Add("Status", Status);

			return SqlMapper.QueryForObject<Int32>("QcItemPlan.CheckQcItemPlanExists", ht);
		}

        /// <summary>
        ///  根据ID查询质控周期限值信息
        /// </summary>
        /// <param name="Id">ID</param>
        /// <param name="MachineId">仪器ID</param>
        /// <param name="Status">状态</param>
        /// <param name="ItemId">项目ID</param>
        /// <returns>returns QcItemPlan List</returns>
        public IList<QcItemPlan> GetQcItemPlanInfo(Int64 Id, IList<Int32> ItemId, IList<Int32> MachineId, IList<Int16> Status)
        {
            IDictionary ht = new System.Collections.Hashtable();
            ht.Add("Id", Id);
            ht.Add("ItemId", ItemId);
            ht.Add("MachineId", MachineId);
            ht.Add("Status", Status);

            return SqlMapper.QueryForList<QcItemPlan>("QcItemPlan.GetQcItemPlanInfo", ht);
        }

        /// <summary>
        /// 根据条件删除质控周期限值信息
        /// </summary>
        /// <param name="Id">ID</param>
        /// <param name="ItemId">项目ID</param>
        /// <param name="MachineId">仪器ID</param>
        /// <param name="Status">状态</param>
        /// <returns>执行是否成功</returns>
        public Int32 DeleteQcItemPlan(Int64 Id, IList<Int32> ItemId, IList<Int32> MachineId, IList<Int16> Status)
        {
            IDictionary ht = new System.Collections.Hashtable();
            ht.Add("Id", Id);
            ht.Add("ItemId", ItemId);
            ht.Add("MachineId", MachineId);
            ht.Add("Status", Status);

            return SqlMapper.Delete("QcItemPlan.DeleteQcItemPlan", ht); ;
        }
    }
}
