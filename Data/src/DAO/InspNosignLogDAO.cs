/*
 * Data access for InspNosignLog records over iBATIS.NET, forwarding ids, id lists, the entity or a
 * Hashtable of filters to "InspNosignLog." mapped statements. The existence check mixes scalar
 * filters (Id, ApplyGroupId, OperId, RefuseType) with list filters (SignType, DepId) in one map.
 * GetFeeCancelInfo reads GetFeeCancelInfo rows for a list of ApplyGroupId values within string
 * time bounds.
 */
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class InspNosignLogDAO:BaseIBatisDao
    {

        public InspNosignLogDAO()
            : base("SqlMap.config")
        {
           
        }

        public InspNosignLog SearchSingleInspNosignLog(long Id)
        {
            // The id is the parameter object, and the row is mapped into one InspNosignLog.
            InspNosignLog _InspNosignLog = SqlMapper.QueryForObject<InspNosignLog>("InspNosignLog.SearchSingleInspNosignLog", Id);
            return _InspNosignLog;
        }

        public IList<PageKey> SearchInspNosignLogByWhere(InspNosignLog _InspNosignLog)
        {
            IList<PageKey> _InspNosignLogKeys = SqlMapper.QueryForList<PageKey>("InspNosignLog.SearchInspNosignLogByWhere", _InspNosignLog);
            return _InspNosignLogKeys;
        }

        public IList<InspNosignLog> SearchInspNosignLogByContent(IList<long> Ids)
        {
            IList<InspNosignLog> _InspNosignLogs = SqlMapper.QueryForList<InspNosignLog>("InspNosignLog.SearchInspNosignLogByContent", Ids);
            return _InspNosignLogs;
        }

        public int UpdateInspNosignLog(InspNosignLog _InspNosignLog)
        {
            return SqlMapper.Update("InspNosignLog.UpdateInspNosignLog", _InspNosignLog);
        }

        public void InsertInspNosignLog(InspNosignLog _InspNosignLog)
        {
            SqlMapper.Insert("InspNosignLog.InsertInspNosignLog", _InspNosignLog);
        }

        public int SearchInspNosignLogCount(IList<long> Ids)
        {
            // The id list is passed as one parameter, and the single integer from the count
            // statement is returned.
            return SqlMapper.QueryForObject<int>("InspNosignLog.SearchInspNosignLogCount", Ids);
        }

        public IList<InspNosignLog> SearchInspNosignLogById(IList<long> Ids)
        {
            IList<InspNosignLog> _InspNosignLogs = SqlMapper.QueryForList<InspNosignLog>("InspNosignLog.SearchInspNosignLogById", Ids);
            return _InspNosignLogs;
        }

        /// <summary>
        /// 判断是否存在标记
        /// </summary>
        /// <param name="Id">0-忽略、>0-根据Id判断是否存在</param>
        /// <param name="ApplyGroupId">0-忽略、>0-根据医院合约主Id判断是否存在</param>
        /// <param name="OperId">0-忽略、>0-根据操作员Id判断是否存在</param>
        /// <param name="SignType">空-忽略、非空-根据标记类型判断是否存在</param>
        /// <param name="RefuseType">0-忽略、>0-根据拒缴类型判断是否存在</param>
        /// <param name="DepId">空-忽略、非空-根据科室判断是否存在</param>
        /// <returns></returns>
        public int CheckInspNosignLogExists(long Id,long ApplyGroupId,long OperId,IList<short> SignType,long RefuseType,IList<int> DepId)
        {
            // RefuseType is a scalar long while SignType and DepId are lists; all six keys are
            // added even when zero or null.
            IDictionary where = new Hashtable();
            where.Add("Id", Id);
            where.Add("ApplyGroupId", ApplyGroupId);
            where.Add("OperId", OperId);
            where.Add("SignType", SignType);
            where.Add("RefuseType", RefuseType);
            where.Add("DepId", DepId);

            return SqlMapper.QueryForObject<int>("InspNosignLog.CheckInspNosignLogExists", where);
        }

        public IList<GetFeeCancelInfo> GetFeeCancelInfo(IList<long> ApplyGroupId,string TimeLimit,string BeginTime,string EndTime)
        {
            // ApplyGroupId here is a list, unlike the scalar of the same name in
            // CheckInspNosignLogExists. TimeLimit, BeginTime and EndTime are passed as strings
            // with no parsing or range check.
            IDictionary where = new Hashtable();
            where.Add("ApplyGroupId", ApplyGroupId);
            where.Add("TimeLimit", TimeLimit);
            where.Add("BeginTime", BeginTime);
            where.Add("EndTime", EndTime);

            return SqlMapper.QueryForList<GetFeeCancelInfo>("InspNosignLog.GetFeeCancelInfo", where);
        }
    }
}
