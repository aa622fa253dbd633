/*
 * Gives access to MonitorEquipment rows through named statements on the SqlMapper from
 * BaseIBatisDao, returning each mapper result as it comes. Besides the standard id, filter, count,
 * insert and update calls, it lists equipment by department and by area. Single-value lookups pass
 * the value itself, and multi-value filters travel in a Hashtable read by key names that must
 * match the statements exactly.
 */
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    /// <summary>
    /// MonitorEquipment的数据访问接口类
    /// </summary>
    public class MonitorEquipmentDAO : BaseIBatisDao
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public MonitorEquipmentDAO() : base("SqlMap.config"){}

        #region 公用方法
        /// <summary>
        /// 根据ID列表取值
        /// </summary>
        public MonitorEquipment SearchSingleMonitorEquipment(long Id)
        {
            // The id is the only parameter, and the result is one mapped MonitorEquipment.
            MonitorEquipment varItem = SqlMapper.QueryForObject<MonitorEquipment>("MonitorEquipment.SearchSingleMonitorEquipment", Id);
            return varItem;
        }
        /// <summary>
        /// The passed entity is the filter, and the result rows are mapped to PageKey instead of
        /// MonitorEquipment.
        /// </summary>
        public IList<PageKey> SearchMonitorEquipmentByWhere(MonitorEquipment _MonitorEquipment)
        {
            IList<PageKey> varItem = SqlMapper.QueryForList<PageKey>("MonitorEquipment.SearchMonitorEquipmentByWhere", _MonitorEquipment);
            return varItem;
        }
        /// <summary>
        /// The id list is one parameter object, so any expansion of the ids is done in the mapped
        /// statement.
        /// </summary>
        public IList<MonitorEquipment> SearchMonitorEquipmentByContent(IList<long> Ids)
        {
            IList<MonitorEquipment> varItem = SqlMapper.QueryForList<MonitorEquipment>("MonitorEquipment.SearchMonitorEquipmentByContent", Ids);
            return varItem;
        }

        /// <summary>
        /// 根据对象修改数据
        /// </summary>
        public int UpdateMonitorEquipment(MonitorEquipment _MonitorEquipment)
        {
            // Returns how many rows the mapper reports as updated.
            return SqlMapper.Update("MonitorEquipment.UpdateMonitorEquipment", _MonitorEquipment);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        public void InsertMonitorEquipment(MonitorEquipment _MonitorEquipment)
        {
            // Insert's return value is not used, so callers receive nothing back.
            SqlMapper.Insert("MonitorEquipment.InsertMonitorEquipment", _MonitorEquipment);
        }
               /// <summary>
        /// 按照列表查询记录数
        /// </summary>
        public int SearchMonitorEquipmentCount(IList<long> Ids)
        {
            // The statement's single value is read as an int, from the same list parameter the
            // list lookups use.
            return SqlMapper.QueryForObject<int>("MonitorEquipment.SearchMonitorEquipmentCount", Ids);
        }

        /// <summary>
        /// Uses the same parameter as SearchMonitorEquipmentByContent, and only the named statement
        /// differs.
        /// </summary>
        public IList<MonitorEquipment> SearchMonitorEquipmentById(IList<long> Ids)
        {
            IList<MonitorEquipment> varItem = SqlMapper.QueryForList<MonitorEquipment>("MonitorEquipment.SearchMonitorEquipmentById", Ids);
            return varItem;
        }
        #endregion

        #region 业务员自写方法
            /// <summary>
            /// 检查检索条件是否存在
            /// </summary>
            public int CheckMonitorEquipmentExists(long Id, IList<int> HspId, long AreaId, IList<int> DepId, IList<short> Status)
            {
                // AreaId and Id are single longs, while HspId, DepId and Status are lists, so this
                // check filters on lists of hospitals, departments and states.
                IDictionary _Map = new System.Collections.Hashtable(); 
                _Map.Add("Id", Id);
                _Map.Add("HspId", HspId);
                _Map.Add("AreaId", AreaId);
                _Map.Add("DepId", DepId);
                _Map.Add("Status", Status);
            
                // The statement's int is returned as-is, with no conversion to a yes/no answer.
                return SqlMapper.QueryForObject<int>("MonitorEquipment.CheckMonitorEquipmentExists", _Map);
            }

            /// <summary>
            /// 根据科室ID查询返回列表
            /// </summary>
            public IList<MonitorEquipment> SearchEquipListByDepId(int DepId)
            {
                // DepId is passed directly, without a map, so the statement uses it as a simple
                // parameter.
                return SqlMapper.QueryForList<MonitorEquipment>("MonitorEquipment.SearchEquipListByDepId", DepId);
            }

            /// <summary>
            /// 获取区域对应设备
            /// </summary>
            public IList<MonitorEquipment> SearchEquipmentByAreaId(long AreaId, int DepId)
            {
                // Key names must match those used by the statement, and AreaId is stored as a
                // boxed long and DepId as a boxed int.
                IDictionary _Map = new System.Collections.Hashtable(); 
                _Map.Add("AreaId", AreaId);
                _Map.Add("DepId", DepId);

                // Mirrors MonitorAreaDAO.SearchAreaByEquipId in the reverse direction, filtering
                // by area and department.
                IList<MonitorEquipment> varItem = SqlMapper.QueryForList<MonitorEquipment>("MonitorEquipment.SearchEquipmentByAreaId", _Map);
                return varItem;
            }
        #endregion
    }
}
