/*
 * Gives thin data access for TatProcessLog rows: each method hands its argument, an Id list or a
 * Hashtable of filters, to one named TatProcessLog statement on the inherited SqlMapper and
 * returns the result unchanged. No method here opens a transaction or checks counts; TatProcessDAO
 * calls the insert and count statements by name inside its own sessions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using IBatisNet.Common;
using System.Data.SqlClient;

namespace Data.DAO
{
    public class TatProcessLogDAO : BaseIBatisDao
    {
        public TatProcessLogDAO()
            : base("SqlMap.config")
        {
        }

        public TatProcessLog SearchSingleTatProcessLog(long Id)
        {
            TatProcessLog _TatProcessLog = this.SqlMapper.QueryForObject<TatProcessLog>("TatProcessLog.SearchSingleTatProcessLog", Id);
            return _TatProcessLog;
        }

        /// <summary>
        /// The filter object is the parameter itself, and the result is PageKey rows rather than
        /// TatProcessLog objects.
        /// </summary>
        public IList<PageKey> SearchTatProcessLogByWhere(TatProcessLog _TatProcessLog)
        {
            IList<PageKey> result = SqlMapper.QueryForList<PageKey>("TatProcessLog.SearchTatProcessLogByWhere", _TatProcessLog);
            return result;
        }

        public IList<TatProcessLog> SearchTatProcessLogByContent(IList<long> Ids)
        {
            IList<TatProcessLog> result = SqlMapper.QueryForList<TatProcessLog>("TatProcessLog.SearchTatProcessLogByContent", Ids);
            return result;
        }

        public int UpdateTatProcessLog(TatProcessLog _TatProcessLog)
        {
            return SqlMapper.Update("TatProcessLog.UpdateTatProcessLog", _TatProcessLog);
        }

        public void InsertTatProcessLog(TatProcessLog _TatProcessLog)
        {
            // Inserts with no read-back; the transactional methods of TatProcessDAO run this
            // statement and then confirm it with SearchTatProcessLogCount.
            SqlMapper.Insert("TatProcessLog.InsertTatProcessLog", _TatProcessLog);
        }

        public int SearchTatProcessLogCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("TatProcessLog.SearchTatProcessLogCount", Ids);
        }

        public IList<TatProcessLog> SearchTatProcessLogById(IList<long> Ids)
        {
            IList<TatProcessLog> result = SqlMapper.QueryForList<TatProcessLog>("TatProcessLog.SearchTatProcessLogById", Ids);
            return result;
        }

        /// <summary>
        /// Counts logs using the same filters GetTatProcessLogInfo takes, apart from TimeLimit;
        /// Type is a list, so several log types can be matched in one call.
        /// </summary>
        public int CheckTatProcessLogExists(long Id, long BarcodeId, long TatProcessId, long OperId, IList<short> Type)
        {
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("BarcodeId", BarcodeId);
            param.Add("TatProcessId", TatProcessId);
            param.Add("OperId", OperId);
            param.Add("Type", Type);
            return SqlMapper.QueryForObject<int>("TatProcessLog.CheckTatProcessLogExists", param);
        }

        /// <summary>
        /// TimeLimit defaults to the string "Cache" when omitted and is passed on unchanged, as in
        /// the TimeLimit arguments of the TatProcessDAO search methods.
        /// </summary>
        public IList<TatProcessLog> GetTatProcessLogInfo(long Id, long BarcodeId, long TatProcessId, long OperId, IList<short> Type, string TimeLimit = "Cache")
        {
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("BarcodeId", BarcodeId);
            param.Add("TatProcessId", TatProcessId);
            param.Add("OperId", OperId);
            param.Add("Type", Type);
            param.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<TatProcessLog>("TatProcessLog.GetTatProcessLogInfo", param);
        }
    }
}
