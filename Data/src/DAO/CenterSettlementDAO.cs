/*
 * Reads and writes settlement header rows through iBATIS statements under the CenterSettlement
 * prefix, using the mapper that the base DAO loads from SqlMap.config. Lookup, update, insert and
 * count pass their argument straight through. The two filtered lookups and the settlement search
 * pack their arguments into a Hashtable keyed by the names the statements read.
 * SearchSettlementInfo returns a separate report model rather than CenterSettlement rows. The
 * class adds no fields, so the methods share only the inherited mapper.
 */
using System;
using System.Collections.Generic;
using IBatisNet;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;


namespace Data.DAO
{
    public class CenterSettlementDAO : Data.Common.BaseIBatisDao
    {
        public CenterSettlementDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 根据主键查找体检结算
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns>体检结算</returns>

		    public Data.Model.CenterSettlement SearchSingleCenterSettlement(long Id)
        {
            // Passes the bare Id; the result is the one mapped settlement row.
            Data.Model.CenterSettlement _CenterSettlement = SqlMapper.QueryForObject<Data.Model.CenterSettlement>("CenterSettlement.SearchSingleCenterSettlement", Id);
            return _CenterSettlement;
        }

        /// <summary>
        /// 根据查询条件查找体检结算,分页
        /// </summary>
        /// <param name="_CenterSettlement">体检结算</param>
        /// <returns>体检结算列表</returns>
        public IList<PageKey> SearchCenterSettlementByWhere(Data.Model.CenterSettlement _CenterSettlement)
        {
            // The settlement model itself is the filter object, and rows come back as PageKey
            // entries for paging.
            IList<PageKey> List = SqlMapper.QueryForList<PageKey>("CenterSettlement.SearchCenterSettlementByWhere", _CenterSettlement);
            return List;
		}

        /// <summary>
        /// 根据Id集查找体检结算
        /// </summary>
        /// <param name="Ids">主键Id集</param>
        /// <returns>体检结算列表</returns>
        public IList<Data.Model.CenterSettlement> SearchCenterSettlementByContent(IList<long> Ids)
        {
            IList<Data.Model.CenterSettlement> List = SqlMapper.QueryForList<Data.Model.CenterSettlement>("CenterSettlement.SearchCenterSettlementByContent", Ids);
            return List;
        }

		 /// <summary>
        /// 修改体检结算
        /// </summary>
        /// <param name="_CenterSettlement">体检结算</param>
        /// <returns>-1:更新异常;1:更新正常</returns>
        public int UpdateCenterSettlement(Data.Model.CenterSettlement _CenterSettlement)
        {
            // Returns the affected-row count from Update, which is 0 when nothing matched.
            int i = SqlMapper.Update("CenterSettlement.UpdateCenterSettlement", _CenterSettlement);
            return i;
        }

        /// <summary>
        /// 添加体检结算
        /// </summary>
        /// <param name="_CenterSettlement">体检结算</param>
        public void InsertCenterSettlement(Data.Model.CenterSettlement _CenterSettlement)
        {
            // The inserted object is the parameter; RegisterSettlement in
            // CenterSettlementRegisterDAO runs this same statement inside its transaction.
            SqlMapper.Insert("CenterSettlement.InsertCenterSettlement", _CenterSettlement);
        }

	    /// <summary>
        /// 根据Id集查找体检结算的数量
        /// </summary>
        /// <param name="Ids">主键Id集</param>
        /// <returns>体检结算数量</returns>
        public Int32 SearchCenterSettlementCount(IList<long> Ids)
        {
            // RegisterSettlement runs this statement after its header inserts and compares the
            // result with the list length, so changing what it counts changes that check.
            Int32 _result = SqlMapper.QueryForObject<Int32>("CenterSettlement.SearchCenterSettlementCount", Ids);
            return _result;
        }
		/// <summary>
        /// 根据Id集查找体检结算
        /// </summary>
        /// <param name="Ids">主键Id集</param>
        /// <returns>体检结算列表</returns>
        public IList<Data.Model.CenterSettlement> SearchCenterSettlementById(IList<long> Ids)
        {
            IList<Data.Model.CenterSettlement> List = SqlMapper.QueryForList<Data.Model.CenterSettlement>("CenterSettlement.SearchCenterSettlementById", Ids);
            return List;
        }

		/// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns>0不存在，1存在</returns>
        public Int32 CheckCenterSettlementExists(long Id,IList<short> PayType,IList<int> CreateDepId,long RelationId,long AreaId,IList<int> HspId)
        {
            // PayType, CreateDepId and HspId are lists, so several values can be tested at once,
            // while RelationId and AreaId are single values; all six keys are always present.
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
			ht.Add("Id", Id);
			ht.Add("PayType", PayType);
			ht.Add("CreateDepId", CreateDepId);
			ht.Add("RelationId", RelationId);
			ht.Add("AreaId", AreaId);
			ht.Add("HspId", HspId);

            Int32 _result = SqlMapper.QueryForObject<Int32>("CenterSettlement.CheckCenterSettlementExists", ht);
            return _result;
        }

		/// <summary>
        /// 根据查询条件查找体检结算
        /// </summary>
        /// <returns>体检结算列表</returns>
        public IList<Data.Model.CenterSettlement> GetCenterSettlementInfo(long Id,IList<short> PayType,IList<int> CreateDepId,long RelationId,long AreaId,IList<int> HspId)
        {						
			// Takes the same six keys as CheckCenterSettlementExists, but this statement returns
			// the matching rows instead of a scalar.
			System.Collections.IDictionary ht = new System.Collections.Hashtable();
			ht.Add("Id",Id);
			ht.Add("PayType",PayType);
			ht.Add("CreateDepId",CreateDepId);
			ht.Add("RelationId",RelationId);
			ht.Add("AreaId",AreaId);
			ht.Add("HspId",HspId);
						
            IList<Data.Model.CenterSettlement> List = SqlMapper.QueryForList<Data.Model.CenterSettlement>("CenterSettlement.GetCenterSettlementInfo", ht);
            return List;
        }

		/// <summary>
        /// 用于结算查询
        /// </summary>
        public IList<Data.Model.SearchSettlementInfo> SearchSettlementInfo(string BeginTime,string EndTime,string TimeLimit,long AreaId,int HspId
            ,string BatchNo,long SettlementUser,short PayType, int DealersId)
        {						
			// Dates travel as strings, so their format is whatever the statement expects. Unlike
			// in the Get methods, HspId and PayType are single values here, not lists. No
			// parameter has a default, so callers must supply every filter.
			System.Collections.IDictionary ht = new System.Collections.Hashtable();
			ht.Add("BeginTime", BeginTime);
			ht.Add("EndTime", EndTime);
			ht.Add("TimeLimit", TimeLimit);
			ht.Add("AreaId", AreaId);
			ht.Add("HspId", HspId);
			ht.Add("BatchNo", BatchNo);
			ht.Add("SettlementUser", SettlementUser);
			ht.Add("PayType", PayType);
            ht.Add("DealersId", DealersId);
            // Results map to SearchSettlementInfo, one item per row the statement returns.
            IList<Data.Model.SearchSettlementInfo> List = SqlMapper.QueryForList<Data.Model.SearchSettlementInfo>("CenterSettlement.SearchSettlementInfo", ht);
            return List;
        }
    }
}
