/*
 * Data access for QC chart points: every method hands a named "QcAnalysisPoint" or
 * "QcAnalysisPointLog" statement to the inherited SqlMapper, either passing a model, an ID list or
 * a single value directly, or first packing filters into a Hashtable. Most range queries also send
 * a "TimeLimit" key, which Util.GetTimeLimit derives from BeginTime, alongside the raw BeginTime
 * and EndTime strings. The single-point lookup instead tries a fixed sequence of TimeLimit keys
 * until one returns a row. The two UpdateInfo overloads reset log status, insert logs and insert
 * points inside one transaction. They check each insert by counting the new IDs and report the
 * outcome as 1, -1, -2 or -3.
 */
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using IBatisNet.Common;
using Data.Common;
using Data.Model;
using System;
using System.Data;
using System.Linq;

namespace Data.DAO
{
  #region QC批记录

  /// <summary>
  /// Every method here runs through the SqlMapper inherited from BaseIBatisDao, so they all share
  /// the mapper built from the configuration chosen in the constructor.
  /// </summary>
  public class QcAnalysisPointDAO : BaseIBatisDao
  {
    /// <summary>
    /// The "SqlMap.config" name given to the base selects the iBATIS configuration that must define
    /// every statement ID used in this class.
    /// </summary>
    public QcAnalysisPointDAO()
      : base("SqlMap.config")
    {
    }


    #region Select
    /// <summary>
    /// 根据点号ID查询单条QC图点数据
    /// </summary>
    /// <param name="Id">点号ID</param>
    /// <returns></returns>
    public QcAnalysisPoint SearchSingleQcAnalysisPoint(long Id)
    {
      // These are the TimeLimit keys tried in order. The loop stops at the first key whose query
      // returns a row, so a point that several keys can reach is always taken from the earliest
      // key in this list.
      IList<string> listTimeLimit = new List<string>();
      listTimeLimit.Add("Cache");
      listTimeLimit.Add("Week");
      listTimeLimit.Add("Month");
      listTimeLimit.Add("3Month");
      listTimeLimit.Add("Year");
      // Each pass of the loop overwrites this instance. If none of the five queries returns a row,
      // the method returns null from the last pass, not this empty object, so callers must check
      // for null.
      QcAnalysisPoint _qcAnalysisPoint = new QcAnalysisPoint();
      foreach (string key in listTimeLimit)
      {
        // Each pass builds a fresh map holding the same Id with only the current TimeLimit key.
        IDictionary param = new Hashtable();
        param.Add("Id", Id);
        param.Add("TimeLimit", key);
        _qcAnalysisPoint = SqlMapper.QueryForObject<QcAnalysisPoint>("QcAnalysisPoint.SearchSingleQcAnalysisPoint", param);
        if (_qcAnalysisPoint != null)
        {
          break;
        }
      }
      return _qcAnalysisPoint;

    }
    #endregion

    #region Select
    /// <summary>
    /// 根据where查询QC图点数据
    /// </summary>
    /// <param name="_QcAnalysisPoint">QcAnalysisPoint字段内容</param>
    /// <returns></returns>
    public IList<PageKey> SearchQcAnalysisPointByWhere(QcAnalysisPoint _QcAnalysisPoint)
    {

      // The whole model object is the parameter, and the statement returns PageKey rows rather
      // than points.
      IList<PageKey> QcAnalysisPointList = SqlMapper.QueryForList<PageKey>("QcAnalysisPoint.SearchQcAnalysisPointByWhere", _QcAnalysisPoint);
      return QcAnalysisPointList;
    }
    #endregion

    #region Select
    /// <summary>
    /// 条件查询QC图点数据
    /// </summary>
    /// <param name="Ids">单ID列表</param>
    /// <returns></returns>
    public IList<QcAnalysisPoint> SearchQcAnalysisPointByContent(IList<Int64> Ids)
    {

      // The ID list itself is the parameter object, with no wrapping map.
      IList<QcAnalysisPoint> QcAnalysisPointList = SqlMapper.QueryForList<QcAnalysisPoint>("QcAnalysisPoint.SearchQcAnalysisPointByContent", Ids);
      return QcAnalysisPointList;
    }
    #endregion

    #region Modify
    /// <summary>
    /// 修改QC图点数据
    /// </summary>
    /// <param name="_QcAnalysisPoint">QcAnalysisPoint字段内容</param>
    /// <returns></returns>
    public int UpdateQcAnalysisPoint(QcAnalysisPoint _QcAnalysisPoint)
    {

      // Returns the affected-row count the mapper reports, for the caller to check.
      int affectedRowCount = SqlMapper.Update("QcAnalysisPoint.UpdateQcAnalysisPoint", _QcAnalysisPoint);
      return affectedRowCount;
    }
    #endregion

    #region Insert
    /// <summary>
    /// 插入QC图点数据
    /// </summary>
    /// <param name="_QcAnalysisPoint">QcAnalysisPoint字段内容</param>
    public void InsertQcAnalysisPoint(QcAnalysisPoint _QcAnalysisPoint)
    {

      // Unlike the inserts in UpdateInfo, this insert has no count check and no transaction
      // handling of its own.
      SqlMapper.Insert("QcAnalysisPoint.InsertQcAnalysisPoint", _QcAnalysisPoint);
    }
    #endregion

    #region SearchCount
    /// <summary>
    /// 统计QC图点数据总数
    /// </summary>
    /// <param name="Ids">单ID列表</param>
    /// <returns></returns>
    public int SearchQcAnalysisPointCount(IList<Int64> Ids)
    {
      // Both UpdateInfo overloads use this same statement to confirm that the points they just
      // inserted exist.
      int totalSize = SqlMapper.QueryForObject<int>("QcAnalysisPoint.SearchQcAnalysisPointCount", Ids);
      return totalSize;
    }
    #endregion

    #region Select
    /// <summary>
    /// 根据QC图ID查询QC图点数据
    /// </summary>
    /// <param name="Ids">QcAnalysisPointId</param>
    /// <returns></returns>
    public IList<QcAnalysisPoint> SearchQcAnalysisPointById(IList<Int64> Ids)
    {

      // The ID list is passed unchanged as the parameter object.
      IList<QcAnalysisPoint> qcAnalysisPointList = SqlMapper.QueryForList<QcAnalysisPoint>("QcAnalysisPoint.SearchQcAnalysisPointById", Ids);
      return qcAnalysisPointList;
    }
    #endregion

    #region Select
    /// <summary>
    /// 根据QC图ID查询QC图点数据是否含有失控点失控规则
    /// </summary>
    /// <param name="Id">QcAnalysisPointId</param>
    /// <returns></returns>
    public int CheckQcAnalysisPointExists(long Id, IList<int> MachineId, long ReagentId, IList<int> ItemId, IList<short> Number, IList<short> LevelType, IList<short> RuleType, IList<short> ReceiveFlag, IList<short> FlagRandom, IList<short> Status)
    {
      // Scalars and lists go into one map, and the mapped statement decides which keys act as
      // filters.
      IDictionary param = new Hashtable();
      param.Add("Id", Id);
      param.Add("MachineId", MachineId);
      param.Add("ReagentId", ReagentId);
      param.Add("ItemId", ItemId);
      param.Add("Number", Number);
      param.Add("LevelType", LevelType);
      param.Add("RuleType", RuleType);
      param.Add("ReceiveFlag", ReceiveFlag);
      param.Add("FlagRandom", FlagRandom);
      param.Add("Status", Status);
      // The result is a row count rather than a flag. Callers test it themselves, for example
      // count > 0.
      int PointCount = SqlMapper.QueryForObject<int>("QcAnalysisPoint.CheckQcAnalysisPointExists", param);
      return PointCount;
    }
    #endregion

    #region Select
    /// <summary>
    /// 获取点的统计信息
    /// </summary>
    /// <param name="HspId"></param>
    /// <param name="MachineId"></param>
    /// <param name="ReagentId"></param>
    /// <param name="ItemId"></param>
    /// <param name="BeginTime"></param>
    /// <param name="EndTime"></param>
    /// <param name="LevelType"></param>
    /// <returns></returns>
    public IList<GetPointInfo> GetPointInfo(int HspId, int MachineId, IList<long> ReagentId, int ItemId, string BeginTime, string EndTime, IList<short> LevelType = null)
    {
      // HspId is sent here, and no other point query in this class sends it.
      IDictionary param = new Hashtable();
      param.Add("HspId", HspId);
      param.Add("MachineId", MachineId);
      param.Add("ReagentId", ReagentId);
      param.Add("ItemId", ItemId);
      param.Add("BeginTime", BeginTime);
      param.Add("EndTime", EndTime);
      // LevelType defaults to null, and a null value is still stored under its key.
      param.Add("LevelType", LevelType);

      // BeginTime goes straight to Util.GetTimeLimit. GetLoseControlPoint is the only method in
      // this class that falls back to "Cache" when BeginTime is empty.
      string TimeLimit = Util.GetTimeLimit(BeginTime);
      param.Add("TimeLimit", TimeLimit);

      IList<GetPointInfo> ListInfo = SqlMapper.QueryForList<GetPointInfo>("QcAnalysisPoint.GetPointInfo", param);
      return ListInfo;
    }

    /// <summary>
    /// 获取实测值
    /// </summary>
    /// <param name="MachineId"></param>
    /// <param name="ReagentId"></param>
    /// <param name="ItemId"></param>
    /// <param name="BeginTime"></param>
    /// <param name="EndTime"></param>
    /// <param name="LevelType"></param>
    /// <param name="TopNumber"></param>
    /// <param name="RuleType"></param>
    /// <returns></returns>
    public IList<decimal> GetPointResultInfo(int MachineId, IList<long> ReagentId, int ItemId, string BeginTime, string EndTime, short LevelType, int TopNumber = -1, IList<short> RuleType = null)
    {
      IDictionary param = new Hashtable();
      param.Add("MachineId", MachineId);
      param.Add("ReagentId", ReagentId);
      param.Add("ItemId", ItemId);
      param.Add("BeginTime", BeginTime);
      param.Add("EndTime", EndTime);
      param.Add("LevelType", LevelType);
      // The default TopNumber of -1 is sent as is, and the statement decides what -1 means.
      param.Add("TopNumber", TopNumber);
      param.Add("RuleType", RuleType);

      string TimeLimit = Util.GetTimeLimit(BeginTime);
      param.Add("TimeLimit", TimeLimit);

      IList<decimal> ListInfo = SqlMapper.QueryForList<decimal>("QcAnalysisPoint.GetPointResultInfo", param);
      return ListInfo;
    }

    /// <summary>
    /// 绘制QC图表
    /// </summary>
    /// <param name="MachineId"></param>
    /// <param name="ReagentId"></param>
    /// <param name="ItemId"></param>
    /// <param name="BeginTime"></param>
    /// <param name="EndTime"></param>
    /// <param name="LevelType"></param>
    /// <param name="Id"></param>
    /// <param name="RuleType"></param>
    /// <returns></returns>
    public IList<GetPointChartInfo> GetPointChartInfo(int MachineId, IList<long> ReagentId, int ItemId, string BeginTime, string EndTime, short LevelType, IList<long> Id, IList<short> RuleType = null)
    {
      IDictionary param = new Hashtable();
      param.Add("MachineId", MachineId);
      param.Add("ReagentId", ReagentId);
      param.Add("ItemId", ItemId);
      param.Add("BeginTime", BeginTime);
      param.Add("EndTime", EndTime);
      param.Add("LevelType", LevelType);
      // Id is a list here, alongside a single LevelType.
      param.Add("Id", Id);
      param.Add("RuleType", RuleType);

      string TimeLimit = Util.GetTimeLimit(BeginTime);
      param.Add("TimeLimit", TimeLimit);

      IList<GetPointChartInfo> ListInfo = SqlMapper.QueryForList<GetPointChartInfo>("QcAnalysisPoint.GetPointChartInfo", param);
      return ListInfo;
    }

    /// <summary>
    /// 获取内存图
    /// </summary>
    /// <param name="MachineId"></param>
    /// <param name="ReagentId"></param>
    /// <param name="ItemId"></param>
    /// <param name="BeginTime"></param>
    /// <param name="EndTime"></param>
    /// <param name="LevelType"></param>
    /// <param name="TopNumber"></param>
    /// <param name="RuleType"></param>
    /// <returns></returns>
    public IList<GetPointResultChartInfo> GetPointResultChartInfo(int MachineId, long ReagentId, int ItemId, string BeginTime, string EndTime, short LevelType, int TopNumber = -1, IList<short> RuleType = null)
    {
      // ReagentId is a single long in this method, while most other range queries take a list.
      IDictionary param = new Hashtable();
      param.Add("MachineId", MachineId);
      param.Add("ReagentId", ReagentId);
      param.Add("ItemId", ItemId);
      param.Add("BeginTime", BeginTime);
      param.Add("EndTime", EndTime);
      param.Add("LevelType", LevelType);
      param.Add("TopNumber", TopNumber);
      param.Add("RuleType", RuleType);

      string TimeLimit = Util.GetTimeLimit(BeginTime);
      param.Add("TimeLimit", TimeLimit);

      IList<GetPointResultChartInfo> ListInfo = SqlMapper.QueryForList<GetPointResultChartInfo>("QcAnalysisPoint.GetPointResultChartInfo", param);
      return ListInfo;
    }

    /// <summary>
    /// 更新信息
    /// </summary>
    /// <param name="PointId"></param>
    /// <param name="_QcAnalysisPointLog"></param>
    /// <param name="_QcAnalysisPoint"></param>
    /// <returns></returns>
    public short UpdateInfo(Int64 PointId, QcAnalysisPointLog _QcAnalysisPointLog, QcAnalysisPoint _QcAnalysisPoint)
    {
      // If the mapper has no local session, BeginTransaction(true) opens a connection. Otherwise
      // BeginTransaction(false) reuses the connection already held.
      ISqlMapper mapper = this.SqlMapper;
      ISqlMapSession session;
      //开启事务
      if (mapper.LocalSession == null)
      {
        session = mapper.BeginTransaction(true);
      }
      else
      {
        session = mapper.BeginTransaction(false);
      }

      // The outcome codes are 1 for committed, -2 for a log count mismatch, -3 for a point count
      // mismatch and -1 for any exception. Each later step runs only while result is still 1.
      short result = 1;
      int affectedRowCount = 0;

      try
      {
        // A PointId of -1 skips the status reset, so new rows are inserted without touching older
        // logs for that point.
        if (result == 1 && PointId != -1)
        {
          affectedRowCount = 0;
          //将此点日志status更新为0
          IList<Int64> listPointId = new List<Int64>();
          listPointId.Add(PointId);
          // The update's affected count is not checked, so a PointId with no logs still proceeds.
          mapper.Update("QcAnalysisPointLog.UpdateStatus0ByPointId", listPointId);
        }

        if (result == 1)
        {
          affectedRowCount = 0;
          //插入Log
          mapper.Insert("QcAnalysisPointLog.InsertQcAnalysisPointLog", _QcAnalysisPointLog);
          IList<Int64> listTestId = new List<Int64>();
          listTestId.Add(_QcAnalysisPointLog.Id);
          affectedRowCount = mapper.QueryForObject<int>("QcAnalysisPointLog.SearchQcAnalysisPointLogCount", listTestId);
          if (!affectedRowCount.Equals(listTestId.Count))
          {
            // After a rollback, result is no longer 1, so the point insert and the commit are both
            // skipped.
            session.RollBackTransaction(false);
            result = -2;
          }
        }

        if (result == 1)
        {
          affectedRowCount = 0;
          //插入点index
          mapper.Insert("QcAnalysisPoint.InsertQcAnalysisPoint", _QcAnalysisPoint);
          IList<Int64> listTestId = new List<Int64>();
          listTestId.Add(_QcAnalysisPoint.Id);
          affectedRowCount = mapper.QueryForObject<int>("QcAnalysisPoint.SearchQcAnalysisPointCount", listTestId);
          if (!affectedRowCount.Equals(listTestId.Count))
          {
            session.RollBackTransaction(false);
            result = -3;
          }
        }

        if (result == 1)
        {
          // The commit happens only when the reset and both insert checks passed.
          session.CommitTransaction(false);
        }
      }
      catch (Exception)
      {
        // Any exception from the steps above is caught here, and the method rolls back and returns
        // -1 instead of throwing.
        session.RollBackTransaction(false);
        result = -1;
      }
      finally
      {
        // Complete runs on every path, including after commit, rollback or an exception.
        session.Complete();
      }
      return result;
    }

    /// <summary>
    /// 更新信息[多条件查询了，先将之前状态为1的结果设为状态0，再插入当前数据库状态为1的结果，重复的点会被顶掉]
    /// </summary>
    ///<param name="listPointId"></param>
    /// <param name="listQcAnalysisPointLog"></param>
    /// <param name="listQcAnalysisPoint"></param>
    /// <returns></returns>
    public short UpdateInfo(IList<Int64> listPointId, IList<QcAnalysisPointLog> listQcAnalysisPointLog, IList<QcAnalysisPoint> listQcAnalysisPoint)
    {
      // This batch version works the same way as the single-point UpdateInfo above, but takes
      // lists of point IDs, logs and points.
      ISqlMapper mapper = this.SqlMapper;
      ISqlMapSession session;
      //开启事务
      if (mapper.LocalSession == null)
      {
        session = mapper.BeginTransaction(true);
      }
      else
      {
        session = mapper.BeginTransaction(false);
      }

      short result = 1;
      int affectedRowCount = 0;

      try
      {
        // An empty listPointId skips the status reset. A null list throws inside the try block, so
        // the call returns -1 after rollback.
        if (result == 1 && !listPointId.Count.Equals(0))
        {
          affectedRowCount = 0;
          //将此点日志status更新为0
          affectedRowCount = mapper.Delete("QcAnalysisPointLog.UpdateStatus0ByPointId", listPointId);
        }

        // An empty log list skips both the insert and its count check.
        if (result == 1 && listQcAnalysisPointLog.Count > 0)
        {
          affectedRowCount = 0;
          //插入Log
          foreach (QcAnalysisPointLog _QcAnalysisPointLog in listQcAnalysisPointLog)
          {
            mapper.Insert("QcAnalysisPointLog.InsertQcAnalysisPointLog", _QcAnalysisPointLog);
          }
          // The count found must equal the number of logs. For example, inserting 3 logs requires
          // the count query over their 3 Ids to return 3, or the method returns -2.
          IList<Int64> listTestId = listQcAnalysisPointLog.Select(key => key.Id).ToList();
          affectedRowCount = mapper.QueryForObject<int>("QcAnalysisPointLog.SearchQcAnalysisPointLogCount", listTestId);
          if (!affectedRowCount.Equals(listQcAnalysisPointLog.Count))
          {
            session.RollBackTransaction(false);
            result = -2;
          }
        }

        // An empty point list skips the point insert and its check, so a call with all three lists
        // empty commits without doing any work.
        if (result == 1 && listQcAnalysisPoint.Count > 0)
        {
          affectedRowCount = 0;
          //插入点index
          foreach (QcAnalysisPoint _QcAnalysisPoint in listQcAnalysisPoint)
          {
            mapper.Insert("QcAnalysisPoint.InsertQcAnalysisPoint", _QcAnalysisPoint);
          }
          IList<Int64> listTestId = listQcAnalysisPoint.Select(key => key.Id).ToList();
          affectedRowCount = mapper.QueryForObject<int>("QcAnalysisPoint.SearchQcAnalysisPointCount", listTestId);
          // The point count is compared with listQcAnalysisPoint.Count, and a mismatch rolls back
          // with -3.
          if (!affectedRowCount.Equals(listQcAnalysisPoint.Count))
          {
            session.RollBackTransaction(false);
            result = -3;
          }
        }

        if (result == 1)
        {
          // The commit is reached only if every non-empty step passed its check.
          session.CommitTransaction(false);
        }
      }
      catch (Exception)
      {
        session.RollBackTransaction(false);
        result = -1;
      }
      finally
      {
        session.Complete();
      }
      return result;
    }

    /// <summary>
    /// 获取id列表
    /// </summary>
    /// <param name="MachineId"></param>
    /// <param name="ReagentId"></param>
    /// <param name="ItemId"></param>
    /// <param name="BeginTime"></param>
    /// <param name="EndTime"></param>
    /// <param name="RuleFlag"></param>
    /// <param name="CheckFlag"></param>
    /// <param name="LevelType"></param>
    /// <returns></returns>
    public IList<long> GetIdsByMachineIdReagentIdItemIdTime(int MachineId, IList<long> ReagentId, int ItemId, string BeginTime, string EndTime, short RuleFlag = 1, short CheckFlag = 1, short LevelType = -1)
    {
      // The defaults RuleFlag 1, CheckFlag 1 and LevelType -1 are always sent. The statement
      // decides whether -1 disables the level filter.
      IDictionary param = new Hashtable();
      param.Add("MachineId", MachineId);
      param.Add("ReagentId", ReagentId);
      param.Add("ItemId", ItemId);
      param.Add("BeginTime", BeginTime);
      param.Add("EndTime", EndTime);
      param.Add("RuleFlag", RuleFlag);
      param.Add("CheckFlag", CheckFlag);
      param.Add("LevelType", LevelType);

      string TimeLimit = Util.GetTimeLimit(BeginTime);
      param.Add("TimeLimit", TimeLimit);

      IList<long> list = SqlMapper.QueryForList<long>("QcAnalysisPoint.GetIdsByMachineIdReagentIdItemIdTime", param);
      return list;
    }

    /// <summary>
    /// 获取质控点的关键信息
    /// </summary>
    /// <param name="MachineId"></param>
    /// <param name="ReagentId"></param>
    /// <param name="ItemId"></param>
    /// <param name="BeginTime"></param>
    /// <param name="EndTime"></param>
    /// <param name="LevelType"></param>
    /// <param name="RuleType"></param>
    /// <returns></returns>
    public IList<QcAnalysisPoint> GetPointAllInfo(int MachineId, IList<long> ReagentId, int ItemId, string BeginTime, string EndTime, short LevelType, IList<short> RuleType = null)
    {
      // The query returns full QcAnalysisPoint rows instead of the summary types used by the other
      // range queries.
      IDictionary param = new Hashtable();
      param.Add("MachineId", MachineId);
      param.Add("ReagentId", ReagentId);
      param.Add("ItemId", ItemId);
      param.Add("BeginTime", BeginTime);
      param.Add("EndTime", EndTime);
      param.Add("LevelType", LevelType);
      param.Add("RuleType", RuleType);

      string TimeLimit = Util.GetTimeLimit(BeginTime);
      param.Add("TimeLimit", TimeLimit);

      IList<QcAnalysisPoint> ListInfo = SqlMapper.QueryForList<QcAnalysisPoint>("QcAnalysisPoint.GetPointAllInfo", param);
      return ListInfo;
    }

    /// <summary>
    /// 条件查询QC图点数据
    /// </summary>
    /// <param name="MachineId"></param>
    /// <param name="ReagentId"></param>
    /// <param name="ItemId"></param>
    /// <param name="LevelType"></param>
    /// <param name="TimeRange"></param>
    /// <param name="Date"></param>
    /// <returns></returns>
    public IList<long> GetIdByMachineReagentItemNumberLevelType(int MachineId, long ReagentId, int ItemId, short LevelType, string TimeRange, string Date)
    {
      // No TimeLimit is derived here. TimeRange and Date come from the caller as strings and pass
      // through unchanged.
      IDictionary param = new Hashtable();
      param.Add("MachineId", MachineId);
      param.Add("ReagentId", ReagentId);
      param.Add("ItemId", ItemId);
      param.Add("LevelType", LevelType);
      param.Add("TimeRange", TimeRange);
      param.Add("Date", Date);
      IList<long> ListInfo = SqlMapper.QueryForList<long>("QcAnalysisPoint.GetIdByMachineReagentItemNumberLevelType", param);
      return ListInfo;
    }
    #endregion
    #region 查询说明
    /// <summary>
    /// 统计
    /// </summary>
    /// <param name="BeginTime"></param>
    /// <param name="EndTime"></param>
    /// <param name="MachineId"></param>
    /// <returns></returns>
    public IList<GetAnalysisPointStatistics> SearchAnalysisPointStatistics(string BeginTime, string EndTime, int MachineId)
    {
      IDictionary param = new Hashtable();
      // TimeLimit is computed inline from BeginTime, and so it still requires a BeginTime that
      // Util.GetTimeLimit accepts.
      param.Add("TimeLimit", Util.GetTimeLimit(BeginTime));
      param.Add("BeginTime", BeginTime);
      param.Add("EndTime", EndTime);
      param.Add("MachineId", MachineId);

      return SqlMapper.QueryForList<GetAnalysisPointStatistics>("QcAnalysisPoint.SearchAnalysisPointStatistics", param);
    }

    /// <summary>
    /// 统计
    /// </summary>
    /// <param name="BeginTime"></param>
    /// <param name="EndTime"></param>
    /// <param name="MachineId"></param>
    /// <param name="ItemId"></param>
    /// <returns></returns>
    public IList<SearchAnalysisPointDetail> SearchAnalysisPointDetailByLow(string BeginTime, string EndTime, int MachineId, int ItemId)
    {
      // This method differs from SearchAnalysisPointDetailByWarn only in the statement ID it runs.
      IDictionary param = new Hashtable();
      param.Add("TimeLimit", Util.GetTimeLimit(BeginTime));
      param.Add("BeginTime", BeginTime);
      param.Add("EndTime", EndTime);
      param.Add("MachineId", MachineId);
      param.Add("ItemId", ItemId);

      return SqlMapper.QueryForList<SearchAnalysisPointDetail>("QcAnalysisPoint.SearchAnalysisPointDetailByLow", param);
    }

    /// <summary>
    /// 统计
    /// </summary>
    /// <param name="BeginTime"></param>
    /// <param name="EndTime"></param>
    /// <param name="MachineId"></param>
    /// <param name="ItemId"></param>
    /// <returns></returns>
    public IList<SearchAnalysisPointDetail> SearchAnalysisPointDetailByWarn(string BeginTime, string EndTime, int MachineId, int ItemId)
    {
      // The parameters are the same as in SearchAnalysisPointDetailByLow; only the mapped
      // statement changes.
      IDictionary param = new Hashtable();
      param.Add("TimeLimit", Util.GetTimeLimit(BeginTime));
      param.Add("BeginTime", BeginTime);
      param.Add("EndTime", EndTime);
      param.Add("MachineId", MachineId);
      param.Add("ItemId", ItemId);

      return SqlMapper.QueryForList<SearchAnalysisPointDetail>("QcAnalysisPoint.SearchAnalysisPointDetailByWarn", param);
    }
    #endregion

    #region 获取失控点信息
    /// <summary>
    /// 获取失控点信息
    /// </summary>
    /// <param name="MachineId"></param>
    /// <param name="ReagentId"></param>
    /// <param name="ItemId"></param>
    /// <param name="BeginTime"></param>
    /// <param name="EndTime"></param>
    /// <param name="Id"></param>
    /// <returns></returns>
    public IList<GetLoseControlPoint> GetLoseControlPoint(int MachineId, IList<long> ReagentId, int ItemId, string BeginTime, string EndTime, long Id = 0)
    {
      // Id defaults to 0 and is always sent.
      IDictionary param = new Hashtable();
      param.Add("MachineId", MachineId);
      param.Add("ReagentId", ReagentId);
      param.Add("ItemId", ItemId);
      param.Add("BeginTime", BeginTime);
      param.Add("EndTime", EndTime);
      param.Add("Id", Id);

      // A null or empty BeginTime defaults TimeLimit to "Cache" and skips Util.GetTimeLimit. Any
      // other value is converted as usual.
      string TimeLimit = "Cache";
      if (!string.IsNullOrEmpty(BeginTime))
      {
        TimeLimit = Util.GetTimeLimit(BeginTime);
      }
      param.Add("TimeLimit", TimeLimit);

      IList<GetLoseControlPoint> ListInfo = SqlMapper.QueryForList<GetLoseControlPoint>("QcAnalysisPoint.GetLoseControlPoint", param);
      return ListInfo;
    }

    /// <summary>
    /// 获取质控汇总信息
    /// </summary>
    /// <param name="MachineId"></param>
    /// <param name="BeginTime"></param>
    /// <param name="EndTime"></param>
    /// <returns></returns>
    public IList<GetQcSummaryInfo> GetQcSummaryInfo(int MachineId, string BeginTime, string EndTime)
    {
      // The query filters only by machine and date range, plus the derived TimeLimit.
      IDictionary param = new Hashtable();
      param.Add("MachineId", MachineId);
      param.Add("BeginTime", BeginTime);
      param.Add("EndTime", EndTime);
      string TimeLimit = Util.GetTimeLimit(BeginTime);
      param.Add("TimeLimit", TimeLimit);
      return SqlMapper.QueryForList<GetQcSummaryInfo>("QcAnalysisPoint.GetQcSummaryInfo", param);
    }

    #region 获取质控点信息，按控水平分组
    /// <summary>
    /// 获取质控点信息，按控水平分组
    /// </summary>
    /// <param name="MachineId"></param>
    /// <param name="ReagentId"></param>
    /// <param name="BeginTime"></param>
    /// <param name="EndTime"></param>
    /// <param name="LevelType"></param>
    /// <returns></returns>
    public IList<GetPointInfoByLevelType> GetPointInfoByLevelType(int MachineId, IList<long> ReagentId, string BeginTime, string EndTime, IList<short> LevelType)
    {
      // LevelType is a list here, and no ItemId is sent.
      IDictionary param = new Hashtable();
      param.Add("MachineId", MachineId);
      param.Add("ReagentId", ReagentId);
      param.Add("BeginTime", BeginTime);
      param.Add("EndTime", EndTime);
      param.Add("LevelType", LevelType);

      string TimeLimit = Util.GetTimeLimit(BeginTime);
      param.Add("TimeLimit", TimeLimit);

      IList<GetPointInfoByLevelType> ListInfo = SqlMapper.QueryForList<GetPointInfoByLevelType>("QcAnalysisPoint.GetPointInfoByLevelType", param);
      return ListInfo;
    }
    #endregion
    #endregion
  }
  #endregion
}
