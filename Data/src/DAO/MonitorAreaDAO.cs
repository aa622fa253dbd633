/*
 * Serves MonitorArea data through named SqlMapper statements inherited from BaseIBatisDao, one
 * mapper call per method. Beyond the standard lookups, it looks areas up by department, by linked
 * equipment, and into two other result shapes, MonitorAreaInfo and AreaList. Single-value queries
 * pass a bare id as the parameter object, and multi-value ones build a Hashtable whose keys the
 * statements read by name.
 */
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    /// <summary>
    /// MonitorArea的数据访问接口类
    /// </summary>
    public class MonitorAreaDAO : BaseIBatisDao
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public MonitorAreaDAO() : base("SqlMap.config"){}

        #region 公用方法
        /// <summary>
        /// 根据ID列表取值
        /// </summary>
        public MonitorArea SearchSingleMonitorArea(long Id)
        {
            // The long id is passed bare, and the mapper builds one MonitorArea from the returned
            // row.
            MonitorArea varItem = SqlMapper.QueryForObject<MonitorArea>("MonitorArea.SearchSingleMonitorArea", Id);
            return varItem;
        }
        /// <summary>
        /// Properties of the passed MonitorArea act as the filter, and the rows come back as
        /// PageKey objects.
        /// </summary>
        public IList<PageKey> SearchMonitorAreaByWhere(MonitorArea _MonitorArea)
        {
            IList<PageKey> varItem = SqlMapper.QueryForList<PageKey>("MonitorArea.SearchMonitorAreaByWhere", _MonitorArea);
            return varItem;
        }
        /// <summary>
        /// The list is given to the statement unexpanded, so the statement handles empty or
        /// duplicate ids.
        /// </summary>
        public IList<MonitorArea> SearchMonitorAreaByContent(IList<long> Ids)
        {
            IList<MonitorArea> varItem = SqlMapper.QueryForList<MonitorArea>("MonitorArea.SearchMonitorAreaByContent", Ids);
            return varItem;
        }

        /// <summary>
        /// 根据对象修改数据
        /// </summary>
        public int UpdateMonitorArea(MonitorArea _MonitorArea)
        {
            // Returns the affected-row count from the mapper.
            return SqlMapper.Update("MonitorArea.UpdateMonitorArea", _MonitorArea);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        public void InsertMonitorArea(MonitorArea _MonitorArea)
        {
            // The result of Insert is discarded, so no generated key reaches the caller.
            SqlMapper.Insert("MonitorArea.InsertMonitorArea", _MonitorArea);
        }
               /// <summary>
        /// 按照列表查询记录数
        /// </summary>
        public int SearchMonitorAreaCount(IList<long> Ids)
        {
            // Takes the same id list as the list lookups and reads the statement's scalar as an
            // int.
            return SqlMapper.QueryForObject<int>("MonitorArea.SearchMonitorAreaCount", Ids);
        }

        public IList<MonitorArea> SearchMonitorAreaById(IList<long> Ids)
        {
            IList<MonitorArea> varItem = SqlMapper.QueryForList<MonitorArea>("MonitorArea.SearchMonitorAreaById", Ids);
            return varItem;
        }
        #endregion

        #region 业务员自写方法
            /// <summary>
            /// 检查检索条件是否存在
            /// </summary>
            public int CheckMonitorAreaExists(long Id, IList<int> HspId, IList<int> DepId, IList<short> Status, long PrincipalId)
            {
                // HspId, DepId and Status are lists, while Id and PrincipalId are single longs.
                // The statement must treat each key according to that shape.
                IDictionary _Map = new System.Collections.Hashtable(); 
                _Map.Add("Id", Id);
                _Map.Add("HspId", HspId);
                _Map.Add("DepId", DepId);
                _Map.Add("Status", Status);
                _Map.Add("PrincipalId", PrincipalId);
            
                // The count-style int comes back unchanged, and no boolean conversion happens
                // here.
                return SqlMapper.QueryForObject<int>("MonitorArea.CheckMonitorAreaExists", _Map);
            }

            /// <summary>
            /// 根据科室ID查询返回列表
            /// </summary>
            public IList<MonitorArea> SearchAreaListByDepId(int DepId)
            {
                // The int DepId alone is the parameter object, with no map, so the statement
                // refers to it as a simple value.
                return SqlMapper.QueryForList<MonitorArea>("MonitorArea.SearchAreaListByDepId", DepId);
            }

            /// <summary>
            /// 获取设备对应区域
            /// </summary>
            public IList<MonitorArea> SearchAreaByEquipId(long EquipId, int DepId)
            {
                // EquipId is a long and DepId an int, and both are stored boxed under these exact
                // key names for the statement.
                IDictionary _Map = new System.Collections.Hashtable(); 
                _Map.Add("EquipId", EquipId);
                _Map.Add("DepId", DepId);

                // Mirrors MonitorEquipmentDAO.SearchEquipmentByAreaId, with the roles of area and
                // equipment swapped.
                IList<MonitorArea> varItem = SqlMapper.QueryForList<MonitorArea>("MonitorArea.SearchAreaByEquipId", _Map);
                return varItem;
            }

            /// <summary>
            /// 查看Area表
            /// </summary>
            public MonitorAreaInfo SearchMonitorAreaInfo(long Id)
            {
                // Uses the same kind of id as SearchSingleMonitorArea but maps the row to
                // MonitorAreaInfo rather than MonitorArea.
                return SqlMapper.QueryForObject<MonitorAreaInfo>("MonitorArea.SearchMonitorAreaInfo", Id);
            }
            //获取下拉列表，获取带有名字的
            public IList<AreaList> SearchAreaList(int DepId)
            {
                // Takes the same bare DepId parameter as SearchAreaListByDepId, but maps each row
                // to AreaList.
                return SqlMapper.QueryForList<AreaList>("MonitorArea.SearchAreaList", DepId);
            }

        #endregion
    }
}
