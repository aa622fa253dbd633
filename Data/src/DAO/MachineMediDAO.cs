/*
 * Wraps the MachineMedi mapped statements of the iBatis setup named "SqlMap.config" as typed
 * calls. Each method forwards its argument, or a Hashtable built from its arguments, to the
 * SqlMapper inherited from the base DAO. The SQL itself lives in the statement whose id is the
 * "MachineMedi.<name>" string. Reads return mapped model objects, PageKey rows or an int count,
 * and writes return the mapper's update result or nothing. No method opens a session, so the batch
 * overload runs each statement on whatever session the mapper already holds.
 */
using IBatisNet.DataMapper;
using System;
using System.Collections;
using System.Collections.Generic;
namespace Data.DAO
{
    /// <summary>
    /// MachineMedi dao
    /// </summary>
    public class MachineMediDAO : Common.BaseIBatisDao
    {
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public MachineMediDAO()
            : base("SqlMap.config") { }

        #region 获取单条机器细菌
        /// <summary>
        /// 获取单条机器细菌
        /// </summary>
        /// <param name="Id">编号</param>
        /// <returns>Model.MachineMedi</returns>
        public Model.MachineMedi SearchSingleMachineMedi(long Id)
        {
            // The id is handed over as the sole parameter, and QueryForObject maps the result row
            // onto one MachineMedi.
            return SqlMapper.QueryForObject<Model.MachineMedi>("MachineMedi.SearchSingleMachineMedi", Id);
        }
        #endregion

        #region 根据查询条件查询
        /// <summary>
        /// 根据查询条件查询
        /// </summary>
        /// <param name="_MachineMedi"></param>
        /// <returns></returns>
        public IList<Common.PageKey> SearchMachineMediByWhere(Model.MachineMedi _MachineMedi)
        {
            // Returns PageKey rows for the filter fields set on the entity rather than full
            // entities; full records are loaded by id list through the ByContent or ById queries.
            return SqlMapper.QueryForList<Common.PageKey>("MachineMedi.SearchMachineMediByWhere", _MachineMedi);
        }
        #endregion

        #region 获取机器细菌列表数据
        /// <summary>
        /// 获取机器细菌列表数据
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<Model.MachineMedi> SearchMachineMediByContent(IList<long> Ids)
        {
            // The whole id list is the parameter object, and the mapped statement decides how it
            // becomes a filter.
            return SqlMapper.QueryForList<Model.MachineMedi>("MachineMedi.SearchMachineMediByContent", Ids);
        }
        #endregion

        #region 更新机器细菌
        /// <summary>
        /// 更新机器细菌
        /// </summary>
        /// <param name="_MachineMedi">机器细菌实体</param>
        /// <returns>int</returns>
        public int UpdateMachineMedi(Model.MachineMedi _MachineMedi)
        {
            // Returns the number of rows the mapper's Update reports as affected.
            return SqlMapper.Update("MachineMedi.UpdateMachineMedi", _MachineMedi);
        }
        #endregion

        #region 新建机器细菌
        /// <summary>
        /// 新建机器细菌
        /// </summary>
        /// <param name="_MachineMedi">机器细菌实体</param>
        public void InsertMachineMedi(Model.MachineMedi _MachineMedi)
        {
            // The value returned by Insert is dropped here.
            SqlMapper.Insert("MachineMedi.InsertMachineMedi", _MachineMedi);
        }
        #endregion

        #region
        /// <summary>
        /// 判断机器细菌是否成功保存
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public int SearchMachineMediCount(IList<long> Ids)
        {
            // Returns one int count for an id list. A caller can compare it with the number of
            // entities it wrote, as SaveItemScope in MachineScopeDAO does with its own count
            // statement.
            return SqlMapper.QueryForObject<int>("MachineMedi.SearchMachineMediCount", Ids);
        }
        #endregion

        #region
        /// <summary>
        /// 获取机器细菌列表数据
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<Model.MachineMedi> SearchMachineMediById(IList<long> Ids)
        {
            return SqlMapper.QueryForList<Model.MachineMedi>("MachineMedi.SearchMachineMediById", Ids);
        }
        #endregion

        #region
        /// <summary>
        /// 判断数据库中是否存在记录
        /// </summary>
        /// <returns>记录数</returns>
        public int CheckMachineMediExists(long Id, IList<Int32> MachineId, IList<Int32> MediId, IList<short> Status, IList<Int32> Order)
        {
            // Keys must match the parameter names used in the CheckMachineMediExists statement.
            // The four lists each go in as one value, and Id is boxed as a long.
            IDictionary Pram = new Hashtable();
            Pram.Add("Id", Id);
            Pram.Add("MachineId", MachineId);
            Pram.Add("MediId", MediId);
            Pram.Add("Status", Status);
            Pram.Add("Order", Order);
            return SqlMapper.QueryForObject<int>("MachineMedi.CheckMachineMediExists", Pram);
        }
        #endregion

        #region
        /// <summary>
        /// 获取机器细菌列表数据
        /// </summary>
        /// <returns></returns>
        public IList<Model.GetMachineMediInfo> GetMachineMediInfo(long Id, IList<Int32> MachineId, IList<Int32> MediId, IList<short> Status, IList<Int32> Order)
        {
            // Uses the same five keys as CheckMachineMediExists, so both statements receive
            // identical parameters; this one returns GetMachineMediInfo rows instead of a count.
            IDictionary Pram = new Hashtable();
            Pram.Add("Id", Id);
            Pram.Add("MachineId", MachineId);
            Pram.Add("MediId", MediId);
            Pram.Add("Status", Status);
            Pram.Add("Order", Order);
            return SqlMapper.QueryForList<Model.GetMachineMediInfo>("MachineMedi.GetMachineMediInfo", Pram);
        }
        #endregion

        #region
        /// <summary>
        /// 更新机器细菌
        /// </summary>
        /// <param name="Insert">新建的机器细菌实体</param>
        /// <param name="Update">更新的机器细菌实体</param>
        /// <returns>int</returns>
        public int UpdateMachineMedi(IList<Model.MachineMedi> Insert, IList<Model.MachineMedi> Update)
        {
            // Updates run before inserts, each as its own statement, and the per-row results from
            // Update are ignored. A null list throws when enumerated, and two empty lists write
            // nothing.
            foreach (Model.MachineMedi _MachineMedi in Update)
            {
                SqlMapper.Update("MachineMedi.UpdateMachineMedi", _MachineMedi);
            }
            foreach (Model.MachineMedi _MachineMedi in Insert)
            {
                SqlMapper.Insert("MachineMedi.InsertMachineMedi", _MachineMedi);
            }
            // The constant 1 comes back whatever rows were affected, so it only tells the caller
            // that no exception escaped.
            return 1;
        }
        #endregion

    }
}
