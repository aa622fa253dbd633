/*
 * Reads and updates inventory detail rows through the "GdsInventoryLog" map. One method also
 * updates a GdsProduct row and inserts a GdsLog row through their own maps. Most methods pass a
 * single value, an entity, an id list or a Hashtable of named filters to one statement and return
 * the mapped result. Several of them take a TimeLimit string, defaulting to "Cache", that is only
 * forwarded. The three-argument UpdateGdsInventoryLog writes the product, the detail row and the
 * log row in that order inside one transaction. It requires each step to affect exactly one row
 * and returns a status code instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using Newtonsoft.Json;

namespace Data.DAO
{
    // ------------------------------------------------------------------------
    ///<summary>
    /// 代码生成器
    /// 描述：ORACLE数据 GdsInventoryLog数据访问层
    /// 创建时间：2017/2/17
    /// </summary>
    // ------------------------------------------------------------------------
    public class GdsInventoryLogDAO : BaseIBatisDao
    {

        // ------------------------------------------------------------------------
        /// <summary>
        /// 构造函数
        /// </summary>
        // ------------------------------------------------------------------------
        public GdsInventoryLogDAO()
            : base("SqlMap.config")
        {

        }


        #region 生成代码 

        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成主键查询
        /// </summary>
        // ------------------------------------------------------------------------        
        public GdsInventoryLog SearchSingleGdsInventoryLog(long Id,string TimeLimit = "Cache") 
        {
            // TimeLimit is forwarded with Id under its own key and is not read here.
            IDictionary hash = new System.Collections.Hashtable();
            hash.Add("Id", Id);
            hash.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForObject<GdsInventoryLog>("GdsInventoryLog.SearchSingleGdsInventoryLog", hash);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成综合查询方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public IList<PageKey> SearchGdsInventoryLogByWhere(GdsInventoryLog _GdsInventoryLog)
        {
            // The entity is the parameter object, and results map to PageKey.
            return SqlMapper.QueryForList<PageKey>("GdsInventoryLog.SearchGdsInventoryLogByWhere", _GdsInventoryLog);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成主键查询详情方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public IList<GdsInventoryLog> SearchGdsInventoryLogByContent(IList<long> Ids)
        {
                        // The id list is the parameter object, passed through as given.
                        return SqlMapper.QueryForList<GdsInventoryLog>("GdsInventoryLog.SearchGdsInventoryLogByContent", Ids);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成update方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public int UpdateGdsInventoryLog(GdsInventoryLog _GdsInventoryLog)
        {
                        // Returns affected rows. The transactional overload below runs this same
                        // statement and requires exactly 1.
                        return SqlMapper.Update("GdsInventoryLog.UpdateGdsInventoryLog", _GdsInventoryLog);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成insert方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public void InsertGdsInventoryLog(GdsInventoryLog _GdsInventoryLog)
        {
                        // The mapper's return value is discarded, so no check confirms the row.
                        SqlMapper.Insert("GdsInventoryLog.InsertGdsInventoryLog", _GdsInventoryLog);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成统计方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public int SearchGdsInventoryLogCount(IList<long> Ids)
        {
            // Counts the rows matching the given ids.
            return SqlMapper.QueryForObject<int>("GdsInventoryLog.SearchGdsInventoryLogCount", Ids);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成主键查询简要信息方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public IList<GdsInventoryLog> SearchGdsInventoryLogById(IList<long> Ids)
        {
                        // The id list goes to the statement unchanged.
                        return SqlMapper.QueryForList<GdsInventoryLog>("GdsInventoryLog.SearchGdsInventoryLogById", Ids);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成检查是否存在方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public int CheckGdsInventoryLogExists(long Id, IList<int> GdsBasisId, long ProductId, IList<int> LastNumber, IList<int> PutNumber, IList<int> OutNumber, IList<int> WasteNumber, IList<int> AdjustNumber, IList<int> CurrentNumber, IList<int> DepId, long InventoryId)
        {
            // Id, ProductId and InventoryId are single longs, while the number filters, GdsBasisId
            // and DepId are lists. All of them go under keys that must match the statement's
            // parameter names.
            IDictionary hash = new System.Collections.Hashtable();
            hash.Add("Id", Id);			
			hash.Add("GdsBasisId", GdsBasisId);			
			hash.Add("ProductId", ProductId);			
			hash.Add("LastNumber", LastNumber);			
			hash.Add("PutNumber", PutNumber);			
			hash.Add("OutNumber", OutNumber);			
			hash.Add("WasteNumber", WasteNumber);			
			hash.Add("AdjustNumber", AdjustNumber);			
			hash.Add("CurrentNumber", CurrentNumber);			
			hash.Add("DepId", DepId);			
			hash.Add("InventoryId", InventoryId);			
            return SqlMapper.QueryForObject<int>("GdsInventoryLog.CheckGdsInventoryLogExists", hash);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成检索方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public IList<GdsInventoryLog> GetGdsInventoryLogInfo(long Id, IList<int> GdsBasisId, long ProductId, IList<int> LastNumber, IList<int> PutNumber, IList<int> OutNumber, IList<int> WasteNumber, IList<int> AdjustNumber, IList<int> CurrentNumber, IList<int> DepId, long InventoryId)
        {
            // Same keys and value shapes as the existence check, but a list of rows is returned.
            IDictionary hash = new System.Collections.Hashtable();
            hash.Add("Id", Id);			
			hash.Add("GdsBasisId", GdsBasisId);			
			hash.Add("ProductId", ProductId);			
			hash.Add("LastNumber", LastNumber);			
			hash.Add("PutNumber", PutNumber);			
			hash.Add("OutNumber", OutNumber);			
			hash.Add("WasteNumber", WasteNumber);			
			hash.Add("AdjustNumber", AdjustNumber);			
			hash.Add("CurrentNumber", CurrentNumber);			
			hash.Add("DepId", DepId);			
			hash.Add("InventoryId", InventoryId);			
            return SqlMapper.QueryForList<GdsInventoryLog>("GdsInventoryLog.GetGdsInventoryLogInfo", hash);
        }

        #endregion

        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成检索方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public IList<long> GetProductIdByInventoryId(long InventoryId, short FlagEnd, int Number)
        {
            // FlagEnd and Number are forwarded with InventoryId. How they limit the returned
            // product ids is defined by the statement, not here.
            IDictionary hash = new System.Collections.Hashtable();
            hash.Add("InventoryId", InventoryId);
            hash.Add("FlagEnd", FlagEnd);
            hash.Add("Number", Number);
            return SqlMapper.QueryForList<long>("GdsInventoryLog.GetProductIdByInventoryId", hash);
        }


        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成主键查询简要信息方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public IList<GetGdsInventoryLogSimpleInfo> GetGdsInventoryLogSimpleInfo(IList<long> InventoryId, string TimeLimit = "Cache")
        {
            // InventoryId is a list here, so one call can cover several counts. TimeLimit is
            // forwarded unchanged.
            IDictionary hash = new System.Collections.Hashtable();
            hash.Add("InventoryId", InventoryId);
            hash.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<GetGdsInventoryLogSimpleInfo>("GdsInventoryLog.GetGdsInventoryLogSimpleInfo", hash);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// 生成update方法
        /// </summary>
        // ------------------------------------------------------------------------        
        public int UpdateGdsInventoryLog(GdsProduct updateGdsProduct, GdsInventoryLog updateGdsInventoryLog, GdsLog insertGdsLog)
        {
            // One mapper reference is reused so all three writes run on the object the transaction
            // is begun on.
            var sqlmap = SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession sqlSession;
            // Status returned: 1 committed, -1 exception, -2 product update not exactly 1 row, -3
            // detail update not exactly 1 row, -4 GdsLog count not 1.
            short rtn = 1;
            int result = 0;
            // BeginTransaction gets true only when there is no LocalSession. It is called outside
            // the try block, so a failure in starting it reaches the caller.
            if (sqlmap.LocalSession == null)
                sqlSession = sqlmap.BeginTransaction(true);
            else
                sqlSession = sqlmap.BeginTransaction(false);
            try
            {
                #region 事务处理

                if (rtn.Equals((short)1))
                {
                    result = 0;
                    // Exactly one affected row is required. A result of 0 fails, and so does 2 or
                    // more, so an update matching too many rows also rolls back.
                    result += sqlmap.Update("GdsProduct.UpdateGdsProduct", updateGdsProduct);
                    if (!result.Equals(1))
                    {
                        sqlSession.RollBackTransaction(false);
                        rtn = -2;
                    }
                }

                if (rtn.Equals((short)1))
                {
                    result = 0;
                    // Example: the product update affects 1 row but this update affects 0, so the
                    // product change is rolled back and -3 is returned before the log insert.
                    result += sqlmap.Update("GdsInventoryLog.UpdateGdsInventoryLog", updateGdsInventoryLog);
                    if (!result.Equals(1))
                    {
                        sqlSession.RollBackTransaction(false);
                        rtn = -3;
                    }
                }

                if (rtn.Equals((short)1))
                {
                    result = 0;
                    // The log row is written last, only after both updates succeeded. Its Id is
                    // read back after the insert for the count check.
                    sqlmap.Insert("GdsLog.InsertGdsLog", insertGdsLog);
                    var _gdsLogIds = new List<long>();
                    _gdsLogIds.Add(insertGdsLog.Id);
                    result = sqlmap.QueryForObject<int>("GdsLog.SearchGdsLogCount", _gdsLogIds);
                    // A count other than 1 rolls back both updates and the insert, giving -4.
                    if (!result.Equals(1))
                    {
                        sqlSession.RollBackTransaction(false);
                        rtn = -4;
                    }
                }
                if (rtn.Equals((short)1))
                {
                    // Commits only when all three steps left rtn at 1.
                    sqlSession.CommitTransaction(false);
                }

                #endregion
            }
            catch (Exception)
            {
                // Any exception from the three writes or the count is dropped. Whatever already
                // ran is rolled back, and -1 is returned.
                rtn = -1;
                sqlSession.RollBackTransaction(false);
            }
            finally
            {
                // Complete ends the session on every path, including after an earlier rollback.
                sqlSession.Complete();
            }

            // The short status widens to the int return type.
            return rtn;
        }
    }
}
