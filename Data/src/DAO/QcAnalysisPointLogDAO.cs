/*
 * Data access for QC point logs through the inherited SqlMapper, one method per
 * "QcAnalysisPointLog" statement. Most methods pass an Id, an ID list or a model object directly,
 * and the multi-filter ones pack their values into a Hashtable. The lookup by point ID tries
 * TimeLimit keys in order from "Cache" to "Year", the same way QcAnalysisPointDAO finds a single
 * point. GetQcPointStat takes TimeLimit from the caller instead of deriving it. PDbaBackTablesQc
 * wraps a starting point ID in a PDbaBackTablesQc object and returns the statement's integer
 * result.
 */
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;
using System;
using IBatisNet.Common;



namespace Data.DAO
{
  #region QC批记录日志

  /// <summary>
  /// Shares the "SqlMap.config" mapper setup with QcAnalysisPointDAO, so statement IDs from both
  /// maps resolve in the same configuration.
  /// </summary>
  public class QcAnalysisPointLogDAO : BaseIBatisDao
  {
    public QcAnalysisPointLogDAO()
      : base("SqlMap.config")
    {
    }


    #region Select
    /// <summary>
    /// 根据单ID查询单条QC图点日志
    /// </summary>
    /// <param name="Id">点号ID</param>
    /// <returns></returns>
    public QcAnalysisPointLog SearchSingleQcAnalysisPointLog(long Id)
    {

      // The single Id is passed unwrapped, unlike the lookup by point ID below, which sends a
      // TimeLimit as well.
      QcAnalysisPointLog _qcAnalysisPointLog = SqlMapper.QueryForObject<QcAnalysisPointLog>("QcAnalysisPointLog.SearchSingleQcAnalysisPointLog", Id);
      return _qcAnalysisPointLog;

    }
    #endregion

    #region Select
    /// <summary>
    /// 根据where查询QC图点日志
    /// </summary>
    /// <param name="_QcAnalysisPointLog">QcAnalysisPointLog字段内容</param>
    /// <returns></returns>
    public IList<PageKey> SearchQcAnalysisPointLogByWhere(QcAnalysisPointLog _QcAnalysisPointLog)
    {

      IList<PageKey> QcAnalysisPointLogList = SqlMapper.QueryForList<PageKey>("QcAnalysisPointLog.SearchQcAnalysisPointLogByWhere", _QcAnalysisPointLog);
      return QcAnalysisPointLogList;
    }
    #endregion

    #region Select
    /// <summary>
    /// 条件查询QC图点日志
    /// </summary>
    /// <param name="Ids">单ID列表</param>
    /// <returns></returns>
    public IList<QcAnalysisPointLog> SearchQcAnalysisPointLogByContent(IList<Int64> Ids)
    {

      IList<QcAnalysisPointLog> QcAnalysisPointLogList = SqlMapper.QueryForList<QcAnalysisPointLog>("QcAnalysisPointLog.SearchQcAnalysisPointLogByContent", Ids);
      return QcAnalysisPointLogList;
    }
    #endregion

    #region Modify
    /// <summary>
    /// 修改QC图点日志
    /// </summary>
    /// <param name="_QcAnalysisPointLog">QcAnalysisPointLog字段内容</param>
    /// <returns></returns>
    public int UpdateQcAnalysisPointLog(QcAnalysisPointLog _QcAnalysisPointLog)
    {

      // Returns the mapper's affected-row count unchanged.
      int affectedRowCount = SqlMapper.Update("QcAnalysisPointLog.UpdateQcAnalysisPointLog", _QcAnalysisPointLog);
      return affectedRowCount;
    }
    #endregion

    #region Insert
    /// <summary>
    /// 插入QC图点日志
    /// </summary>
    /// <param name="_QcAnalysisPointLog">QcAnalysisPointLog字段内容</param>

    public void InsertQcAnalysisPointLog(QcAnalysisPointLog _QcAnalysisPointLog)
    {

      SqlMapper.Insert("QcAnalysisPointLog.InsertQcAnalysisPointLog", _QcAnalysisPointLog);
    }
    #endregion

    #region SearchCount
    /// <summary>
    /// 统计QC图点日志总数
    /// </summary>
    /// <param name="Ids">单ID列表</param>
    /// <returns></returns>
    public int SearchQcAnalysisPointLogCount(IList<Int64> Ids)
    {
      // UpdateInfo in QcAnalysisPointDAO runs this same statement to verify inserted logs.
      int totalSize = SqlMapper.QueryForObject<int>("QcAnalysisPointLog.SearchQcAnalysisPointLogCount", Ids);
      return totalSize;
    }
    #endregion

    #region Select
    /// <summary>
    /// 根据QcAnalysisPointLog查询QC图点日志
    /// </summary>
    /// <param name="Ids">QcAnalysisPointLogId</param>
    /// <returns></returns>
    public IList<QcAnalysisPointLog> SearchQcAnalysisPointLogById(IList<Int64> Ids)
    {

      IList<QcAnalysisPointLog> qcAnalysisPointLogList = SqlMapper.QueryForList<QcAnalysisPointLog>("QcAnalysisPointLog.SearchQcAnalysisPointLogById", Ids);
      return qcAnalysisPointLogList;
    }
    #endregion

    #region Select
    /// <summary>
    /// 根据PointId异常信息状态获取质控结果数
    /// </summary>
    /// <returns></returns>
    public int CheckQcAnalysisPointLogExists(Int64 Id, Int64 PointId, IList<Int16> Status, Int64 OperaId, IList<int> OperaDepId, IList<Int16> Type)
    {
      // Both scalar and list filters go into one map, and the result is a count for the caller to
      // compare.
      IDictionary param = new Hashtable();
      param.Add("Id", Id);
      param.Add("PointId", PointId);
      param.Add("Status", Status);
      param.Add("OperaId", OperaId);
      param.Add("OperaDepId", OperaDepId);
      param.Add("Type", Type);
      int PointCount = SqlMapper.QueryForObject<int>("QcAnalysisPointLog.CheckQcAnalysisPointLogExists", param);
      return PointCount;
    }
    #endregion

    #region Select
    /// <summary>
    /// 根据QC图点号ID查询QC图点日志
    /// </summary>
    /// <param name="Ids">QcAnalysisPointId</param>
    /// <returns></returns>
    public IList<QcAnalysisPointLog> SearchQcAnalysisPointLogByPointId(IList<Int64> Ids)
    {

      IList<QcAnalysisPointLog> qcAnalysisPointLogList = SqlMapper.QueryForList<QcAnalysisPointLog>("QcAnalysisPointLog.SearchQcAnalysisPointLogByPointId", Ids);
      return qcAnalysisPointLogList;
    }
    #endregion

    #region Select
    /// <summary>
    /// 根据点号ID查询单条QC图点数据
    /// </summary>
    /// <param name="Id">点号ID</param>
    /// <returns></returns>
    public QcAnalysisPointLog SearchSingleQcAnalysisPointLogByPointId(long Id)
    {
      // The keys are tried in this order, and the first key that finds a log for the PointId wins.
      IList<string> listTimeLimit = new List<string>();
      listTimeLimit.Add("Cache");
      listTimeLimit.Add("Week");
      listTimeLimit.Add("Month");
      listTimeLimit.Add("3Month");
      listTimeLimit.Add("Year");
      // This instance is replaced on every pass, so the method returns null when all five queries
      // find nothing.
      QcAnalysisPointLog _QcAnalysisPointLog = new QcAnalysisPointLog();
      foreach (string key in listTimeLimit)
      {
        IDictionary param = new Hashtable();
        param.Add("PointId", Id);
        param.Add("TimeLimit", key);
        _QcAnalysisPointLog = SqlMapper.QueryForObject<QcAnalysisPointLog>("QcAnalysisPointLog.SearchSingleQcAnalysisPointLogByPointId", param);
        if (_QcAnalysisPointLog != null)
        {
          break;
        }
      }
      return _QcAnalysisPointLog;

    }
    #endregion

    #region 其他
    /// <summary>
    /// 获取质控统计值
    /// </summary>
    /// <param name="BeginTime"></param>
    /// <param name="EndTime"></param>
    /// <param name="TimeLimit"></param>
    /// <param name="HspId"></param>
    /// <param name="InspDep"></param>
    /// <param name="InspPro"></param>
    /// <param name="MachineId"></param>
    /// <returns></returns>
    public IList<GetQcPointStat> GetQcPointStat(string BeginTime, string EndTime, string TimeLimit, int HspId, int InspDep, int InspPro, int MachineId)
    {
      IDictionary param = new Hashtable();
      param.Add("BeginTime", BeginTime);
      param.Add("EndTime", EndTime);
      // TimeLimit is sent exactly as the caller gives it. No value is derived from BeginTime here.
      param.Add("TimeLimit", TimeLimit);
      param.Add("HspId", HspId);
      param.Add("InspDep", InspDep);
      param.Add("InspPro", InspPro);
      param.Add("MachineId", MachineId);

      IList<GetQcPointStat> ListInfo = SqlMapper.QueryForList<GetQcPointStat>("QcAnalysisPointLog.GetQcPointStat", param);
      return ListInfo;
    }
    #endregion


    #region pdbaBackTablesQc
    /// <summary>
    /// 备份qc数据
    /// </summary>
    /// <param name="BeginPointId">起始点号ID</param>
    /// <returns></returns>
    public Int32 PDbaBackTablesQc(Int64 BeginPointId)
    {
      // BeginPointId travels in a PDbaBackTablesQc object rather than a Hashtable, and the Int32
      // the statement returns is handed back unchanged.
      PDbaBackTablesQc call = new PDbaBackTablesQc();
      call.BeginPointId = BeginPointId;
      Int32 result = SqlMapper.QueryForObject<Int32>("QcAnalysisPointLog.PDbaBackTablesQc", call);
      return result;
    }
    #endregion
  }
  #endregion
}
