/*
 * Reads and writes TAT data records through named iBATIS statements ("TatData.*") on the SqlMapper
 * inherited from BaseIBatisDao, in the same one-statement-per-method pattern as the other DAOs.
 * Multi-field filters are packed into Hashtables whose keys must match the parameter names in the
 * maps. GetTatAnalysis returns aggregate rows for a time range, and PTatDataUpdateMap sends a
 * typed PTatDataUpdate object carrying a begin and end time and discards whatever comes back.
 * There is no shared state between calls.
 */
namespace Data.DAO
{
    #region 

    using System;
    using System.Collections;
    using System.Collections.Generic;

    using Newtonsoft.Json;
    using IBatisNet.DataMapper;

    using Data.Common;
    using Data.Model;

    #endregion 

    /// <summary>
    /// TTatDataDao : TatData
    /// </summary>
	public class TatDataDAO : BaseIBatisDao
	{
		/// <summary>
		/// The base receives "SqlMap.config", which must load the maps that define every TatData
		/// statement id used here.
		/// </summary>
		public TatDataDAO()
            : base("SqlMap.config") {
        }

        /// <summary>
        /// 根据参数，检索TatData
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>TatData</returns>
        public TatData SearchSingleTatData(long Id)
        {
            // A null result from QueryForObject stays null after the cast, so callers must check
            // for it.
            TatData _TatData = (TatData)SqlMapper.QueryForObject("TatData.SearchSingleTatData", Id);
            return _TatData;
        }
        
        /// <summary>
        /// 根据参数，检索TatData
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>TatData[]</returns>
        public IList<PageKey> SearchTatDataByWhere(TatData _TatData)
        {
            // The TatData entity is only the filter, and the result rows are PageKey objects.
            IList<PageKey> _TatDataList = SqlMapper.QueryForList<PageKey>("TatData.SearchTatDataByWhere", _TatData);
            return _TatDataList;
        }
        
        /// <summary>
        /// 根据参数，检索TatData
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>TatData[]</returns>
        public IList<TatData> SearchTatDataByContent(IList<long> Ids)
        {
            // The id list itself is the parameter object, and the mapped statement iterates it.
            IList<TatData> _TatDataList = SqlMapper.QueryForList<TatData>("TatData.SearchTatDataByContent", Ids);
            return _TatDataList;
        }
        
        /// <summary>
        /// 根据参数，修改TatData
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>int</returns>
        public int UpdateTatData(TatData _TatData)
        {
            // The returned value is the number of rows changed, and 0 means the entity's key
            // matched nothing.
            int iCount = SqlMapper.Update("TatData.UpdateTatData", _TatData);
            return iCount;
        }
        
        /// <summary>
        /// 根据参数，添加TatData
        /// </summary>
        /// <param name="value">参数实体</param>
        public void InsertTatData(TatData _TatData)
        {
            // The Insert result is dropped, so no generated key reaches the caller.
            SqlMapper.Insert("TatData.InsertTatData", _TatData);
        }
        
        /// <summary>
        /// 根据参数，检索TatData
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>int</returns>
        public int SearchTatDataCount(IList<long> Ids)
        {
            int count = SqlMapper.QueryForObject<int>("TatData.SearchTatDataCount", Ids);
            return count;
        }
        
        /// <summary>
        /// 根据参数，检索TatData
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>TatData[]</returns>
        public IList<TatData> SearchTatDataById(IList<long> Ids)
        {
            IList<TatData> _TatDataList = SqlMapper.QueryForList<TatData>("TatData.SearchTatDataById", Ids);
            return _TatDataList;
        }
        
        /// <summary>
        /// 根据参数，检索TatData
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>int</returns>
        public int CheckTatDataExists(long Id, long SendLogId, IList<int> ApplyExe, IList<int> CollectSign, IList<int> SignSend, IList<int> ExeCollect, IList<int> CollectSend, IList<int> CollectTran, IList<int> MachineConfirm, IList<int> SignMachine, long TatId, IList<short> Type, long SampleShareId)
        {
            // Builds the same thirteen-key map as GetTatDataInfo but runs a count statement; null
            // list values are stored as null because a Hashtable allows them.
            IDictionary _TatData = new Hashtable();
			_TatData.Add("Id", Id);
			_TatData.Add("SendLogId", SendLogId);
			_TatData.Add("ApplyExe", ApplyExe);
			_TatData.Add("CollectSign", CollectSign);
			_TatData.Add("SignSend", SignSend);
			_TatData.Add("ExeCollect", ExeCollect);
			_TatData.Add("CollectSend", CollectSend);
			_TatData.Add("CollectTran", CollectTran);
			_TatData.Add("MachineConfirm", MachineConfirm);
			_TatData.Add("SignMachine", SignMachine);
			_TatData.Add("TatId", TatId);
			_TatData.Add("Type", Type);
			_TatData.Add("SampleShareId", SampleShareId);
            int count = SqlMapper.QueryForObject<int>("TatData.CheckTatDataExists", _TatData);
            return count;
        }
        
        /// <summary>
        /// 根据参数，检索
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>TatData[]</returns>
        public IList<TatData> GetTatDataInfo(long Id, long SendLogId, IList<int> ApplyExe, IList<int> CollectSign, IList<int> SignSend, IList<int> ExeCollect, IList<int> CollectSend, IList<int> CollectTran, IList<int> MachineConfirm, IList<int> SignMachine, long TatId, IList<short> Type, long SampleShareId)
        {
            // The key set matches CheckTatDataExists, so a filter added to one map has to be added
            // to the other to keep the count and the rows in step.
            IDictionary _TatData = new Hashtable();
			_TatData.Add("Id", Id);
			_TatData.Add("SendLogId", SendLogId);
			_TatData.Add("ApplyExe", ApplyExe);
			_TatData.Add("CollectSign", CollectSign);
			_TatData.Add("SignSend", SignSend);
			_TatData.Add("ExeCollect", ExeCollect);
			_TatData.Add("CollectSend", CollectSend);
			_TatData.Add("CollectTran", CollectTran);
			_TatData.Add("MachineConfirm", MachineConfirm);
			_TatData.Add("SignMachine", SignMachine);
			_TatData.Add("TatId", TatId);
			_TatData.Add("Type", Type);
			_TatData.Add("SampleShareId", SampleShareId);
            IList<TatData> _TatDataList = SqlMapper.QueryForList<TatData>("TatData.GetTatDataInfo", _TatData);
            return _TatDataList;
        }
        
        /// <summary>
        /// 根据参数，检索
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>GetTatAnalysis[]</returns>
        public IList<GetTatAnalysis> GetTatAnalysis(int HspId, string BeginTime, string EndTime, string TimeLimit, IList<int> InspDep, IList<long> TatId, IList<long> FeeId, string StatisticsType)
        {
            // BeginTime, EndTime and TimeLimit stay strings and are neither parsed nor checked
            // here, so their format must be one the mapped statement accepts.
            IDictionary _TatData = new Hashtable();
            _TatData.Add("BeginTime", BeginTime);
			_TatData.Add("EndTime", EndTime);
			_TatData.Add("TimeLimit", TimeLimit);
			_TatData.Add("InspDep", InspDep);
			_TatData.Add("TatId", TatId);
			_TatData.Add("FeeId", FeeId);
			_TatData.Add("HspId", HspId);
			_TatData.Add("StatisticsType", StatisticsType);
			
            IList<GetTatAnalysis> AnalysisList = SqlMapper.QueryForList<GetTatAnalysis>("TatData.GetTatAnalysis", _TatData);
            return AnalysisList;
        }
        
        /// <summary>
        ///按时间段刷新tat_data表
        /// </summary>
        /// <param name="value">参数实体</param>
        
        
        public void PTatDataUpdateMap(string BeginTime, string EndTime)
        {
            // Uses a typed parameter object instead of a Hashtable, so the map reads the BeginTime
            // and EndTime properties by name.
            PTatDataUpdate pTatDataUpdate = new PTatDataUpdate();
            pTatDataUpdate.BeginTime = BeginTime;
            pTatDataUpdate.EndTime = EndTime;
            // Whatever QueryForObject returns is discarded, so the call matters only for what the
            // statement does on the database.
            SqlMapper.QueryForObject("TatData.PTatDataUpdateMap", pTatDataUpdate);
        }
	}
}
