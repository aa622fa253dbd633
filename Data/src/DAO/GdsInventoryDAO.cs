/*
 * Reads and writes inventory-count header rows through the "GdsInventory" map. One method also
 * writes the related GdsInventoryLogProf and GdsInventoryLog rows through their own maps. The
 * generated lookups and the ByDep and ByProf summaries pass their arguments to one statement and
 * return the mapped result; the arguments are often a Hashtable of named filters plus a TimeLimit
 * string that defaults to "Cache". The three-argument InsertGdsInventory writes a new count in
 * order: the header, then the optional prof links, then the detail rows. It verifies each stage by
 * re-counting ids inside one transaction, and the first failed check stops all later stages.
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
    /// 描述：ORACLE数据 GdsInventory数据访问层
    /// 创建时间：2017/2/17
    /// </summary>
    // ------------------------------------------------------------------------
    public class GdsInventoryDAO : BaseIBatisDao
    {

        // ------------------------------------------------------------------------
        /// <summary>
        /// 构造函数
        /// </summary>
        // ------------------------------------------------------------------------
        public GdsInventoryDAO()
            : base("SqlMap.config")
        {

        }


        #region 生成代码 

        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成主键查询
        /// </summary>
        // ------------------------------------------------------------------------        
        public GdsInventory SearchSingleGdsInventory(long Id,string TimeLimit = "Cache") 
        {
            // TimeLimit travels with Id as a named parameter. Its default "Cache" is only a string
            // handed to the statement; this class never reads it.
            IDictionary hash = new System.Collections.Hashtable();
            hash.Add("Id", Id);
            hash.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForObject<GdsInventory>("GdsInventory.SearchSingleGdsInventory", hash);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成综合查询方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public IList<PageKey> SearchGdsInventoryByWhere(GdsInventory _GdsInventory)
        {
            // The entity is the parameter object, and results map to PageKey.
            return SqlMapper.QueryForList<PageKey>("GdsInventory.SearchGdsInventoryByWhere", _GdsInventory);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成主键查询详情方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public IList<GdsInventory> SearchGdsInventoryByContent(IList<long> Ids)
        {
                        // The id list is the parameter object, passed through as given.
                        return SqlMapper.QueryForList<GdsInventory>("GdsInventory.SearchGdsInventoryByContent", Ids);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成update方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public int UpdateGdsInventory(GdsInventory _GdsInventory)
        {
                        // Returns the mapper's affected-row count unchanged.
                        return SqlMapper.Update("GdsInventory.UpdateGdsInventory", _GdsInventory);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成insert方法 old
        /// </summary>
        // ------------------------------------------------------------------------        
        public void InsertGdsInventory(GdsInventory _GdsInventory)
        {
                        // Single insert with no transaction or check. The three-argument overload
                        // below uses the same statement and then confirms the row by counting its
                        // Id.
                        SqlMapper.Insert("GdsInventory.InsertGdsInventory", _GdsInventory);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成统计方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public int SearchGdsInventoryCount(IList<long> Ids)
        {
            // The overload below calls this statement with a one-element list to confirm that the
            // header row exists.
            return SqlMapper.QueryForObject<int>("GdsInventory.SearchGdsInventoryCount", Ids);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成主键查询简要信息方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public IList<GdsInventory> SearchGdsInventoryById(IList<long> Ids)
        {
                        return SqlMapper.QueryForList<GdsInventory>("GdsInventory.SearchGdsInventoryById", Ids);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成检查是否存在方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public int CheckGdsInventoryExists(long Id, long AuditId, long ListerId, long CheckId, IList<short> Status, IList<int> DepId, IList<int> ProfId)
        {
            // Id, AuditId, ListerId and CheckId are single longs, while Status, DepId and ProfId
            // are lists, so the statement receives a mix of scalars and collections under these
            // keys.
            IDictionary hash = new System.Collections.Hashtable();
            hash.Add("Id", Id);			
			hash.Add("AuditId", AuditId);			
			hash.Add("ListerId", ListerId);			
			hash.Add("CheckId", CheckId);			
			hash.Add("Status", Status);			
			hash.Add("DepId", DepId);			
			hash.Add("ProfId", ProfId);			
            return SqlMapper.QueryForObject<int>("GdsInventory.CheckGdsInventoryExists", hash);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成检索方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public IList<GdsInventory> GetGdsInventoryInfo(long Id, long AuditId, long ListerId, long CheckId, IList<short> Status, IList<int> DepId, IList<int> ProfId)
        {
            // Same keys and value shapes as the existence check, but a list of mapped rows is
            // returned.
            IDictionary hash = new System.Collections.Hashtable();
            hash.Add("Id", Id);			
			hash.Add("AuditId", AuditId);			
			hash.Add("ListerId", ListerId);			
			hash.Add("CheckId", CheckId);			
			hash.Add("Status", Status);			
			hash.Add("DepId", DepId);			
			hash.Add("ProfId", ProfId);			
            return SqlMapper.QueryForList<GdsInventory>("GdsInventory.GetGdsInventoryInfo", hash);
        }

        #endregion

        // ------------------------------------------------------------------------
        /// <summary>
        /// 获取一条完整的盘点信息
        /// </summary>
        // ------------------------------------------------------------------------        
        public GdsInventory GetSingleGdsInventoryInfo(IList<int> DepId,IList<int> ProfId,IList<short> Status)
        {
            // A single object is returned, so the three filter lists are expected to narrow the
            // statement down to one record.
            IDictionary hash = new System.Collections.Hashtable();
            hash.Add("DepId", DepId);
            hash.Add("ProfId", ProfId);    
            hash.Add("Status", Status);
            return SqlMapper.QueryForObject<GdsInventory>("GdsInventory.GetSingleGdsInventoryInfo", hash);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成新药品盘点(单项目盘点)
        /// </summary>
        // ------------------------------------------------------------------------        
        public IList<GetSimpleGdsInventoryInfoByDep> GetSimpleGdsInventoryInfoByDep(string BeginTime, string EndTime, IList<int> DepId,IList<short> Status,string TimeLimit = "Cache")
        {
            // BeginTime and EndTime are passed as strings, not dates, so their format must match
            // what the statement compares them with. TimeLimit is forwarded unchanged.
            IDictionary hash = new System.Collections.Hashtable();
            hash.Add("BeginTime", BeginTime);
            hash.Add("EndTime", EndTime);
            hash.Add("DepId", DepId);
            hash.Add("Status", Status);
            hash.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<GetSimpleGdsInventoryInfoByDep>("GdsInventory.GetSimpleGdsInventoryInfoByDep", hash);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成新药品盘点(多项目汇总)
        /// </summary>
        // ------------------------------------------------------------------------        
        public IList<GetSimpleGdsInventoryInfoByProf> GetSimpleGdsInventoryInfoByProf(string BeginTime, string EndTime, IList<int> ProfId, IList<short> Status, string TimeLimit = "Cache")
        {
            // Same shape as the ByDep query, with a ProfId list in place of DepId and a different
            // result type.
            IDictionary hash = new System.Collections.Hashtable();
            hash.Add("BeginTime", BeginTime);
            hash.Add("EndTime", EndTime);
            hash.Add("ProfId", ProfId);
            hash.Add("Status", Status);
            hash.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<GetSimpleGdsInventoryInfoByProf>("GdsInventory.GetSimpleGdsInventoryInfoByProf", hash);
        }


        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成insert方法 new
        /// </summary>
        // ------------------------------------------------------------------------        
        public int InsertGdsInventory(GdsInventory insertGdsInventory, IList<GdsInventoryLogProf> insertGdsInventoryLogProf, IList<GdsInventoryLog> insertGdsInventoryLog)
        {
            // One mapper reference is reused so every statement below runs on the object the
            // transaction is begun on.
            var sqlmap = SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession sqlSession;
            // Status returned: 1 committed, -1 exception, -2 header count not 1, -3 prof link
            // count mismatch, -4 detail count mismatch.
            short rtn = 1;
            int result = 0;
            // BeginTransaction gets true only when the mapper has no LocalSession, otherwise
            // false. Either way it is called before the try block, so a failure in starting the
            // transaction reaches the caller rather than becoming -1.
            if (sqlmap.LocalSession == null)
                sqlSession = sqlmap.BeginTransaction(true);
            else
                sqlSession = sqlmap.BeginTransaction(false);
            try
            {
                if (rtn.Equals((short)1))
                {
                    #region 增加盘点信息

                    result = 0;
                    // The header is written first. The count below uses insertGdsInventory.Id as
                    // read after the insert, so it confirms the new row only if that Id identifies
                    // it. A null header fails at the insert or at the Id read and ends as -1.
                    sqlmap.Insert("GdsInventory.InsertGdsInventory", insertGdsInventory);
                    var _gdsInventoryIds = new List<long>();
                    _gdsInventoryIds.Add(insertGdsInventory.Id);
                    result = sqlmap.QueryForObject<int>("GdsInventory.SearchGdsInventoryCount", _gdsInventoryIds);
                    // Exactly one matching row is required. A count of 0 rolls back, returns -2
                    // and skips both lists.
                    if (!result.Equals(1))
                    {
                        sqlSession.RollBackTransaction(false);
                        rtn = -2;
                    }

                    #endregion
                }

                if (rtn.Equals((short)1))
                {
                    // A null list skips this stage and counts as success. An empty list still runs
                    // the count with no ids and passes only if that count returns 0.
                    if (insertGdsInventoryLogProf != null)
                    {
                        #region 增加项目盘点对应关系信息

                        result = 0;
                        foreach (GdsInventoryLogProf _GdsInventoryLogProf in insertGdsInventoryLogProf)
                        {
                            sqlmap.Insert("GdsInventoryLogProf.InsertGdsInventoryLogProf", _GdsInventoryLogProf);
                        }
                        // Ids are read back after the inserts. Example: 4 link objects are
                        // inserted and the count returns 4, so the stage passes; a count of 3
                        // rolls back the header as well and gives -3.
                        var _gdsInventoryLogProfIds = insertGdsInventoryLogProf.Select(key => key.Id).ToList();
                        result = sqlmap.QueryForObject<int>("GdsInventoryLogProf.SearchGdsInventoryLogProfCount", _gdsInventoryLogProfIds);
                        if (!result.Equals(insertGdsInventoryLogProf.Count))
                        {
                            sqlSession.RollBackTransaction(false);
                            rtn = -3;
                        }

                        #endregion 
                    }

                }
                if (rtn.Equals((short)1))
                {
                    // Same null-skipping rule as the link stage. The detail rows are written only
                    // after the header and the links have both passed.
                    if (insertGdsInventoryLog != null)
                    {
                        #region 增加项目盘点明细信息

                        result = 0;
                        foreach (GdsInventoryLog _GdsInventoryLog in insertGdsInventoryLog)
                        {
                            sqlmap.Insert("GdsInventoryLog.InsertGdsInventoryLog", _GdsInventoryLog);
                        }
                        var _gdsInventoryLogIds = insertGdsInventoryLog.Select(key => key.Id).ToList();
                        result = sqlmap.QueryForObject<int>("GdsInventoryLog.SearchGdsInventoryLogCount", _gdsInventoryLogIds);
                        // A mismatch here rolls back the header, the links and the details
                        // together and gives -4.
                        if (!result.Equals(insertGdsInventoryLog.Count))
                        {
                            sqlSession.RollBackTransaction(false);
                            rtn = -4;
                        }

                        #endregion 
                    }

                }
                if (rtn.Equals((short)1))
                {
                    // Commits only when all three stages left rtn at 1.
                    sqlSession.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any exception from an insert, an Id read or a count rolls back everything
                // written so far. The exception is dropped and reported only as -1.
                sqlSession.RollBackTransaction(false);
                rtn = -1;
            }
            finally
            {
                // Complete ends the session on every path, including after an earlier rollback
                // inside the try.
                sqlSession.Complete();
            }
            // The short status widens to the int return type.
            return rtn;
        }
    }
}
