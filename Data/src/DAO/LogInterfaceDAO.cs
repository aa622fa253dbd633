/*
 * Reads and writes interface log records through iBATIS mapped statements in the LogInterface
 * namespace, mapping rows to LogInterface and PageKey. Each method forwards its arguments to one
 * statement id and returns the mapper's result unchanged. The filter and id queries first pack
 * their arguments into a Hashtable, whose keys are the parameter names the statements refer to.
 */
using System;
using System.Collections.Generic;
using Data.Model;
using Data.Common;
using IBatisNet.DataMapper;
using IBatisNet.Common.Utilities;
using System.Collections;

namespace Data.DAO
{
    public class LogInterfaceDAO : BaseIBatisDao
    {
        /// <summary>
        /// The string "SqlMap.config" is handed to the BaseIBatisDao constructor before any
        /// statement below can run.
        /// </summary>
        public LogInterfaceDAO()
            : base("SqlMap.config")
        { 
        } 

        /// <summary>
        /// LogInterface - 接口日志列表
        /// </summary>
        public IList<LogInterface> SearchLogInterface()
        {
            // No parameter object is passed, so the statement runs without filters and returns
            // every row it selects.
            IList<LogInterface> m = SqlMapper.QueryForList<LogInterface>("LogInterface.SearchLogInterface", null);
			return m;
        }

        /// <summary>
        /// 基本查询
        /// </summary>
        public IList<PageKey> SearchLogInterfaceByWhere(Int16 InterfaceType, string SubmitData, string BackData, string TimeLimit, string RelationId, string beginOperTime, string endOperTime)
        {
            // The statement sees these keys, not the C# parameter names: beginOperTime and
            // endOperTime go in as CreateTimeStart and CreateTimeEnd. A null string is stored as a
            // null value rather than left out, and renaming a key here breaks its binding in the
            // mapped statement.
            Hashtable _LogInterface = new Hashtable();
            _LogInterface.Add("InterfaceType", InterfaceType);
            _LogInterface.Add("SubmitData", SubmitData);
            _LogInterface.Add("RelationId", RelationId);
            _LogInterface.Add("BackData", BackData);
            _LogInterface.Add("TimeLimit", TimeLimit);
            _LogInterface.Add("CreateTimeStart", beginOperTime);
            _LogInterface.Add("CreateTimeEnd", endOperTime);
            // Rows come back as PageKey, not as full LogInterface records.
            IList<PageKey> m = SqlMapper.QueryForList<PageKey>("LogInterface.SearchLogInterfaceByWhere", _LogInterface);
            return m;
        }

        /// <summary>
        /// 按 id 查询
        /// </summary>
        public IList<LogInterface> SearchLogInterfaceByContent(string TimeLimit, IList<Int64> Ids)
        {
            // TimeLimit is the same kind of string that SearchLogInterfaceByWhere takes. Ids is
            // placed in the map as the list object itself, not as a copy of its items.
            IDictionary m = new Hashtable();
            m.Add("TimeLimit", TimeLimit);
            m.Add("Ids", Ids);
            IList<LogInterface> hModel = SqlMapper.QueryForList<LogInterface>("LogInterface.SearchLogInterfaceByContent", m);
            return hModel;
        }
        
        /// <summary>
        /// 修改 - 根据主键
        /// </summary>
        public int UpdateLogInterface(LogInterface _LogInterface)
		{
            // Returns the count that the mapper's Update reports for affected rows, so 0 means
            // that no row matched.
            int flag = SqlMapper.Update("LogInterface.UpdateLogInterface", _LogInterface);
            return flag;
        }

        /// <summary>
        /// 插入
        /// </summary>
        public void InsertLogInterface(LogInterface _LogInterface)
        { 		
            SqlMapper.Insert("LogInterface.InsertLogInterface", _LogInterface);
        } 
    }
}
