/*
 * Data access for medical-insurance inventory log rows through iBATIS.NET. Each method hands its
 * arguments to a named statement in the SQL maps loaded from SqlMap.config and returns the mapped
 * result, so the SQL itself lives in those maps. The condition queries pack their arguments into a
 * Hashtable whose keys must match the parameter names the statement uses. The one multi-table
 * method works in a single transaction: it updates a product, updates a log row and inserts a log
 * entry, checks the row count after each step, and returns a short status code that names the
 * first step that failed.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using System.Collections;
using Data.Common;
using Data.Model;
using Newtonsoft.Json.Linq;

namespace Data.DAO
{
    /// <summary>
    /// 医保出入库流水数据库交互类。
    /// </summary>
    public class GdsInventoryLogProfDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the configuration name SqlMap.config to the base class; every statement id used
        /// below must be defined in the maps that configuration loads.
        /// </summary>
        public GdsInventoryLogProfDAO()
            : base("SqlMap.config")
        {

        }

        #region Select

        /// <summary>
        /// 医保出入库流水【详细信息】
        /// </summary>
        /// <param name="Id">医保出入库流水编号</param>
        /// <returns>医保出入库流水的详细信息</returns>
        public GdsInventoryLogProf SearchSingleGdsInventoryLogProf(Int64 Id)
        {
            GdsInventoryLogProf g = new GdsInventoryLogProf();
            // QueryForObject returns the one mapped row for this key, or null when no row matches,
            // so callers must handle a null result.
            g = SqlMapper.QueryForObject<GdsInventoryLogProf>("GdsInventoryLogProf.SearchSingleGdsInventoryLogProf", Id);
            return g;
        }

        
        /// <summary>
        /// 医保出入库流水【详细信息】
        /// </summary>
        /// <param name="_GdsInventoryLogProf">医保出入库流水主数据,详细信息除外</param>
        /// <returns>医保出入库流水的主数据的带BLOB的详细信息</returns>
        public IList<PageKey> SearchGdsInventoryLogProfByWhere(GdsInventoryLogProf _GdsInventoryLogProf)
        {
            
            IList<PageKey> v = new List<PageKey>();
            // Only PageKey rows come back, not full records; the whole entity is the parameter
            // object, so the statement reads whichever of its properties it filters on.
            v = SqlMapper.QueryForList<PageKey>("GdsInventoryLogProf.SearchGdsInventoryLogProfByWhere", _GdsInventoryLogProf);
            return v;
        }

        /// <summary>
        /// 医保出入库流水【详细信息】
        /// </summary>
        /// <param name="Ids">编号编号</param>
        /// <returns>医保出入库流水的主数据，详细信息除外</returns>
        public IList<GdsInventoryLogProf> SearchGdsInventoryLogProfByContent(IList<Int64> Ids)
        {
            IList<GdsInventoryLogProf> v = new List<GdsInventoryLogProf>();
            // The id list itself is the parameter object, so the statement receives the whole list
            // rather than one id at a time.
            v = SqlMapper.QueryForList<GdsInventoryLogProf>("GdsInventoryLogProf.SearchGdsInventoryLogProfByContent", Ids);
            return v;
        }

        /// <summary>
        /// 医保出入库流水【更新】
        /// </summary>
        /// <param name="_GdsInventoryLogProf">医保出入库流水主数据</param>
        /// <returns>操作条数</returns>
        public int UpdateGdsInventoryLogProf(GdsInventoryLogProf _GdsInventoryLogProf)
        {
            // Returns the affected row count straight from the mapper; 0 means no row matched, and
            // nothing here treats that as an error.
            return SqlMapper.Update("GdsInventoryLogProf.UpdateGdsInventoryLogProf", _GdsInventoryLogProf);
        }

        /// <summary>
        /// 医保出入库流水【新增】
        /// </summary>
        /// <param name="_GdsInventoryLogProf">医保出入库流水主数据</param>
        public void InsertGdsInventoryLogProf(GdsInventoryLogProf _GdsInventoryLogProf)
        {
            // The return value of Insert is dropped, so a caller that needs confirmation must
            // count the row afterwards, as the transactional update below does for the log entry.
            SqlMapper.Insert("GdsInventoryLogProf.InsertGdsInventoryLogProf", _GdsInventoryLogProf);
        }


        /// <summary>
        /// 医保出入库流水【根据编号集查询确定结果数量】
        /// </summary>
        /// <param name="Ids">编号编号</param>
        /// <returns>结果数量</returns>
        public int SearchGdsInventoryLogProfCount(IList<Int64> Ids)
        {
            int v = new int();
            // Scalar count for the id list, e.g. 3 ids of which 2 match gives 2; comparing it with
            // Ids.Count tells whether every id was found.
            v = SqlMapper.QueryForObject<int>("GdsInventoryLogProf.SearchGdsInventoryLogProfCount", Ids);
            return v;
        }

        /// <summary>
        /// 医保出入库流水【根据编号集查询详情】
        /// </summary>
        /// <param name="Ids">编号编号</param>
        /// <returns>医保出入库流水的数据集</returns>
        public IList<GdsInventoryLogProf> SearchGdsInventoryLogProfById(IList<Int64> Ids)
        {
            IList<GdsInventoryLogProf> v = new List<GdsInventoryLogProf>();
            // Takes the same id-list parameter as the count query above but returns full rows, and
            // an empty list when nothing matches.
            v = SqlMapper.QueryForList<GdsInventoryLogProf>("GdsInventoryLogProf.SearchGdsInventoryLogProfById", Ids);
            return v;
        }

        
        /// <summary>
        /// 医保出入库流水【根据条件查询】
        /// </summary>
        /// <param name="Id">主键ID</param>
        /// <param name="GdsBasisId">物品编号</param>
        /// <param name="ProductId">ProductId</param>
        /// <param name="LastNumber">上期存量</param>
        /// <param name="GetNumber">入库总量</param>
        /// <param name="UseNumber">发药总量</param>
        /// <param name="WasteNumber">损耗总量</param>
        /// <param name="AdjustNumber">调整总量</param>
        /// <param name="CurrentNumber">当前结存</param>
        /// <param name="DepId">物价科室</param>
        /// <param name="ProfId">医保科室</param>
        /// <param name="InventoryId">库存帐编号</param>
        public int CheckGdsInventoryLogProfExists( Int64 Id,IList<Int32> GdsBasisId,Int64 ProductId,IList<Int32> LastNumber,IList<Int32> GetNumber,IList<Int32> UseNumber,IList<Int32> WasteNumber,IList<Int32> AdjustNumber,IList<Int32> CurrentNumber,IList<Int32> DepId,IList<Int32> ProfId,Int64 InventoryId)
        {
            // Add throws on a repeated key, so each name appears only once; list arguments go in
            // as list objects, and a null value is allowed in a Hashtable.
            IDictionary ht = new Hashtable();

	        ht.Add("Id", Id);
	        ht.Add("GdsBasisId", GdsBasisId);
	        ht.Add("ProductId", ProductId);
	        ht.Add("LastNumber", LastNumber);
	        ht.Add("GetNumber", GetNumber);
	        ht.Add("UseNumber", UseNumber);
	        ht.Add("WasteNumber", WasteNumber);
	        ht.Add("AdjustNumber", AdjustNumber);
	        ht.Add("CurrentNumber", CurrentNumber);
	        ht.Add("DepId", DepId);
	        ht.Add("ProfId", ProfId);
	        ht.Add("InventoryId", InventoryId);

            // Returns the scalar the statement selects without change; the method applies no
            // threshold of its own.
            int v = SqlMapper.QueryForObject<int>("GdsInventoryLogProf.CheckGdsInventoryLogProfExists", ht);
	        return v;
        }
		
        
        /// <summary>
        /// 医保出入库流水【根据条件查询详情】
        /// </summary>
        /// <param name="Id">主键ID</param>
        /// <param name="GdsBasisId">物品编号</param>
        /// <param name="ProductId">ProductId</param>
        /// <param name="LastNumber">上期存量</param>
        /// <param name="GetNumber">入库总量</param>
        /// <param name="UseNumber">发药总量</param>
        /// <param name="WasteNumber">损耗总量</param>
        /// <param name="AdjustNumber">调整总量</param>
        /// <param name="CurrentNumber">当前结存</param>
        /// <param name="DepId">物价科室</param>
        /// <param name="ProfId">医保科室</param>
        /// <param name="InventoryId">库存帐编号</param>
        public IList<GdsInventoryLogProf> GetGdsInventoryLogProfInfo(Int64 Id,IList<Int32> GdsBasisId,Int64 ProductId,IList<Int32> LastNumber,IList<Int32> GetNumber,IList<Int32> UseNumber,IList<Int32> WasteNumber,IList<Int32> AdjustNumber,IList<Int32> CurrentNumber,IList<Int32> DepId,IList<Int32> ProfId,Int64 InventoryId)
        {
            // Same key set as CheckGdsInventoryLogProfExists, so both statements see identical
            // parameters; keep the two in step when adding a filter.
            IDictionary ht = new Hashtable();

	        ht.Add("Id", Id);
	        ht.Add("GdsBasisId", GdsBasisId);
	        ht.Add("ProductId", ProductId);
	        ht.Add("LastNumber", LastNumber);
	        ht.Add("GetNumber", GetNumber);
	        ht.Add("UseNumber", UseNumber);
	        ht.Add("WasteNumber", WasteNumber);
	        ht.Add("AdjustNumber", AdjustNumber);
	        ht.Add("CurrentNumber", CurrentNumber);
	        ht.Add("DepId", DepId);
	        ht.Add("ProfId", ProfId);
	        ht.Add("InventoryId", InventoryId);
            IList<GdsInventoryLogProf> objResult = SqlMapper.QueryForList<GdsInventoryLogProf>("GdsInventoryLogProf.GetGdsInventoryLogProfInfo", ht);
	        return objResult;
        }

        /// <summary>
        /// 服务器端使用，获取可用产品编号
        /// </summary>
        /// <param name="InventoryId">库存帐表主键索引</param>
        /// <param name="FlagEnd">EndFlag枚举项编号</param>
        /// <param name="Number">返回总量</param>
        public IList<Int64> GetProductIdByInventoryId(Int64 InventoryId, Int16 FlagEnd, Int32 Number)
        {
            // Number is passed like any other parameter; any limit it puts on the result is
            // applied in the statement, not here.
            IDictionary ht = new Hashtable();

            ht.Add("InventoryId", InventoryId);
            ht.Add("FlagEnd", FlagEnd);
            ht.Add("Number", Number);
            IList<Int64> objResult = SqlMapper.QueryForList<Int64>("GdsInventoryLogProf.GetProductIdByInventoryId", ht);
            return objResult;
        }

        /// <summary>
        /// 获取库存明细简表信息
        /// </summary>
        /// <param name="InventoryId">库存帐表主键编号</param>
        /// <param name="TimeLimit">查询时间限制</param>
        public IList<GetGdsInventoryLogProfSimpleInfo> GetGdsInventoryLogProfSimpleInfo(IList<Int64> InventoryId, string TimeLimit = "Cache")
        {
            // InventoryId is a list here, unlike the single id in GetProductIdByInventoryId;
            // TimeLimit is "Cache" when the caller leaves it out.
            IDictionary ht = new Hashtable();

            ht.Add("InventoryId", InventoryId);
            ht.Add("TimeLimit", TimeLimit);
            IList<GetGdsInventoryLogProfSimpleInfo> objResult = SqlMapper.QueryForList<GetGdsInventoryLogProfSimpleInfo>("GdsInventoryLogProf.GetGdsInventoryLogProfSimpleInfo", ht);
            return objResult;
        }
        #endregion

        #region Update

        /// <summary>
        /// 医保出入库流水【更新】
        /// </summary>
        /// <param name="updateGdsProductProf">医保产品数据</param>
        /// <param name="updateGdsInventoryLogProf">医保出入库流水主数据</param>
        /// <param name="insertGdsLog">日志数据</param>
        /// <returns>结果标识</returns>
        public int UpdateGdsInventoryLogProf(GdsProductProf updateGdsProductProf, GdsInventoryLogProf updateGdsInventoryLogProf, GdsLog insertGdsLog)
        {
            // flag is also the return value: it starts at 1 and each step runs only while it still
            // equals ResultFlag.Success, so the caller gets the code of the first step that
            // failed.
            short flag = 1;
            Int32 retval = 0;
            // Opens a connection only when this thread has no local session; otherwise the
            // transaction begins on the connection the existing session holds.
            ISqlMapSession session = (SqlMapper.LocalSession == null) ? SqlMapper.BeginTransaction(true) : SqlMapper.BeginTransaction(false);
            try
            {
                if (flag.Equals((short)ResultFlag.Success))
                {
                    retval = 0;
                    // Exactly ProcessLayer.Pass rows must change; any other count, such as 0 when
                    // no product row matches, rolls back and reports DAO2.
                    retval += SqlMapper.Update("GdsProductProf.UpdateGdsProductProf", updateGdsProductProf);
                    if (!retval.Equals((Int32)ProcessLayer.Pass))
                    {
                        // Passing false keeps the connection open after the rollback; the session
                        // is finished by Complete in the finally block.
                        session.RollBackTransaction(false);
                        flag = (short)ProcessLayer.DAO2;
                    }
                }

                if (flag.Equals((short)ResultFlag.Success))
                {
                    retval = 0;
                    // Runs only after the product update passed; a count that differs from
                    // ProcessLayer.Pass rolls back and reports DAO3.
                    retval += SqlMapper.Update("GdsInventoryLogProf.UpdateGdsInventoryLogProf", updateGdsInventoryLogProf);
                    if (!retval.Equals((Int32)ProcessLayer.Pass))
                    {
                        session.RollBackTransaction(false);
                        flag = (short)ProcessLayer.DAO3;
                    }
                }

                if (flag.Equals((short)ResultFlag.Success))
                {
                    retval = 0;
                    //记录日志
                    SqlMapper.Insert("GdsLog.InsertGdsLog", insertGdsLog);
                    IList<Int64> Ids = new List<Int64>();
                    Ids.Add(insertGdsLog.Id);
                    retval = SqlMapper.QueryForObject<Int32>("GdsLog.SearchGdsLogCount", Ids);
                    // A count other than ProcessLayer.Pass means the log row was not found; the
                    // method rolls back and reports DAO4.
                    if (!retval.Equals((Int32)ProcessLayer.Pass))
                    {
                        session.RollBackTransaction(false);
                        flag = (short)ProcessLayer.DAO4;
                    }
                }

                // Commits only when all three steps passed; after any earlier rollback flag holds
                // a failure code and the commit is skipped.
                if (flag.Equals((short)ResultFlag.Success))
                    session.CommitTransaction(false);

            }
            catch (Exception)
            {
                // An exception in any step rolls back and replaces whatever flag held with the
                // generic DAO code.
                session.RollBackTransaction(false);
                flag = (short)ProcessLayer.DAO;
            }
            finally
            {
                // Runs on success, on a step failure and after an exception alike, so the session
                // is completed before the flag is returned.
                session.Complete();
            }
            return flag;
        }
        #endregion
    }
}
