/*
 * Reads and writes profession-group user records through IBatisNet mapped statements in the
 * "BasProfUser" namespace, using the mapper that the base class builds from SqlMap.config. Most
 * methods pass one parameter object to a single mapped statement and return its rows or affected
 * count. That parameter object is an entity, an ID list, a scalar, or a Hashtable of named values.
 * The two-list UpdateBasProfUser runs a batch of inserts and then updates without opening a
 * transaction of its own. The three-argument UpdateBasProfUser clears default flags and updates
 * one record inside a single session, and reports the outcome as a status code.
 */
using System;
using Data.Common;
using Data.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Exceptions;
using System.Collections;

namespace Data.DAO
{
    /// <summary>
    /// Class 0: 數據库操作
    /// </summary>
    public class BasProfUserDAO : BaseIBatisDao
    {
        /// <summary>
        /// Constructor 0:數據庫操作
        /// </summary>
        public BasProfUserDAO() : base("SqlMap.config") { }

        /// <summary>
        /// Public Method 0:查找模板内专业组人员串
        /// </summary>
        /// <returns></returns>
        public IList<BasProfUser> SearchBasProfUser()
        {
            // A null parameter object means the statement takes no inputs, so it returns every row
            // that its SQL selects.
            IList<BasProfUser> res = SqlMapper.QueryForList<BasProfUser>("BasProfUser.SearchBasProfUser", null);
            return res;
        }

        /// <summary>
        /// Public Method 1:根据条件查找模板内专业组人员串
        /// </summary>
        /// <param name="_BasProfUser">参数:实体类M</param>
        /// <returns></returns>
        public IList<PageKey> SearchBasProfUserByWhere(BasProfUser _BasProfUser)
        {
            // Filter values come from the entity's properties, but the rows are mapped to PageKey
            // rather than BasProfUser.
            IList<PageKey> res = SqlMapper.QueryForList<PageKey>("BasProfUser.SearchBasProfUserByWhere", _BasProfUser);
            return res;
        }

        /// <summary>
        /// Public Method 2:根据ID详细内容查找模板内专业组人员串
        /// </summary>
        /// <param name="Ids">參數：ID列表</param>
        /// <returns></returns>
        public IList<BasProfUser> SearchBasProfUserByContent(IList<long> Ids)
        {
            // The ID list itself is the parameter object, so the mapped SQL must iterate it; what
            // an empty list yields depends on that SQL.
            IList<BasProfUser> res = SqlMapper.QueryForList<BasProfUser>("BasProfUser.SearchBasProfUserByContent", Ids);
            return res;
        }

        /// <summary>
        /// Public Method 3:修改模板内专业组人员串
        /// </summary>
        /// <param name="_BasProfUser">参数：实体类</param>
        /// <returns></returns>
        public int UpdateBasProfUser(BasProfUser _BasProfUser)
        {
            // Returns the number of rows the mapper reports as changed.
            return SqlMapper.Update("BasProfUser.UpdateBasProfUser", _BasProfUser);
        }

        /// <summary>
        /// Public Method 4:插入模板内专业组人员串
        /// </summary>
        /// <param name="_BasProfUser">實體类</param>
        public void InsertBasProfUser(BasProfUser _BasProfUser)
        {
            // Any value returned by Insert, such as a generated key, is discarded.
            SqlMapper.Insert("BasProfUser.InsertBasProfUser", _BasProfUser);
        }

        /// <summary>
        /// Public Method 5:比对专业里面存在的专业
        /// </summary>
        /// <param name="ProfId">参数：专业组id</param>
        /// <returns></returns>
        public IList<ComparerM> CompareUserAccordProf(int ProfId)
        {
            return SqlMapper.QueryForList<ComparerM>("BasProfUser.CompareUserProf", ProfId);
        }

        /// <summary>
        /// Public Method 6:根据专业组修改专业组医师
        /// </summary>
        /// <param name="InserUserItem">参数：实体类列表</param>
        /// <param name="UpdaterUserItem">参数：实体类列表</param>
        /// <returns></returns>
        public int UpdateBasProfUser(IList<BasProfUser> InserUserItem, IList<BasProfUser> UpdaterUserItem)
        {
            #region 循环语句插入
            // All inserts run before any update. Unless the caller already holds a transaction, a
            // failure partway leaves the earlier rows written.
            foreach (var item in InserUserItem)
            {
                SqlMapper.Insert("BasProfUser.InsertBasProfUser", item);
            }
            foreach (var item in UpdaterUserItem)
            {
                SqlMapper.Update("BasProfUser.UpdateBasProfUser", item);
            }
            #endregion
            // Returns 1 whenever both loops finish; the per-row counts are not collected.
            return 1;
        }

        /// <summary>
        /// Public Method 7:根据用户查找专业
        /// </summary>
        /// <param name="UserId">參數：Id</param>
        /// <param name="DepId">參數：DepId</param>
        /// <returns></returns>
        public IList<int> GetProfByUserId(long UserId, int DepId)
        {
            // Hashtable keys are case-sensitive and must match the property names used in the
            // mapped statement.
            IDictionary Hash = new Hashtable();
            Hash.Add("UserId", UserId);
            Hash.Add("DepId", DepId);
            IList<int> res = SqlMapper.QueryForList<int>("BasProfUser.GetProfByUserId", Hash);
            return res;
        }

        /// <summary>
        /// Public Method 8:获取模板内专业组人员串关联信息
        /// </summary>
        /// <param name="Id">參數：Id</param>
        /// <param name="Status">參數：Status</param>
        /// <param name="ProfId">參數：ProfId</param>
        /// <param name="UserId">參數：</param>
        /// <param name="DepId">參數：</param>
        /// <returns></returns>
        public IList<BasProfUser> GetBasProfUserInfo(long Id, IList<Int16> Status, IList<int> ProfId, long UserId, int DepId = -1)
        {
            // The Status and ProfId lists are passed whole for the SQL map to iterate; DepId is -1
            // when the caller omits it.
            IDictionary Hash = new Hashtable();
            Hash.Add("Id", Id);
            Hash.Add("Status", Status);
            Hash.Add("ProfId", ProfId);
            Hash.Add("UserId", UserId);
            Hash.Add("DepId", DepId);
            IList<BasProfUser> res = SqlMapper.QueryForList<BasProfUser>("BasProfUser.GetBasProfUserInfo", Hash);
            return res;
        }

        /// <summary>
        /// Public Method 9:修改专业小组指定人员默认为非
        /// </summary>
        /// <param name="ProfId">参数：专业id</param>
        /// <param name="UserId">参数：人员id</param>
        /// <param name="FlagDefault">参数：默认</param>
        /// <returns></returns>
        public int UpdateDefaultByProfUser(IList<int> ProfId, long UserId, Int16 FlagDefault)
        {
            IDictionary Hash = new Hashtable();
            Hash.Add("ProfId", ProfId);
            Hash.Add("UserId", UserId);
            Hash.Add("FlagDefault", FlagDefault);
            return SqlMapper.Update("BasProfUser.UpdateDefaultByProfUser", Hash);
        }

        /// <summary>
        /// Public Method 10:修改专业小组指定人员默认
        /// </summary>
        /// <param name="ProfId">参数：专业id</param>
        /// <param name="UserId">参数：人员id</param>
        /// <param name="_BasProfUser">参数：BasProfUser实体类</param>
        /// <returns></returns>
        public int UpdateBasProfUser(IList<int> ProfId, long UserId, BasProfUser _BasProfUser)
        {
            // The session and both updates share this mapper, so the updates run inside the
            // session's transaction.
            ISqlMapper mapper = this.SqlMapper;
            ISqlMapSession session;
            // flag carries the result: 1 means committed, -3 means the record update did not hit
            // exactly one row, and -1 means an exception occurred.
            Int16 flag = 1;
            int fCount = 0;
            // With no session on this thread, BeginTransaction(true) also opens a connection;
            // otherwise the transaction starts on the existing session's connection.
            if (mapper.LocalSession == null)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }
            try
            {
                // An empty ProfId list skips clearing the defaults, and the record update still
                // runs.
                if (flag.Equals((Int16)1) && ProfId.Count > 0)
                {
                    fCount = 0;
                    IDictionary Hash = new Hashtable();
                    Hash.Add("ProfId", ProfId);
                    Hash.Add("UserId", UserId);
                    // Clears FlagDefault for this user in each listed group, so the following
                    // update can set a single default.
                    Hash.Add("FlagDefault", 0);
                    fCount += mapper.Update("BasProfUser.UpdateDefaultByProfUser", Hash);
                }
                if (flag.Equals((Int16)1))
                {
                    fCount = 0;
                    fCount += mapper.Update("BasProfUser.UpdateBasProfUser", _BasProfUser);
                    // If the record update changes 0 rows, the rollback also undoes the
                    // default-clearing. For example, the first step clears 3 rows, the update
                    // matches none, and the method returns -3 with all 3 rows restored.
                    if (!fCount.Equals(1))
                    {
                        // The false argument keeps the connection open; closing is left to
                        // Complete in the finally block.
                        session.RollBackTransaction(false);
                        flag = -3;
                    }
                }
                if (flag.Equals((Int16)1))
                {
                    // Commit is reached only when both steps succeeded and flag is still 1.
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // The exception is swallowed after rollback, so the caller sees only the -1
                // status.
                session.RollBackTransaction(false);
                flag = -1;
            }
            finally
            {
                // Runs on every path after commit or rollback, ending the session whatever the
                // outcome.
                session.Complete();
            }
            return flag;
        }
    }
}
