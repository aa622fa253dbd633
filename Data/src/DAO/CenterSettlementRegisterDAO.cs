/*
 * Reads and writes settlement detail rows through iBATIS statements under the
 * CenterSettlementRegister prefix, and also writes the CenterSettlement header rows that go with
 * them. Most methods are single statement calls that either pass their argument through or pack
 * filters into a Hashtable keyed by parameter name. RegisterSettlement is the one multi-step path:
 * it inserts every detail row and counts them back by Id, then does the same for header rows. It
 * commits only when both counts match and rolls back otherwise. The search, Id, total and summary
 * methods share BeginTime, EndTime, TimeLimit, AreaId, HspId and fee filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IBatisNet;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;


namespace Data.DAO
{
    public class CenterSettlementRegisterDAO : Data.Common.BaseIBatisDao
    {
        public CenterSettlementRegisterDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 根据主键查找体检结算详细
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns>体检结算详细</returns>

		    public Data.Model.CenterSettlementRegister SearchSingleCenterSettlementRegister(long Id)
        {
            // Passes the bare Id; the result is the one mapped detail row.
            Data.Model.CenterSettlementRegister _CenterSettlementRegister = SqlMapper.QueryForObject<Data.Model.CenterSettlementRegister>("CenterSettlementRegister.SearchSingleCenterSettlementRegister", Id);
            return _CenterSettlementRegister;
        }

        /// <summary>
        /// 根据查询条件查找体检结算详细,分页
        /// </summary>
        /// <param name="_CenterSettlementRegister">体检结算详细</param>
        /// <returns>体检结算详细列表</returns>
        public IList<PageKey> SearchCenterSettlementRegisterByWhere(Data.Model.CenterSettlementRegister _CenterSettlementRegister)
        {
            // The detail model itself is the filter object, and results are PageKey rows for
            // paging.
            IList<PageKey> List = SqlMapper.QueryForList<PageKey>("CenterSettlementRegister.SearchCenterSettlementRegisterByWhere", _CenterSettlementRegister);
            return List;
		}

        /// <summary>
        /// 根据Id集查找体检结算详细
        /// </summary>
        /// <param name="Ids">主键Id集</param>
        /// <returns>体检结算详细列表</returns>
        public IList<Data.Model.CenterSettlementRegister> SearchCenterSettlementRegisterByContent(IList<long> Ids)
        {
            IList<Data.Model.CenterSettlementRegister> List = SqlMapper.QueryForList<Data.Model.CenterSettlementRegister>("CenterSettlementRegister.SearchCenterSettlementRegisterByContent", Ids);
            return List;
        }

		 /// <summary>
        /// 修改体检结算详细
        /// </summary>
        /// <param name="_CenterSettlementRegister">体检结算详细</param>
        /// <returns>-1:更新异常;1:更新正常</returns>
        public int UpdateCenterSettlementRegister(Data.Model.CenterSettlementRegister _CenterSettlementRegister)
        {
            // Returns the affected-row count from Update, which is 0 when nothing matched.
            int i = SqlMapper.Update("CenterSettlementRegister.UpdateCenterSettlementRegister", _CenterSettlementRegister);
            return i;
        }

        /// <summary>
        /// 添加体检结算详细
        /// </summary>
        /// <param name="_CenterSettlementRegister">体检结算详细</param>
        public void InsertCenterSettlementRegister(Data.Model.CenterSettlementRegister _CenterSettlementRegister)
        {
            // Runs on its own, outside any transaction started in this class; RegisterSettlement
            // runs the same statement inside its own transaction.
            SqlMapper.Insert("CenterSettlementRegister.InsertCenterSettlementRegister", _CenterSettlementRegister);
        }

	    /// <summary>
        /// 根据Id集查找体检结算详细的数量
        /// </summary>
        /// <param name="Ids">主键Id集</param>
        /// <returns>体检结算详细数量</returns>
        public Int32 SearchCenterSettlementRegisterCount(IList<long> Ids)
        {
            // RegisterSettlement calls this statement directly after inserting detail rows, so its
            // result must stay a count of rows whose Id is in the list.
            Int32 _result = SqlMapper.QueryForObject<Int32>("CenterSettlementRegister.SearchCenterSettlementRegisterCount", Ids);
            return _result;
        }
		/// <summary>
        /// 根据Id集查找体检结算详细
        /// </summary>
        /// <param name="Ids">主键Id集</param>
        /// <returns>体检结算详细列表</returns>
        public IList<Data.Model.CenterSettlementRegister> SearchCenterSettlementRegisterById(IList<long> Ids)
        {
            IList<Data.Model.CenterSettlementRegister> List = SqlMapper.QueryForList<Data.Model.CenterSettlementRegister>("CenterSettlementRegister.SearchCenterSettlementRegisterById", Ids);
            return List;
        }

		/// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns>0不存在，1存在</returns>
        public Int32 CheckCenterSettlementRegisterExists(long Id,long RegisterId,long CenterSettlementId,IList<short> Status)
        {
            // Status is a list, so one call can test several status codes, while the three Id
            // values are single; all four keys always go in.
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
			ht.Add("Id", Id);
			ht.Add("RegisterId", RegisterId);
			ht.Add("CenterSettlementId", CenterSettlementId);
			ht.Add("Status", Status);

            Int32 _result = SqlMapper.QueryForObject<Int32>("CenterSettlementRegister.CheckCenterSettlementRegisterExists", ht);
            return _result;
        }

		/// <summary>
        /// 根据查询条件查找体检结算详细
        /// </summary>
        /// <returns>体检结算详细列表</returns>
        public IList<Data.Model.CenterSettlementRegister> GetCenterSettlementRegisterInfo(long Id,long RegisterId,long CenterSettlementId,IList<short> Status)
        {						
			// Takes the same keys as CheckCenterSettlementRegisterExists, but returns the matching
			// rows instead of a scalar.
			System.Collections.IDictionary ht = new System.Collections.Hashtable();
			ht.Add("Id",Id);
			ht.Add("RegisterId",RegisterId);
			ht.Add("CenterSettlementId",CenterSettlementId);
			ht.Add("Status",Status);
						
            IList<Data.Model.CenterSettlementRegister> List = SqlMapper.QueryForList<Data.Model.CenterSettlementRegister>("CenterSettlementRegister.GetCenterSettlementRegisterInfo", ht);
            return List;
        }

        /// <summary>
        /// 根据查询条件查找体检结算详细
        /// </summary>
        /// <returns>体检结算详细列表</returns>
        public IList<Data.Model.SearchSettlementRegisterInfo> SearchSettlementRegisterInfo(string BeginTime, string EndTime, string TimeLimit, long AreaId, int HspId, string BatchNo, short FlagSettlement, IList<long> RegisterId = null
            , IList<long> DictFeeId = null, IList<short> FeeStatus = null, int DealersId = -1, string SearchKey = "", long BatchFeeId = -1)
        {						
			// Dates go in as strings. RegisterId, DictFeeId and FeeStatus default to null,
			// DealersId and BatchFeeId default to -1, and SearchKey defaults to an empty string.
			// Each default is added to the map like a real value, so the statement decides when a
			// filter applies. For example, a caller passing only the seven required arguments
			// still sends all thirteen keys.
			System.Collections.IDictionary ht = new System.Collections.Hashtable();
			ht.Add("BeginTime",BeginTime);
            ht.Add("EndTime", EndTime);
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("AreaId", AreaId);
            ht.Add("HspId", HspId);
			ht.Add("BatchNo",BatchNo);
			ht.Add("FlagSettlement",FlagSettlement);
			ht.Add("RegisterId",RegisterId);
            ht.Add("DictFeeId", DictFeeId);
            ht.Add("FeeStatus", FeeStatus);
            ht.Add("DealersId", DealersId);
            ht.Add("SearchKey", SearchKey);
			ht.Add("BatchFeeId", BatchFeeId);
            IList<Data.Model.SearchSettlementRegisterInfo> List = SqlMapper.QueryForList<Data.Model.SearchSettlementRegisterInfo>("CenterSettlementRegister.SearchSettlementRegisterInfo", ht);
            return List;
        }

        /// <summary>
        /// 根据查询条件查找体检结算详细Id
        /// </summary>
        /// <returns>体检结算详细Id列表</returns>
        public IList<long> GetSettlementRegisterInfoByWhere(string BeginTime, string EndTime, string TimeLimit, long AreaId, int HspId, string BatchNo, short FlagSettlement, IList<long> RegisterId = null
            , IList<long> DictFeeId = null, IList<short> FeeStatus = null, int DealersId = -1, string SearchKey = "")
        {
            // Takes the same filters as SearchSettlementRegisterInfo minus BatchFeeId, twelve keys
            // in all, but only long Ids come back; GetSettlementRegisterInfo can then load those
            // Ids as report rows.
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("BeginTime", BeginTime);
            ht.Add("EndTime", EndTime);
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("AreaId", AreaId);
            ht.Add("HspId", HspId);
            ht.Add("BatchNo", BatchNo);
            ht.Add("FlagSettlement", FlagSettlement);
            ht.Add("RegisterId", RegisterId);
            ht.Add("DictFeeId", DictFeeId);
            ht.Add("FeeStatus", FeeStatus);
            ht.Add("DealersId", DealersId);
            ht.Add("SearchKey", SearchKey);
            IList<long> List = SqlMapper.QueryForList<long>("CenterSettlementRegister.GetSettlementRegisterInfoByWhere", ht);
            return List;
        }

        /// <summary>
        /// 根据查询条件查找体检结算详细
        /// </summary>
        /// <returns>体检结算详细列表</returns>
        public IList<Data.Model.SearchSettlementRegisterInfo> GetSettlementRegisterInfo(IList<long> Id, string TimeLimit, string SearchKey)
        {
            // Loads report rows for an Id list, such as one returned by
            // GetSettlementRegisterInfoByWhere; TimeLimit and SearchKey travel alongside the list
            // in the same map.
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("Id", Id);
            ht.Add("SearchKey", SearchKey);
            IList<Data.Model.SearchSettlementRegisterInfo> List = SqlMapper.QueryForList<Data.Model.SearchSettlementRegisterInfo>("CenterSettlementRegister.GetSettlementRegisterInfo", ht);
            return List;
        }

        /// <summary>
        /// Returns one decimal from QueryForObject for the same filters as
        /// GetSettlementRegisterInfoByWhere except SearchKey, eleven keys in all. The defaults are
        /// the same, and each is added to the map as is.
        /// </summary>
        public Decimal GetDisPriceBySettlement(string BeginTime, string EndTime, string TimeLimit, long AreaId, int HspId, string BatchNo, short FlagSettlement, IList<long> RegisterId = null
    , IList<long> DictFeeId = null, IList<short> FeeStatus = null, int DealersId = -1)
        {
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("BeginTime", BeginTime);
            ht.Add("EndTime", EndTime);
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("AreaId", AreaId);
            ht.Add("HspId", HspId);
            ht.Add("BatchNo", BatchNo);
            ht.Add("FlagSettlement", FlagSettlement);
            ht.Add("RegisterId", RegisterId);
            ht.Add("DictFeeId", DictFeeId);
            ht.Add("FeeStatus", FeeStatus);
            ht.Add("DealersId", DealersId);
            return SqlMapper.QueryForObject<decimal>("CenterSettlementRegister.GetDisPriceBySettlement", ht);
        }
		
        /// <summary>
        /// Inserts detail rows, then header rows, in one transaction. It returns 1 on commit, -3
        /// when the detail count check fails, -4 when the header count check fails and -1 on any
        /// exception. On an exception, Error holds the message, source and stack trace joined by
        /// carriage returns. Example: three details are inserted but the count statement finds two,
        /// so the transaction rolls back, -3 is returned and no header is inserted.
        /// </summary>
        public Int32 RegisterSettlement(IList<Data.Model.CenterSettlementRegister> listCenterSettlementRegister, IList<Data.Model.CenterSettlement> listCenterSettlement,out string Error)
        {
            // Stays 1 only while every step succeeds; each later block checks it, so a failed step
            // skips all remaining work.
            Int32 ResultCode = 1;
			Error = "";
            // Holding the mapper through the interface keeps the transaction, the inserts and the
            // counts on the same mapper instance.
            IBatisNet.DataMapper.ISqlMapper _ISqlMapper = SqlMapper;

            IBatisNet.DataMapper.ISqlMapSession session;
            // With no session on the current context, the transaction opens its own connection;
            // when a session already exists, it is reused and no new connection is opened.
            if (_ISqlMapper.LocalSession == null)
            {
                session = _ISqlMapper.BeginTransaction(true);
            }
            else
            {
                session = _ISqlMapper.BeginTransaction(false);
            }

            try
            {
                Int32 inCount = 0;
                if (ResultCode.Equals(1))
                {
                    inCount = 0;
                    foreach (Data.Model.CenterSettlementRegister _CenterSettlementRegister in listCenterSettlementRegister)
                    {
                        // Each insert runs through the same mapper that began the transaction, so
                        // all rows commit or roll back together.
                        _ISqlMapper.Insert("CenterSettlementRegister.InsertCenterSettlementRegister", _CenterSettlementRegister);
                    }
                    // The Ids are read from the objects after the inserts, so each object must
                    // carry the key of its row by then, whether that key was set beforehand or
                    // filled in by the insert statement.
                    List<long> Ids = listCenterSettlementRegister.Select(key => key.Id).ToList();
                    inCount = _ISqlMapper.QueryForObject<int>("CenterSettlementRegister.SearchCenterSettlementRegisterCount", Ids);
                    // A count that differs from the list length rolls back every insert made so
                    // far and sets -3, which also skips the header block below.
                    if (!inCount.Equals(listCenterSettlementRegister.Count))
                    {
                        // Passing false keeps the connection open instead of closing it with the
                        // rollback.
                        session.RollBackTransaction(false);
                        ResultCode = -3;
                    }
                }
                if (ResultCode.Equals(1))
                {
                    inCount = 0;
                    foreach (Data.Model.CenterSettlement _CenterSettlement in listCenterSettlement)
                    {
                        // Header rows go into the same transaction, so a failure here also undoes
                        // the detail rows inserted above.
                        _ISqlMapper.Insert("CenterSettlement.InsertCenterSettlement", _CenterSettlement);
                    }
                    List<long> Ids = listCenterSettlement.Select(key => key.Id).ToList();
                    inCount = _ISqlMapper.QueryForObject<int>("CenterSettlement.SearchCenterSettlementCount", Ids);
                    // A mismatch here rolls back both the header and detail inserts and sets -4.
                    if (!inCount.Equals(listCenterSettlement.Count))
                    {
                        session.RollBackTransaction(false);
                        ResultCode = -4;
                    }
                }
                if (ResultCode.Equals(1))
                {
                    // The commit happens only after both count checks pass; false leaves the
                    // connection open.
                    session.CommitTransaction(false);
                }
            }
            catch (Exception e)
            {
                // Any exception, including one thrown midway through a list, rolls back every row
                // written so far; the error text goes back through Error instead of being
                // rethrown.
                session.RollBackTransaction(false);
                ResultCode = -1;
				Error = e.Message+"\r"+e.Source+"\r"+e.StackTrace;
            }
            finally
            {
                // Runs on every path, after commit, rollback or exception, so the session begun
                // above is always completed before the method returns.
                session.Complete();
            }

            return ResultCode;
        }
		
		
		/// <summary>
		/// Returns summary rows filtered by dates, TimeLimit, AreaId, HspId, FlagSettlement,
		/// FeeStatus, DealersId and SearchKey; unlike the detail searches, it sends no BatchNo,
		/// RegisterId or DictFeeId. FeeStatus defaults to null, DealersId to -1 and SearchKey to an
		/// empty string, and each is added to the map as is.
		/// </summary>
		public IList<Data.Model.GetSumSettlementRegisterInfo> GetSumSettlementRegisterInfo(string BeginTime, string EndTime, string TimeLimit, long AreaId, int HspId,
            short FlagSettlement, IList<short> FeeStatus = null, int DealersId = -1, string SearchKey = "")
        {
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("BeginTime", BeginTime);
            ht.Add("EndTime", EndTime);
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("AreaId", AreaId);
            ht.Add("HspId", HspId);
            ht.Add("FlagSettlement", FlagSettlement);
            ht.Add("FeeStatus", FeeStatus);
            ht.Add("DealersId", DealersId);
            ht.Add("SearchKey", SearchKey);
            IList<Data.Model.GetSumSettlementRegisterInfo> List = SqlMapper.QueryForList<Data.Model.GetSumSettlementRegisterInfo>("CenterSettlementRegister.GetSumSettlementRegisterInfo", ht);
            return List;
        }
    }
}
