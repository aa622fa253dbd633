/*
 * Reads and writes function configuration records and the users assigned to them through
 * statements in the InfoFunction map. Single-value queries pass the key directly. Filter queries
 * build a Hashtable whose key names must match what the statements read, and results are returned
 * as they come from the mapper. UpdateFunctionUserList writes user assignments by running updates
 * and then inserts, with no transaction and no count check of its own.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using System.Collections;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    /// <summary>
    /// The class holds no fields; every method goes straight to the inherited SqlMapper.
    /// </summary>
    public class InfoFunctionDAO : BaseIBatisDao
    {
        /// <summary>
		/// 构造函数
		/// </summary>
        public InfoFunctionDAO()
            : base("SqlMap.config")
        { }
       
        /// <summary>
		/// 查询单个sql映射表(InfoFunction)
		/// </summary>
        /// <returns></returns>
        public new Data.Model.InfoFunction SearchSingleInfoFunction(long Id)
        {
            // A long Id is the bare parameter, and a single InfoFunction is expected back.
            Data.Model.InfoFunction item = SqlMapper.QueryForObject<Data.Model.InfoFunction>("InfoFunction.SearchSingleInfoFunction", Id);
            return item;
        }
       
        /// <summary>
		/// 根据检索条件查询数据
		/// </summary>
        /// <returns></returns>
        public IList<PageKey> SearchInfoFunctionByWhere(Data.Model.InfoFunction _InfoFunction)
        {
            // The filter entity is the parameter, and PageKey rows come back instead of entities.
            IList<PageKey> List = SqlMapper.QueryForList<PageKey>("InfoFunction.SearchInfoFunctionByWhere", _InfoFunction);
            return List;
        }
       
        /// <summary>
		/// 根据ID List<long>查询数据
		/// </summary>
        /// <returns></returns>
        public IList<Data.Model.InfoFunction> SearchInfoFunctionByContent(IList<long> Ids)
        {
            // SearchInfoFunctionById sends the same id list to a different statement with the same
            // return type, so they differ only in their SQL.
            IList<Data.Model.InfoFunction> List = SqlMapper.QueryForList<Data.Model.InfoFunction>("InfoFunction.SearchInfoFunctionByContent", Ids);
            return List;
        }
       
        /// <summary>
		/// 修改
		/// </summary>
        /// <returns></returns>
        public new int UpdateInfoFunction(Data.Model.InfoFunction _InfoFunction)
        {
            // Returns the mapper's count of updated rows.
            int results = SqlMapper.Update("InfoFunction.UpdateInfoFunction", _InfoFunction);
            return results;
        }
       
        /// <summary>
		/// 添加
		/// </summary>
        /// <returns></returns>
        public new void InsertInfoFunction(Data.Model.InfoFunction _InfoFunction)
        {
            // The insert result is discarded.
            SqlMapper.Insert("InfoFunction.InsertInfoFunction", _InfoFunction);
        }
       
        /// <summary>
		/// 查询数据数量
		/// </summary>
        /// <returns></returns>
        public new int SearchInfoFunctionCount(IList<long> Ids)
        {
            // Returns the integer the count statement selects for the id list.
            int dataCount = SqlMapper.QueryForObject<int>("InfoFunction.SearchInfoFunctionCount", Ids);
            return dataCount;
        }
       
        /// <summary>
		/// 根据ID List<long>查询
		/// </summary>
        /// <returns></returns>
        public IList<Data.Model.InfoFunction> SearchInfoFunctionById(IList<long> Ids)
        {
            IList<Data.Model.InfoFunction> List = SqlMapper.QueryForList<Data.Model.InfoFunction>("InfoFunction.SearchInfoFunctionById", Ids);
            return List;
        }
       
        /// <summary>
		/// 检查是否存在数据
		/// </summary>
        /// <returns></returns>
        public int CheckInfoFunctionExists(IList<int> Id, IList<short> Status, 
            IList<short> Type, IList<int> HspId, IList<int> DepId)
        {
            // Five filter lists go in under the keys Id, Status, Type, HspId and DepId; null or
            // empty lists are forwarded unchanged.
            IDictionary map = new Hashtable();
            map.Add("Id", Id);
            map.Add("Status", Status);
            map.Add("Type", Type);
            map.Add("HspId", HspId);
            map.Add("DepId", DepId);
            // The result is a count; a caller tests existence by comparing it with 0.
            int dataCount = SqlMapper.QueryForObject<int>("InfoFunction.CheckInfoFunctionExists", map);
            return dataCount;
        }

        /// <summary>
		/// 获取医院消息管理用户
		/// </summary>
        /// <returns></returns>
        public IList<Data.Model.GetInfoFunctionUser> GetInfoFunctionUser(int HspId,int Type)
        {
            IDictionary map = new Hashtable();
            map.Add("HspId", HspId);
            map.Add("Type", Type);
            // HspId and Type are single ints in a map; a list of users comes back.
            IList<Data.Model.GetInfoFunctionUser> List = SqlMapper.QueryForList<Data.Model.GetInfoFunctionUser>("InfoFunction.GetInfoFunctionUser", map);
            return List;
        }

        /// <summary>
        /// 查询科室配置用户
        /// </summary>
        /// <param name="FunctionId"></param>
        public IList<long> SearchFunctionUserIdList(int FunctionId)
        {
            // Returns only the user ids configured for the FunctionId.
            return SqlMapper.QueryForList<long>("InfoFunction.SearchFunctionUserIdList", FunctionId);
        }

        /// <summary>
        /// 根据ID检查获取科室配置用户
        /// </summary>
        /// <param name="FunctionId"></param>
        /// <returns></returns>
        public IList<Data.Common.ComparerM> SearchFunctionUserId(int FunctionId)
        {
            // The statement id is SearchFunctionUserComparer, which differs from the method name,
            // and the rows map to ComparerM.
            return SqlMapper.QueryForList<Data.Common.ComparerM>("InfoFunction.SearchFunctionUserComparer", FunctionId);
        }

        /// <summary>
        /// 批量更新
        /// </summary>
        /// <returns></returns>
        public int UpdateFunctionUserList(IList<Data.Model.FunctionConfigUser> InsertFunctionConfigItem,
            IList<Data.Model.FunctionConfigUser> UpdateFunctionConfigItem)
        {
            //更新数据
            foreach (FunctionConfigUser item in UpdateFunctionConfigItem)
            {
                // Updates run before inserts, and each update's row count is ignored.
                SqlMapper.Update("InfoFunction.UpdateFunctionConfigUser", item);
            }
            //添加数据
            foreach (FunctionConfigUser item in InsertFunctionConfigItem)
            {
                // Inserts run after the updates, one statement per item.
                SqlMapper.Insert("InfoFunction.InsertFunctionConfigUser", item);
            }

            // The method returns 1 whenever no exception is thrown; a null list throws at its
            // foreach.
            return 1;

        }

        /// <summary>
        /// 根据Id Status Type HspId DepId FlagCa查询
        /// </summary>
        /// <returns></returns>
        public IList<Data.Model.InfoFunction> GetInfoFunctionInfo(IList<int> Id, IList<short> Status, 
            IList<short> Type, IList<int> HspId, IList<int> DepId,IList<short>FlagCa)
        {
            IDictionary map = new Hashtable();
            map.Add("Id", Id);
            map.Add("Status", Status);
            map.Add("Type", Type);
            map.Add("HspId", HspId);
            map.Add("DepId", DepId);
            map.Add("FlagCa", FlagCa);
            // Sends the same five keys as CheckInfoFunctionExists plus FlagCa, and returns
            // entities instead of a count.
            return SqlMapper.QueryForList<Data.Model.InfoFunction>("InfoFunction.GetInfoFunctionInfo", map);
        }

    }
}
