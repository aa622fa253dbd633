/*
 * Manages report retest relation rows, which pair an original template id with a retest template
 * id, through mapped statements in the "ReportRetestRelation" namespace. The simple methods pass
 * their arguments to SqlMapper and return its result, with PageKey keys from the ByWhere search
 * and full rows from ByContent or ById. DelRetest is the multi-step operation. In one transaction
 * it writes a barcode log, sets the template log and the relation for a retest template to status
 * 0, and updates the template's pipelining status. It commits only if each checked step affected
 * exactly one row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.DAO;
using Data.Common;
using Data.Model;
using Newtonsoft.Json;

namespace Data.DAO
{
    public class ReportRetestRelationDAO : BaseIBatisDao
    {
        public ReportRetestRelationDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 根据主键查找数据
        /// 日志：报告复查关系表
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns>返回对象</returns>
        public ReportRetestRelation SearchSingleReportRetestRelation(long Id)
        {
            var model = SqlMapper.QueryForObject<ReportRetestRelation>("ReportRetestRelation.SearchSingleReportRetestRelation", Id);
            return model;
        }

        /// <summary>
        /// 按条件查找数据
        /// 日志：报告复查关系表
        /// </summary>
        /// <param name="_ReportRetestRelation">查询条件对象</param>
        /// <returns>返回对象集合(主键集合)</returns>
        public IList<PageKey> SearchReportRetestRelationByWhere(ReportRetestRelation _ReportRetestRelation)
        {
            var modelList = SqlMapper.QueryForList<PageKey>("ReportRetestRelation.SearchReportRetestRelationByWhere", _ReportRetestRelation);
            return modelList;
        }

        /// <summary>
        /// 查询详细数据
        /// 日志：报告复查关系表
        /// </summary>
        /// <param name="Ids">查询条件对象集合</param>
        /// <returns>返回对象集合</returns>
        public IList<ReportRetestRelation> SearchReportRetestRelationByContent(IList<long> Ids)
        {
            var modelList = SqlMapper.QueryForList<ReportRetestRelation>("ReportRetestRelation.SearchReportRetestRelationByContent", Ids);
            return modelList;
        }

        /// <summary>
        /// 根据主键更新对象
        /// 日志：报告复查关系表
        /// </summary>
        /// <param name="_ReportRetestRelation">更新对象</param>
        /// <returns>影响行数</returns>
        public int UpdateReportRetestRelation(ReportRetestRelation _ReportRetestRelation)
        {
            var affectedRows = SqlMapper.Update("ReportRetestRelation.UpdateReportRetestRelation", _ReportRetestRelation);
            return affectedRows;
        }

        /// <summary>
        /// 插入到数据库
        /// 日志：报告复查关系表
        /// </summary>
        /// <param name="_ReportRetestRelation">插入对象</param>
        public void InsertReportRetestRelation(ReportRetestRelation _ReportRetestRelation)
        {
            SqlMapper.Insert("ReportRetestRelation.InsertReportRetestRelation", _ReportRetestRelation);
        }


        /// <summary>
        /// 查询插入条数
        /// 日志：报告复查关系表
        /// </summary>
        /// <param name="Ids">主键集合</param>
        /// <returns>条数</returns>
        public int SearchReportRetestRelationCount(IList<long> Ids)
        {
            int count = SqlMapper.QueryForObject<int>("ReportRetestRelation.SearchReportRetestRelationCount", Ids);
            return count;
        }

        #region 使用主键查询多条数据
        /// <summary>
        /// 使用主键查询多条数据
        /// 日志：报告复查关系表
        /// </summary>
        /// <param name="Ids">主键集合</param>
        /// <returns>返回对象集合</returns>
        public IList<ReportRetestRelation> SearchReportRetestRelationById(IList<long> Ids)
        {
            var modelList = SqlMapper.QueryForList<ReportRetestRelation>("ReportRetestRelation.SearchReportRetestRelationById", Ids);
            return modelList;
        }
        #endregion

        /// <summary>
        /// 检查条数
        /// 日志：报告复查关系表
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="TemplateNumber">TemplateNumber</param>
        /// <param name="TemplateId">TemplateId</param>
        /// <param name="Status">Status</param>
        /// <param name="OperaId">OperaId</param>
        /// <param name="OperaDepId">OperaDepId</param>
        /// <param name="RetestNumber">RetestNumber</param>
        /// <param name="RetestId">RetestId</param>
        /// <returns>条数</returns>
        public int CheckReportRetestRelationExists(long Id, IList<int> TemplateNumber, long TemplateId, IList<short> Status, long OperaId, IList<int> OperaDepId, IList<int> RetestNumber, long RetestId)
        {
            // TemplateNumber, Status, OperaDepId and RetestNumber are lists and the rest are
            // single ids. Each key must match the name used in the mapped statement.
            IDictionary parameters = new Hashtable();
            parameters.Add("Id", Id);
            parameters.Add("TemplateNumber", TemplateNumber);
            parameters.Add("TemplateId", TemplateId);
            parameters.Add("Status", Status);
            parameters.Add("OperaId", OperaId);
            parameters.Add("OperaDepId", OperaDepId);
            parameters.Add("RetestNumber", RetestNumber);
            parameters.Add("RetestId", RetestId);
            return SqlMapper.QueryForObject<int>("ReportRetestRelation.CheckReportRetestRelationExists", parameters);
        }

        #region 根据模板Id将复查关系表状态更新为0
        /// <summary>
        /// 根据模板Id将复查关系表状态更新为0
        /// </summary>
        /// <param name="TemplateId">复查模板Id</param>
        /// <returns>返回影响行数</returns>
        public int UpdateStatus0ByTemplateId(long TemplateId)
        {
            // Passes only the template id and returns how many relation rows the statement
            // changed. DelRetest runs the same statement and requires that count to be exactly 1.
            int i = SqlMapper.Update("ReportRetestRelation.UpdateStatus0ByTemplateId", TemplateId);
            return i;
        }
        #endregion

        #region 使用复查模板Id查找复查关系
        /// <summary>
        /// 使用复查模板Id查找复查关系
        /// </summary>
        /// <param name="RetestId">复查模板Id</param>
        /// <returns>返回单一对象</returns>
        public ReportRetestRelation GetInfoByRetestId(long RetestId)
        {
            // Looks up by the retest template id, not by the relation's own Id as
            // SearchSingleReportRetestRelation does.
            ReportRetestRelation model = SqlMapper.QueryForObject<ReportRetestRelation>("ReportRetestRelation.GetInfoByRetestId", RetestId);
            return model;
        }
        #endregion

        #region 检查重复的复查模板Id
        /// <summary>
        /// 检查重复的复查模板Id
        /// </summary>
        /// <param name="TemplateId">原模板Id</param>
        /// <param name="RetestId">复查模板Id</param>
        /// <returns>1：存在重复；0：不存在重复</returns>
        public int CheckSameNumberByTemplateId(long TemplateId, long RetestId=-1)
        {
            // Callers that omit RetestId pass -1.
            IDictionary parameters = new Hashtable();
            parameters.Add("TemplateId", TemplateId);
            parameters.Add("RetestId", RetestId);
            return SqlMapper.QueryForObject<int>("ReportRetestRelation.CheckSameNumberByTemplateId", parameters);
        }
        #endregion
        /// <summary>
        /// 删除复查
        /// </summary>
        public Int16 DelRetest(long RetestTemplateId, ReportBarcodeLog reportBarcodeLog)
        {
            // The steps run in a fixed order, each only while all earlier ones succeeded. First
            // the barcode log is inserted and counted back by its Id (-2 unless exactly 1). Next
            // the template log whose id is RetestTemplateId is set to status 0 (-4 unless one row
            // changed). Last, relation rows for that id are set to status 0 (-3 unless one row
            // changed). For example, if two relation rows carry that id, the last step sees 2,
            // rolls back and returns -3, which also undoes the barcode log and the template log
            // change.
            ISqlMapSession sqlMap;
            ISqlMapper mapper = this.SqlMapper;
            // The checks fail in the order -2, -4, -3, not in numeric order.
            Int16 ResultCode = 1;//1:成功，-1:失败，-2：插入资料日志失败，-3：删除复查关系失败，-4：删除复查模板失败
            int InsertResult = 0;
            // The argument to BeginTransaction depends on whether the mapper already holds a local
            // session.
            if (mapper.LocalSession == null)
            {
                sqlMap = mapper.BeginTransaction(true);  //true of false to decide whether the transaction will be committed or rolled back on Dispose  
            }
            else
            {
                sqlMap = mapper.BeginTransaction(false);
            }
            try
            {
                if (ResultCode.Equals(1))
                {
                    InsertResult = 0;
                    mapper.Insert("ReportBarcodeLog.InsertReportBarcodeLog", reportBarcodeLog);
                    IList<long> temjson = new List<long>();
                    temjson.Add(reportBarcodeLog.Id);
                    // The inserted row is counted back by the Id held on reportBarcodeLog after
                    // the insert.
                    InsertResult = mapper.QueryForObject<int>("ReportBarcodeLog.SearchReportBarcodeLogCount", temjson);
                    if (!InsertResult.Equals(1))
                    {
                        sqlMap.RollBackTransaction(false);
                        ResultCode = -2;
                    }
                }

                if (ResultCode.Equals(1))
                {
                    InsertResult = 0;
                    // Here InsertResult holds an update's affected-row count, not an insert count.
                    // RetestTemplateId is used as the template log's id.
                    InsertResult += mapper.Update("ReportTemplateLog.UpdateReportTemplateLogStatus0ById", RetestTemplateId);
                    if (!InsertResult.Equals(1))
                    {
                        sqlMap.RollBackTransaction(false);
                        ResultCode = -4;
                    }
                }

                if (ResultCode.Equals(1))
                {
                    InsertResult = 0;
                    // The same RetestTemplateId is passed as the template id that
                    // UpdateStatus0ByTemplateId filters on.
                    InsertResult += mapper.Update("ReportRetestRelation.UpdateStatus0ByTemplateId", RetestTemplateId);
                    if (!InsertResult.Equals(1))
                    {
                        sqlMap.RollBackTransaction(false);
                        ResultCode = -3;
                    }
                }
                if (ResultCode.Equals(1))
                {
                    // The affected-row count of this update is not checked, so it cannot change
                    // ResultCode. The map carries PipeliningStatus 0, CheckPipeliningStatus 1 and
                    // a one-element id list.
                    IDictionary ht = new Hashtable();
                    ht.Add("PipeliningStatus", 0);
                    ht.Add("CheckPipeliningStatus", 1);
                    ht.Add("Ids", new List<long>() { RetestTemplateId });
                    mapper.Update("ReportTemplateLog.UpdateReportTemplateLogPipeliningStatus", ht);
                }

                if (ResultCode.Equals(1))
                {
                    // Commits only after every checked step left ResultCode at 1.
                    sqlMap.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any exception rolls back every step and returns -1 rather than throwing.
                sqlMap.RollBackTransaction(false);
                ResultCode = -1;
            }
            finally
            {
                // Complete runs on every path to finish the session begun above.
                sqlMap.Complete();
            }
            return ResultCode;
        }
    }
}
