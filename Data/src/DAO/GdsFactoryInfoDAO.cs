/*
 * Reads and writes factory records through named statements in the "GdsFactoryInfo" map of the
 * SqlMap.config mapper inherited from BaseIBatisDao. Most methods make a single call. Each hands a
 * scalar, an entity, an id list or a Hashtable of named filters straight to one mapped statement
 * and returns its result unchanged. The batch UpdateGdsFactoryInfo(listInsert, listUpdate) is
 * different: it runs the same insert, count and update statements the single-row methods use, but
 * inside one transaction. It checks each stage and reports the outcome as a status code instead of
 * throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using System.Linq;
using Newtonsoft.Json;

namespace Data.DAO
{
    // ------------------------------------------------------------------------
    ///<summary>
    /// 代码生成器
    /// 描述：ORACLE数据 GdsFactoryInfo数据访问层
    /// 创建时间：2017/3/3
    /// </summary>
    // ------------------------------------------------------------------------
    public class GdsFactoryInfoDAO : BaseIBatisDao
    {

        // ------------------------------------------------------------------------
        /// <summary>
        /// 构造函数
        /// </summary>
        // ------------------------------------------------------------------------
        public GdsFactoryInfoDAO()
            : base("SqlMap.config")
        {

        }


        #region 生成代码 

        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成主键查询
        /// </summary>
        // ------------------------------------------------------------------------        
        public GdsFactoryInfo SearchSingleGdsFactoryInfo(long Id) 
        {
                        // The id itself is the whole parameter object, and the mapped result is
                        // returned with no extra check for a missing row.
                        return SqlMapper.QueryForObject<GdsFactoryInfo>("GdsFactoryInfo.SearchSingleGdsFactoryInfo", Id);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 根据厂家名称获取厂家id
        /// </summary>
        // ------------------------------------------------------------------------        
        public int GetGdsFactoryId(string Name)
        {
            // Name is passed as the sole parameter, and the mapped statement decides how no match
            // or several matches are resolved.
            return SqlMapper.QueryForObject<int>("GdsFactoryInfo.GetGdsFactoryId", Name);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成综合查询方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public IList<PageKey> SearchGdsFactoryInfoByWhere(GdsFactoryInfo _GdsFactoryInfo)
        {
            // The whole entity is the parameter object, so the statement can filter on any of its
            // properties. Rows map to PageKey rather than to full entities.
            return SqlMapper.QueryForList<PageKey>("GdsFactoryInfo.SearchGdsFactoryInfoByWhere", _GdsFactoryInfo);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成主键查询详情方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public IList<GdsFactoryInfo> SearchGdsFactoryInfoByContent(IList<long> Ids)
        {
                        // The id list itself is the parameter object and is passed through as
                        // given, whether empty or not.
                        return SqlMapper.QueryForList<GdsFactoryInfo>("GdsFactoryInfo.SearchGdsFactoryInfoByContent", Ids);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成update方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public int UpdateGdsFactoryInfo(GdsFactoryInfo _GdsFactoryInfo)
        {
                        // Returns the affected-row count from the mapper; the batch method below
                        // sums these counts to detect updates that changed nothing.
                        return SqlMapper.Update("GdsFactoryInfo.UpdateGdsFactoryInfo", _GdsFactoryInfo);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成insert方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public void InsertGdsFactoryInfo(GdsFactoryInfo _GdsFactoryInfo)
        {
                        // The mapper's return value is discarded, which is why the batch method
                        // confirms its inserts by counting rows by Id afterwards.
                        SqlMapper.Insert("GdsFactoryInfo.InsertGdsFactoryInfo", _GdsFactoryInfo);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成统计方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public int SearchGdsFactoryInfoCount(IList<long> Ids)
        {
            // Counts the rows matching the given ids; the batch insert compares this number
            // against how many objects it just inserted.
            return SqlMapper.QueryForObject<int>("GdsFactoryInfo.SearchGdsFactoryInfoCount", Ids);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成主键查询简要信息方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public IList<GdsFactoryInfo> SearchGdsFactoryInfoById(IList<long> Ids)
        {
                        // Same id-list parameter as SearchGdsFactoryInfoByContent, but through a
                        // different statement.
                        return SqlMapper.QueryForList<GdsFactoryInfo>("GdsFactoryInfo.SearchGdsFactoryInfoById", Ids);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成检查是否存在方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public int CheckGdsFactoryInfoExists(IList<int> Id, IList<short> Status)
        {
            // Keys must match the parameter names the mapped statement references. Both values are
            // lists, so one call can carry several ids and statuses; each key is a distinct
            // literal, so Hashtable.Add never meets a repeat.
            IDictionary hash = new System.Collections.Hashtable();
            hash.Add("Id", Id);
            hash.Add("Status", Status);
            return SqlMapper.QueryForObject<int>("GdsFactoryInfo.CheckGdsFactoryInfoExists", hash);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成检索方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public IList<GdsFactoryInfo> GetGdsFactoryInfoInfo(IList<int> Id, IList<short> Status,string Name)
        {
            // Same Hashtable pattern as the existence check, with Name added as a single string
            // beside the two lists.
            IDictionary hash = new System.Collections.Hashtable();
            hash.Add("Id", Id);
            hash.Add("Status", Status);
            hash.Add("Name", Name);
            return SqlMapper.QueryForList<GdsFactoryInfo>("GdsFactoryInfo.GetGdsFactoryInfoInfo", hash);
        }


        #endregion

        /// <summary>
        /// 跟新厂家基础数据
        /// </summary>
        /// <param name="listInsert"></param>
        /// <param name="listUpdate"></param>
        /// <returns></returns>
        public int UpdateGdsFactoryInfo(IList<GdsFactoryInfo> listInsert, IList<GdsFactoryInfo> listUpdate)
        {
            // One mapper reference is kept so every insert, count and update below goes through
            // the object the transaction was begun on.
            var sqlmap = SqlMapper;
            // Status returned to the caller: 1 committed, -1 exception, -2 insert count mismatch,
            // -3 updates that changed no rows. Any value other than 1 also skips every later
            // stage.
            short rtn = 1;
            int result = 0;

            // The transaction begins before the try block, so a failure in starting it propagates
            // to the caller instead of becoming -1.
            IBatisNet.DataMapper.ISqlMapSession sqlSession = sqlmap.BeginTransaction();
            try
            {
                if (rtn.Equals((short)1))
                {
                    // A null listInsert throws here, inside the try, and ends as a rollback with
                    // -1. An empty list simply skips the insert stage.
                    if (listInsert.Count > 0)
                    {
                        #region 增加基础数据条目

                        result = 0;
                        foreach (GdsFactoryInfo _GdsFactoryInfo in listInsert)
                        {
                            sqlmap.Insert("GdsFactoryInfo.InsertGdsFactoryInfo", _GdsFactoryInfo);
                        }
                        // Ids are read back from the objects after the inserts, so the count only
                        // matches if each object's Id identifies its stored row. Example: 3
                        // objects are inserted but the count returns 2, so everything is rolled
                        // back and -2 is returned without touching listUpdate.
                        var _gdsFactoryInfoIds = listInsert.Select(key => key.Id).ToList();
                        result = sqlmap.QueryForObject<int>("GdsFactoryInfo.SearchGdsFactoryInfoCount", _gdsFactoryInfoIds);
                        if (!result.Equals(listInsert.Count))
                        {
                            // Rolling back here, rather than throwing, keeps control in the try
                            // block; the new rtn then stops the update stage and the commit.
                            sqlSession.RollBackTransaction(false);
                            rtn = -2;
                        }

                        #endregion 
                    }

                }

                // Gate for the update stage; it runs only if the insert stage left rtn at 1.
                if (rtn.Equals((short)1))
                {
                    // A null listUpdate also throws into the catch and gives -1; an empty list
                    // skips this stage.
                    if (listUpdate.Count > 0)
                    {
                        #region 修改基础数据条目

                        result = 0;
                        foreach (GdsFactoryInfo _GdsFactoryInfo in listUpdate)
                        {
                            // Affected rows are summed across every update in the list.
                            result += sqlmap.Update("GdsFactoryInfo.UpdateGdsFactoryInfo", _GdsFactoryInfo);
                        }
                        // Only a total of zero fails. If two updates affect 0 and 1 rows, the sum
                        // is 1 and the batch commits. If both affect 0 rows, everything is rolled
                        // back, including the inserts, and -3 is returned.
                        if (result.Equals(0))
                        {
                            sqlSession.RollBackTransaction(false);
                            rtn = -3;
                        }

                        #endregion
                    }
                }
                if (rtn.Equals((short)1))
                {
                    // Reached only when neither stage set a failure code, so the inserts and
                    // updates are committed together.
                    sqlSession.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any exception from a statement or a Count access rolls back whatever already ran
                // and is reported only as -1; the exception itself is dropped.
                sqlSession.RollBackTransaction(false);
                rtn = -1;
            }
            finally
            {
                // Complete runs on every path, after commit, rollback or exception, to end the
                // session returned by BeginTransaction.
                sqlSession.Complete();
            }
            // The short status widens to the int return type.
            return rtn;
        }
    }
}
