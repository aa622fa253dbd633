/*
 * Wraps the mapped statements in the GdsOut namespace of an iBATIS.NET mapper, built on a base DAO
 * given "SqlMap.config". Each lookup, count, insert or update packs its arguments into a
 * Hashtable, a list of ids or the entity itself and makes one mapper call. UpdateGdsAutoOut,
 * UpdateGdsOut and UpdateGdsCancelOut instead chain writes to GdsOut, GdsProduct, GdsProductProf
 * and GdsLog statements inside one session. They check each write by its row count and return a
 * status code: 1 committed, -1 exception, or -2 to -5 for the step that failed and was rolled
 * back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;

namespace Data.DAO
{
    public class GdsOutDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes only the config file name to the base class; this class holds no state of its
        /// own.
        /// </summary>
        public GdsOutDAO() : base("SqlMap.config") 
        {


        }
        /// <summary>
        /// 获取 GdsOut 单条明细记录
        /// </summary>
        /// <returns> GdsOut </returns>
        public GdsOut SearchSingleGdsOut(long Id,string TimeLimit="Cache")
        {
            // Both values are sent by key name; TimeLimit defaults to "Cache" and its meaning is
            // left to the mapped statement.
            IDictionary parameters = new Hashtable();
parameters.Add("Id", Id);
parameters.Add("TimeLimit", TimeLimit);
        // If the mapper yields null for a missing record, the cast passes null through to the
        // caller.
        GdsOut _GdsOut = (GdsOut)SqlMapper.QueryForObject("GdsOut.SearchSingleGdsOut", parameters);
            return _GdsOut;

        }
        
             /// <summary>
        /// 获取 GdsOut 单条明细记录
        /// </summary>
        /// <returns> GdsOut </returns>
        public GdsOut SearchLastSingleGdsOut()
        {
            
        // The parameter object is null, so the statement runs with no inputs.
        GdsOut _GdsOut = (GdsOut)SqlMapper.QueryForObject("GdsOut.SearchLastSingleGdsOut",  null);
            return _GdsOut;

        }

		/// <summary>
        /// 获取 GdsOut 信息列表
        /// </summary>
        /// <returns> PageKey 列表 </returns>
        public IList<PageKey> SearchGdsOutByWhere(GdsOut _GdsOut)
        {
            
            // The GdsOut entity itself is the filter object, and the rows come back as PageKey
            // rather than GdsOut.
            IList<PageKey> ls = SqlMapper.QueryForList<PageKey>("GdsOut.SearchGdsOutByWhere",  _GdsOut);
            return ls;
        }
        
              public IList<GdsOut> SearchGdsOutByContent(IList<long> Ids)
        {
            
            // The id list is the whole parameter object, with no wrapping Hashtable.
            IList<GdsOut> ls = SqlMapper.QueryForList<GdsOut>("GdsOut.SearchGdsOutByContent",  Ids);
            return ls;
        }

        public int UpdateGdsOut(GdsOut _GdsOut)
        {
            // Returns the affected-row count, which the transactional methods below compare
            // against 1.
            return SqlMapper.Update("GdsOut.UpdateGdsOut", _GdsOut);
        }

        public void InsertGdsOut(GdsOut _GdsOut)
        {
            SqlMapper.Insert("GdsOut.InsertGdsOut", _GdsOut);
            
        }
        /// <summary>
        /// The statement's result must be a boxed int; a null or a boxed long makes the unboxing
        /// cast throw.
        /// </summary>
        public int SearchGdsOutCount(IList<long> Ids)
        {
           return (int)SqlMapper.QueryForObject("GdsOut.SearchGdsOutCount", Ids);
           
        }
        
        public IList<GdsOut> SearchGdsOutById(IList<long> Ids)
        {
            IList<GdsOut> ls = SqlMapper.QueryForList<GdsOut>("GdsOut.SearchGdsOutById",  Ids);
            return ls;
        }

        /// <summary>
        /// 获取 GdsOut 条数
        /// </summary>
        /// <returns> Int32 </returns>
        public int CheckGdsOutExists(long Id, IList<int> GdsBasisId, long ProductId, IList<int> Number, IList<int> BeforeNumber, IList<int> AfterNumber, long OutId, IList<short> Status, long CreateId, IList<int> DepId, IList<int> ProfId, long PutId)
        {
            // Scalar ids and list filters go in side by side under their own keys; Hashtable.Add
            // throws on a repeated key, so each name appears once.
            IDictionary parameters = new Hashtable();

            parameters.Add("Id", Id);
parameters.Add("GdsBasisId", GdsBasisId);
parameters.Add("ProductId", ProductId);
parameters.Add("Number", Number);
parameters.Add("BeforeNumber", BeforeNumber);
parameters.Add("AfterNumber", AfterNumber);
parameters.Add("OutId", OutId);
parameters.Add("Status", Status);
parameters.Add("CreateId", CreateId);
parameters.Add("DepId", DepId);
parameters.Add("ProfId", ProfId);
parameters.Add("PutId", PutId);
            // Returns the matching row count rather than a bool, so callers compare against 0
            // themselves.
            int total = (int)SqlMapper.QueryForObject("GdsOut.CheckGdsOutExists", parameters);
            
            return total;
        }

        /// <summary>
        /// 获取 GetOutInfoByGdsBasisStatus 单条明细记录
        /// </summary>
        /// <returns> GetOutInfoByGdsBasisStatus </returns>
        public IList<GetOutInfoByGdsBasisStatus> GetOutInfoByGdsBasisStatus(string BeginTime, string EndTime, int DepId, IList<int> GdsBasisId, short Status, string BatchNumber, string Barcode, string FactoryBarcode, int ProfId = -1, long OutNameId = -1, string TimeLimit = "Cache", short FlagDelete = (short)0, short Type = -(short)1, int HspId = -1, int OutDepId = -1, string TimeKey = "CreateTime", long CreateId = -1)
        {
            // All 17 arguments are added, defaults included; sentinels such as -1, "Cache" and
            // "CreateTime" are passed as plain values for the statement to interpret.
            IDictionary parameters = new Hashtable();
			
            parameters.Add("BeginTime", BeginTime);
parameters.Add("EndTime", EndTime);
parameters.Add("DepId", DepId);
parameters.Add("GdsBasisId", GdsBasisId);
parameters.Add("Status", Status);
parameters.Add("BatchNumber", BatchNumber);
parameters.Add("Barcode", Barcode);
parameters.Add("ProfId", ProfId);
parameters.Add("OutNameId", OutNameId);
parameters.Add("FactoryBarcode", FactoryBarcode);
parameters.Add("TimeLimit", TimeLimit);
parameters.Add("FlagDelete", FlagDelete);
parameters.Add("Type", Type);
parameters.Add("HspId", HspId);
parameters.Add("OutDepId", OutDepId);
parameters.Add("TimeKey", TimeKey);
parameters.Add("CreateId", CreateId);
            IList<GetOutInfoByGdsBasisStatus> _GetOutInfoByGdsBasisStatus = SqlMapper.QueryForList<GetOutInfoByGdsBasisStatus>("GdsOut.GetOutInfoByGdsBasisStatus", parameters);
            return _GetOutInfoByGdsBasisStatus;

        }

        /// <summary>
        /// 自动领用
        /// </summary>
        /// <returns> Int32 </returns>
        public int UpdateGdsAutoOut(GdsOut insertGdsOut, GdsProduct updateGdsProduct, GdsProductProf insertGdsProductProf, IList<GdsLog> insertGdsLog)
        {
            // Status code returned to the caller; it stays 1 only while every step succeeds, and
            // any failure sets a negative code that stops the remaining steps.
            short state = 1;
            // Every step runs through this one mapper reference, so all of them share the session
            // opened below.
            ISqlMapper mapper = SqlMapper;
            int defaultVal = 0;

			ISqlMapSession session;
	        if (mapper.LocalSession == null)
	        {
	        	// Create an sql map session with a connection.
		        session  = mapper.BeginTransaction(true);
	        }
	        else
	        {
	        	// An existing local session is reused, so the mapper is not asked to open a new
	        	// connection.
	        	session  = mapper.BeginTransaction(false);
	        }

            try
            {
                // Always true on entry; keeps each step in the same guarded shape.
                if (state.Equals((short)1))
                {
                    defaultVal = 0;
                    // Checks the insert by counting rows for insertGdsOut.Id afterwards; only a
                    // count of exactly 1 lets the sequence go on.
                    mapper.Insert("GdsOut.InsertGdsOut", insertGdsOut);
                    IList<long> keyList = new List<long>();
                    keyList.Add(insertGdsOut.Id);
                    defaultVal = (int)mapper.QueryForObject("GdsOut.SearchGdsOutCount", keyList);
                    if (!defaultVal.Equals(1))
                    {
                        // Rolls back and sets -2; every later step tests state, so none of them
                        // runs.
                        session.RollBackTransaction(false);
                        state = -2;
                    }
                }
                if (state.Equals((short)1))
                {
                    defaultVal = 0;
                    // The product update must touch exactly one row; 0 (no match) or 2 both roll
                    // back with -3.
                    defaultVal += mapper.Update("GdsProduct.UpdateGdsProduct", updateGdsProduct);
                    if (!defaultVal.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        state = -3;
                    }
                }
                // A GdsProductProf whose Id is -1 means no record, so this insert is skipped and
                // the logs are written next. A null insertGdsProductProf throws here and ends as
                // -1.
                if (state.Equals((short)1) && !insertGdsProductProf.Id.Equals(-1))
                {
                    defaultVal = 0;
                    mapper.Insert("GdsProductProf.InsertGdsProductProf", insertGdsProductProf);
                    IList<long> keyList = new List<long>();
                    keyList.Add(insertGdsProductProf.Id);
                    defaultVal = (int)mapper.QueryForObject("GdsProductProf.SearchGdsProductProfCount", keyList);
                    if (!defaultVal.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        state = -4;
                    }
                }
                if (state.Equals((short)1))
                {
                    defaultVal = 0;
                    // Inserts every log first and checks them all at once afterwards; a null list
                    // throws in the foreach and ends as -1.
                    foreach (GdsLog log in insertGdsLog)
                    {
                        mapper.Insert("GdsLog.InsertGdsLog", log);
                    }
                    // For example, 3 logs inserted and a count of 3 continue to the commit; a
                    // count of 2 rolls back with -5. An empty list needs a count of 0.
                    IList<long> keyList = insertGdsLog.Select(key => key.Id).ToList();
                    defaultVal = (int)mapper.QueryForObject("GdsLog.SearchGdsLogCount", keyList);
                    if (!defaultVal.Equals(insertGdsLog.Count))
                    {
                        session.RollBackTransaction(false);
                        state = -5;
                    }
                }
                // The commit happens only when all four steps left state at 1; every failure path
                // has already rolled back.
                if (state.Equals((short)1)) { session.CommitTransaction(false); }
            }
            catch (Exception e)
            {
                // Rolls back, writes the message, source and stack trace to the error log under
                // this method's name, and reports -1.
                session.RollBackTransaction(false);
                LogUtil.WriteErrorLog(e.Message + "\r" + e.Source + "\r" + e.StackTrace, "UpdateGdsAutoOut");
                state = -1;
            }
            finally
            {
                // Runs on success, failure and exception alike, so the session always ends here.
                session.Complete();
            }
            return state;
        }

        /// <summary>
        /// 领用
        /// </summary>
        /// <returns> Int32 </returns>
        public int UpdateGdsOut(GdsOut UpdateGdsOut, GdsProduct updateGdsProduct, GdsProductProf insertGdsProductProf, IList<GdsLog> insertGdsLog)
        {
            // Same status codes and step order as UpdateGdsAutoOut, except that the first step
            // updates an existing GdsOut row instead of inserting one.
            short state = 1;
            ISqlMapper mapper = SqlMapper;
            int defaultVal = 0;

			ISqlMapSession session;
	        if (mapper.LocalSession == null)
	        {
	        	// Create an sql map session with a connection.
		        session  = mapper.BeginTransaction(true);
	        }
	        else
	        {
	        	session  = mapper.BeginTransaction(false);
	        }

            try
            {
                if (state.Equals((short)1))
                {
                    defaultVal = 0;
                    // The out record must update exactly one row, or the method rolls back with
                    // -2.
                    defaultVal += mapper.Update("GdsOut.UpdateGdsOut", UpdateGdsOut);
                    if (!defaultVal.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        state = -2;
                    }
                }
                if (state.Equals((short)1))
                {
                    defaultVal = 0;
                    defaultVal += mapper.Update("GdsProduct.UpdateGdsProduct", updateGdsProduct);
                    if (!defaultVal.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        state = -3;
                    }
                }
                // An empty Barcode means no GdsProductProf record to add, so this step is skipped.
                // A null Barcode throws and the method ends as -1.
                if (state.Equals((short)1) && !insertGdsProductProf.Barcode.Equals(""))
                {
                    defaultVal = 0;
                    mapper.Insert("GdsProductProf.InsertGdsProductProf", insertGdsProductProf);
                    IList<long> keyList = new List<long>();
                    keyList.Add(insertGdsProductProf.Id);
                    defaultVal = (int)mapper.QueryForObject("GdsProductProf.SearchGdsProductProfCount", keyList);
                    if (!defaultVal.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        state = -4;
                    }
                }
                if (state.Equals((short)1))
                {
                    defaultVal = 0;
                    foreach (GdsLog log in insertGdsLog)
                    {
                        mapper.Insert("GdsLog.InsertGdsLog", log);
                    }
                    // The count must equal the number of logs passed in, so every inserted log has
                    // to be found by its Id.
                    IList<long> keyList = insertGdsLog.Select(key => key.Id).ToList();
                    defaultVal = (int)mapper.QueryForObject("GdsLog.SearchGdsLogCount", keyList);
                    if (!defaultVal.Equals(insertGdsLog.Count))
                    {
                        session.RollBackTransaction(false);
                        state = -5;
                    }
                }
                if (state.Equals((short)1)) { session.CommitTransaction(false); }
            }
            catch (Exception e)
            {
                // Here state is set before the log is written, the reverse of UpdateGdsAutoOut;
                // the returned code is -1 either way.
                session.RollBackTransaction(false);
                state = -1;
                LogUtil.WriteErrorLog(e.Message + "\r" + e.Source + "\r" + e.StackTrace, "UpdateGdsOut");
            }
            finally
            {
                session.Complete();
            }
            return state;
        }

        /// <summary>
        /// 取消领用
        /// </summary>
        /// <returns> Int32 </returns>
        public int UpdateGdsCancelOut(GdsOut UpdateGdsOut, GdsProduct updateGdsProduct, GdsProductProf updateGdsProductProf, GdsLog insertGdsLog)
        {
            // Reverses an out operation. The GdsProductProf record is updated rather than
            // inserted, only one log is written, and the codes match the other two transactional
            // methods.
            short state = 1;
            ISqlMapper mapper = SqlMapper;
            int defaultVal = 0;

			ISqlMapSession session;
	        if (mapper.LocalSession == null)
	        {
	        	// Create an sql map session with a connection.
		        session  = mapper.BeginTransaction(true);
	        }
	        else
	        {
	        	session  = mapper.BeginTransaction(false);
	        }

            try
            {
                if (state.Equals((short)1))
                {
                    defaultVal = 0;
                    defaultVal += mapper.Update("GdsOut.UpdateGdsOut", UpdateGdsOut);
                    if (!defaultVal.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        state = -2;
                    }
                }
                if (state.Equals((short)1))
                {
                    defaultVal = 0;
                    defaultVal += mapper.Update("GdsProduct.UpdateGdsProduct", updateGdsProduct);
                    if (!defaultVal.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        state = -3;
                    }
                }
                // Only a positive Id counts as an existing record; 0 or -1 skips this update and
                // goes straight to the log step.
                if (state.Equals((short)1) && updateGdsProductProf.Id > 0)
                {
                    defaultVal = 0;
                    defaultVal += mapper.Update("GdsProductProf.UpdateGdsProductProf", updateGdsProductProf);
                    if (!defaultVal.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        state = -4;
                    }
                }
                if (state.Equals((short)1))
                {
                    defaultVal = 0;
                    // A single log is inserted and checked, so the count must be exactly 1.
                    mapper.Insert("GdsLog.InsertGdsLog", insertGdsLog);
                    IList<long> keyList = new List<long>();
                    keyList.Add(insertGdsLog.Id);
                    defaultVal = (int)mapper.QueryForObject("GdsLog.SearchGdsLogCount", keyList);
                    if (!defaultVal.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        state = -5;
                    }
                }
                if (state.Equals((short)1)) { session.CommitTransaction(false); }
            }
            catch (Exception)
            {
                session.RollBackTransaction(false);
                state = -1;
            }
            finally
            {
                session.Complete();
            }
            return state;
        }

        /// <summary>
        /// 获取 GetOutSumInfoByGdsBasisStatus 单条明细记录
        /// </summary>
        /// <returns> GetOutSumInfoByGdsBasisStatus </returns>
        public IList<GetOutSumInfoByGdsBasisStatus> GetOutSumInfoByGdsBasisStatus(string BeginTime, string EndTime, IList<int> GdsBasisId, int ProfId, long OutNameId, string TimeLimit = "Cache", short Type = -(short)1, int DepId = -1, int HspId = -1, string TimeKey = "CreateTime")
        {
            // All ten arguments go into the map under their own names, with defaults for the
            // optional ones.
            IDictionary parameters = new Hashtable();

            parameters.Add("BeginTime", BeginTime);
parameters.Add("EndTime", EndTime);
parameters.Add("GdsBasisId", GdsBasisId);
parameters.Add("ProfId", ProfId);
parameters.Add("OutNameId", OutNameId);
parameters.Add("TimeLimit", TimeLimit);
parameters.Add("Type", Type);
parameters.Add("DepId", DepId);
parameters.Add("HspId", HspId);
parameters.Add("TimeKey", TimeKey);
            // Returns per-group summary rows of type GetOutSumInfoByGdsBasisStatus, not the detail
            // rows of GetOutInfoByGdsBasisStatus.
            IList<GetOutSumInfoByGdsBasisStatus> _GetOutInfoByGdsBasisStatus = SqlMapper.QueryForList<GetOutSumInfoByGdsBasisStatus>("GdsOut.GetOutSumInfoByGdsBasisStatus", parameters);
            return _GetOutInfoByGdsBasisStatus;

        }
     



    }
}
