/*
 * Reads and writes MonitorRecord rows through named statements on the base class's SqlMapper, and
 * adds time-window queries for statistics, record lists, per-area histories and averages. Each
 * time-window method takes its times as strings and passes them unparsed. It also adds a TimeLimit
 * value computed by Util.GetTimeLimit from the first time argument, so every such statement gets
 * both the raw strings and that derived value. The remaining methods are single mapper calls whose
 * results are returned unchanged.
 */
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    /// <summary>
    /// MonitorRecord的数据访问接口类
    /// </summary>
    public class MonitorRecordDAO : BaseIBatisDao
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public MonitorRecordDAO() : base("SqlMap.config"){}

        #region 公用方法
        /// <summary>
        /// 根据ID列表取值
        /// </summary>
        public MonitorRecord SearchSingleMonitorRecord(long Id)
        {
            // The long id is the only parameter, and the returned row is mapped to one
            // MonitorRecord.
            MonitorRecord varItem = SqlMapper.QueryForObject<MonitorRecord>("MonitorRecord.SearchSingleMonitorRecord", Id);
            return varItem;
        }
        /// <summary>
        /// The passed MonitorRecord is the filter, and each matching row is mapped to a PageKey.
        /// </summary>
        public IList<PageKey> SearchMonitorRecordByWhere(MonitorRecord _MonitorRecord)
        {
            IList<PageKey> varItem = SqlMapper.QueryForList<PageKey>("MonitorRecord.SearchMonitorRecordByWhere", _MonitorRecord);
            return varItem;
        }
        /// <summary>
        /// The id list reaches the statement whole, so an empty list is not caught here.
        /// </summary>
        public IList<MonitorRecord> SearchMonitorRecordByContent(IList<long> Ids)
        {
            IList<MonitorRecord> varItem = SqlMapper.QueryForList<MonitorRecord>("MonitorRecord.SearchMonitorRecordByContent", Ids);
            return varItem;
        }

        /// <summary>
        /// 根据对象修改数据
        /// </summary>
        public int UpdateMonitorRecord(MonitorRecord _MonitorRecord)
        {
            // Returns the mapper's affected-row count, where 0 means nothing matched.
            return SqlMapper.Update("MonitorRecord.UpdateMonitorRecord", _MonitorRecord);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        public void InsertMonitorRecord(MonitorRecord _MonitorRecord)
        {
            // Insert's return value is discarded, so this method reports nothing back.
            SqlMapper.Insert("MonitorRecord.InsertMonitorRecord", _MonitorRecord);
        }
               /// <summary>
        /// 按照列表查询记录数
        /// </summary>
        public int SearchMonitorRecordCount(IList<long> Ids)
        {
            // Reads the statement's scalar as an int, using the same list parameter as the list
            // lookups.
            return SqlMapper.QueryForObject<int>("MonitorRecord.SearchMonitorRecordCount", Ids);
        }

        public IList<MonitorRecord> SearchMonitorRecordById(IList<long> Ids)
        {
            IList<MonitorRecord> varItem = SqlMapper.QueryForList<MonitorRecord>("MonitorRecord.SearchMonitorRecordById", Ids);
            return varItem;
        }
        #endregion

        #region 业务员自写方法
            /// <summary>
            /// 检查检索条件是否存在
            /// </summary>
            public int CheckMonitorRecordExists(long Id, long AreaId, IList<short> Temperature, IList<short> Humidity)
            {
                // Temperature and Humidity are passed as lists of shorts rather than single
                // readings, so the statement filters against sets of values. Id and AreaId stay
                // single longs.
                IDictionary _Map = new System.Collections.Hashtable(); 
                _Map.Add("Id", Id);
                _Map.Add("AreaId", AreaId);
                _Map.Add("Temperature", Temperature);
                _Map.Add("Humidity", Humidity);
            
                // The int result is passed back without interpretation.
                return SqlMapper.QueryForObject<int>("MonitorRecord.CheckMonitorRecordExists", _Map);
            }

            /// <summary>
            /// 环境监测统计
            /// </summary>
            public IList<SearchMonitorStatistics> SearchMonitorStatistics(string BeginTime, string EndTime, int DepId)
            {
                IDictionary _Map = new System.Collections.Hashtable();
                _Map.Add("BeginTime", BeginTime);
                _Map.Add("EndTime", EndTime);
                // TimeLimit is derived from BeginTime only, so EndTime has no effect on it. The
                // statement receives the raw BeginTime and EndTime strings as well.
                string limit = Util.GetTimeLimit(BeginTime);
                _Map.Add("TimeLimit", limit);
                _Map.Add("DepId", DepId);      
                
                // Results map to SearchMonitorStatistics rows, a type that shares this method's
                // name.
                return SqlMapper.QueryForList<SearchMonitorStatistics>("MonitorRecord.SearchMonitorStatistics", _Map);
            }

            /// <summary>
            /// 监测数据列表
            /// </summary>
            public IList<MonitorRecordList> SearchMonitorRecordList(string Time, int DepId)
            {
                IDictionary _Map = new System.Collections.Hashtable();
                // The single Time string is both passed as-is and used to compute TimeLimit. The
                // order of the Add calls does not matter, because each key is added once.
                string limit = Util.GetTimeLimit(Time);
                _Map.Add("Time", Time);
                _Map.Add("TimeLimit", limit);
                _Map.Add("DepId", DepId);         
                 

                // DepId narrows the list to one department, and rows are mapped to
                // MonitorRecordList.
                return SqlMapper.QueryForList<MonitorRecordList>("MonitorRecord.SearchMonitorRecordList", _Map);
            }


            /// <summary>
            /// 按照检测时间查找
            /// </summary>
            public IList<MonitorRecord> SearchMonitorRecordByAreaId(string BeginTime, string EndTime, long AreaId)
            {
                IDictionary _Map = new System.Collections.Hashtable();
                // As in the statistics query, only BeginTime feeds GetTimeLimit, and neither time
                // string is parsed or checked here.
                string limit = Util.GetTimeLimit(BeginTime);
     
                _Map.Add("BeginTime", BeginTime);
                _Map.Add("EndTime", EndTime);
                _Map.Add("TimeLimit", limit);
                // AreaId replaces DepId from the department queries, so this window is limited to
                // one area.
                _Map.Add("AreaId", AreaId); 

                return SqlMapper.QueryForList<MonitorRecord>("MonitorRecord.SearchMonitorRecordByAreaId", _Map);
            }

            /// <summary>
            /// 最近测量数据平均值
            /// </summary>
            public IList<MonitorRecordAvgData> SearchMonitorRecordAvgData(string BeginTime, string EndTime, long AreaId)
            {
                IDictionary _Map = new System.Collections.Hashtable();
                // Builds the same four keys as SearchMonitorRecordByAreaId, so both statements can
                // use one parameter layout.
                string limit = Util.GetTimeLimit(BeginTime);

                _Map.Add("BeginTime", BeginTime);
                _Map.Add("EndTime", EndTime);
                _Map.Add("TimeLimit", limit);
                _Map.Add("AreaId", AreaId); 


                // Rows are mapped to MonitorRecordAvgData, and any averaging happens in the
                // statement, not in this method.
                return SqlMapper.QueryForList<MonitorRecordAvgData>("MonitorRecord.SearchMonitorRecordAvgData", _Map);
            }


        #endregion
    }
}
