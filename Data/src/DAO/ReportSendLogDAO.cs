/*
 * Wraps named iBATIS statements from the ReportSendLog map. They read, count, insert and update
 * report send-log records and feed the correction-rate table, chart and popup counts. Each method
 * passes either its single argument or a Hashtable built from its arguments to the SqlMapper
 * inherited from BaseIBatisDao, which the constructor sets up from SqlMap.config. Each result
 * comes back without further processing. The class declares no fields of its own, so its methods
 * need no particular call order.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;
using System.Collections;

namespace Data.DAO
{
    /// <summary>
    /// 报告首发踩踏记录数据访问类
    /// </summary>
    public class ReportSendLogDAO : BaseIBatisDao
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReportSendLogDAO()
            : base("SqlMap.config")
            {
            }

        /// <summary>
        ///  获取报告首发踩踏记录
        /// </summary>
        /// <param name="Id">报告首发ID</param>
        /// <returns>报告首发踩踏</returns>
        public ReportSendLog SearchSingleReportSendLog(long Id)
        {
            // The bare Id is the parameter object. The untyped result is cast directly, so a null
            // result stays null, and a result mapped to another class throws InvalidCastException
            // here.
            ReportSendLog tmp = (ReportSendLog)base.SqlMapper.QueryForObject("ReportSendLog.SearchSingleReportSendLog", Id);
            return tmp;
        }

        /// <summary>
        /// 按条件搜索报告首发踩踏记录
        /// </summary>
        /// <param name="_ReportSendLog">报告首发查询条件模型</param>
        /// <returns>报告首发踩踏</returns>
        public IList<PageKey> SearchReportSendLogByWhere(ReportSendLog _ReportSendLog)
        {
            // The whole ReportSendLog model is the condition object, and iBATIS reads its
            // properties by name. Matching rows are mapped to PageKey items rather than to full
            // ReportSendLog records.
            IList<PageKey> ordTypeList = base.SqlMapper.QueryForList<PageKey>("ReportSendLog.SearchReportSendLogByWhere", _ReportSendLog);
            return ordTypeList;
        }

        /// <summary>
        /// 按条件搜索报告首发踩踏记录
        /// </summary>
        /// <param name="Ids">报告首发ID集合</param>
        /// <returns>报告首发踩踏</returns>
        public IList<ReportSendLog> SearchReportSendLogByContent(IList<long> Ids)
        {
            // The id list itself is the parameter object. How an empty list behaves is decided by
            // the mapped statement, not by this method.
            IList<ReportSendLog> ordTypeList = base.SqlMapper.QueryForList<ReportSendLog>("ReportSendLog.SearchReportSendLogByContent", Ids);
            return ordTypeList;
        }

        /// <summary>
        /// 更新报告首发记录
        /// </summary>
        /// <param name="_ReportSendLog">报告首发模型</param>
        /// <returns>影响行数</returns>
        public int UpdateReportSendLog(ReportSendLog _ReportSendLog)
        {
            // Returns the affected-row count from the mapper, so zero means nothing was updated
            // and callers can test for that.
            return base.SqlMapper.Update("ReportSendLog.UpdateReportSendLog", _ReportSendLog);
        }

        /// <summary>
        /// 增加报告首发记录(无事务支持)
        /// </summary>
        /// <param name="_ReportSendLog">报告首发模型</param>
        public void InsertReportSendLog(ReportSendLog _ReportSendLog)
        {
            // The value returned by SqlMapper.Insert, such as any generated key, is discarded, so
            // callers get no new id from this method.
            base.SqlMapper.Insert("ReportSendLog.InsertReportSendLog", _ReportSendLog);
        }

        /// <summary>
        /// 根据条件查询报告首发数量
        /// </summary>
        /// <param name="Ids">报告首发ID集合</param>
        ///<returns>数量</returns>
        public int SearchReportSendLogCount(IList<long> Ids)
        {
            // The same id list shape as SearchReportSendLogById, but the statement's single scalar
            // result is read as an int count.
            return base.SqlMapper.QueryForObject<int>("ReportSendLog.SearchReportSendLogCount", Ids);
        }

        /// <summary>
        /// 根据Id查询报告首发
        /// </summary>
        /// <param name="Ids">报告首发ID集合</param>
        ///<returns>报告首发</returns>
        public IList<ReportSendLog> SearchReportSendLogById(IList<long> Ids)
        {
            // Takes the same parameter shape as SearchReportSendLogByContent but runs a different
            // mapped statement, so the two can return different rows for the same ids.
            IList<ReportSendLog> ordTypeList = base.SqlMapper.QueryForList<ReportSendLog>("ReportSendLog.SearchReportSendLogById", Ids);
            return ordTypeList;
        }

        /// <summary>
        /// 判断报告首发是否存在
        /// </summary>
        /// <param name="Id">报告首发ID</param>
        ///<returns>数量</returns>
        public int CheckReportSendLogExists(long Id, long OperId, IList<Int16> Type, long ReportBarcodeId)
        {
            // The non-generic Hashtable is keyed by the names the mapped statement looks up. Add
            // throws ArgumentException on a repeated key, so each name appears exactly once. The
            // Type list is stored as a single entry, not expanded.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("OperId", OperId);
            ht.Add("Type", Type);
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            return base.SqlMapper.QueryForObject<int>("ReportSendLog.CheckReportSendLogExists", ht);
        }

        /// <summary>
        /// 报告踩踏率分析表
        /// </summary>
        /// <param name="TimeLimit">年表</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="InspDep">送检科室</param>
        /// <param name="InspHspId">送检医院</param>
        /// <param name="ApplyDep">接收科室</param>
        /// <param name="InspType">送检类型</param>
        /// <param name="SampleType">标本类型</param>
        /// <param name="InspPro">检验专业</param>
        /// <param name="InspUser">审核医生</param>
        /// <param name="Machine">仪器类型</param>
        /// <param name="Type">1:报告总数2:已发出总数3:第三方首次发出4:第三方再次发出5:解释总数</param>
        /// <returns>取相应数据</returns>
        public IList<GetReportCorrectionInfo> GetReportCorrectionInfo(string TimeLimit, string BeginTime, string EndTime, int InspDep, int InspHspId, int ApplyDep, Int16 InspType, int SampleType, int InspPro, long InspUser, int Machine, Int16 Type)
        {
            // All twelve filters travel in one Hashtable. A misspelled key here is simply absent
            // at lookup time rather than a compile error, so key names must stay in step with the
            // mapped statement. Numeric filters are boxed exactly as given, zero included.
            IDictionary ht = new Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("BeginTime", BeginTime);
            ht.Add("EndTime", EndTime);
            ht.Add("InspDep", InspDep);
            ht.Add("InspHspId", InspHspId);
            ht.Add("ApplyDep", ApplyDep);
            ht.Add("InspType", InspType);
            ht.Add("SampleType", SampleType);
            ht.Add("InspPro", InspPro);
            ht.Add("InspUser", InspUser);
            ht.Add("Machine", Machine);
            ht.Add("Type", Type);
            // One call returns rows for a single Type code, so a caller wanting several measures
            // calls again with each code.
            IList<GetReportCorrectionInfo> ordTypeList = base.SqlMapper.QueryForList<GetReportCorrectionInfo>("ReportSendLog.GetReportCorrectionInfo", ht);

            // The mapper's list is returned as is, with no filtering or sorting here.
            return ordTypeList;
        }
        
        /// <summary>
        /// 报告踩踏图形报表
        /// </summary>
        /// <param name="TimeLimit">Today:今日,ThisWeek:本周,ThisMonth：本月,ThisYear：今年,ThisPeriod：本期,PassPeriod：往期</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="InspDep">送检科室</param>
        /// <param name="InspHspId">送检单位</param>
        /// <param name="Key">PartitionHospRptCorrRateChart:按医院区划分析统计,InspHospCorrRateChart：申请检验单位分析统计,InspTypeCorrRateChart:检验类别踩踏分析统计,SampleTypeCorrRateChart：申请检验标本分析统计,InspProjectCorrRateChart：检验项目踩踏分析统计,OperCorrRateChart：检验人踩踏分析统计,MachineCorrRateChart：检验仪器部门类型分析统计</param>
        /// <returns>取相应数据</returns>
        public IList<GetReportCorrectionChartInfo> GetReportCorrectionChartInfo(string TimeLimit, string BeginTime, string EndTime, int InspDep, int InspHspId, string Key)
        {
            // Key is passed through as a plain string; nothing here checks it against the listed
            // chart names before the query runs.
            IDictionary ht = new Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("BeginTime", BeginTime);
            ht.Add("EndTime", EndTime);
            ht.Add("InspDep", InspDep);
            ht.Add("InspHspId", InspHspId);
            ht.Add("Key", Key);
            // Rows are mapped to GetReportCorrectionChartInfo, a different result class from the
            // one the table query uses.
            IList<GetReportCorrectionChartInfo> ordTypeList = base.SqlMapper.QueryForList<GetReportCorrectionChartInfo>("ReportSendLog.GetReportCorrectionChartInfo", ht);

            return ordTypeList;
        }
        
        /// <summary>
        /// 取得报告踩踏率分析表弹出窗口数
        /// </summary>
        /// <param name="TimeLimit">年表</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="Type">1:报告总数2:已发出总数3:第三方首次发出4:第三方再次发出5:解释总数</param>
        /// <param name="DepId">送检科室</param>
        /// <param name="InspHspId">送检医院</param>
        /// <returns>报告踩踏率分析表弹出窗口数据</returns>
        public int GetCountCorrection(string TimeLimit, string BeginTime, string EndTime, IList<Int16> Type, int DepId, int InspHspId)
        {
            // Unlike GetReportCorrectionInfo, the department filter is stored under the key DepId,
            // and Type is a list of codes rather than a single code.
            IDictionary ht = new Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("BeginTime", BeginTime);
            ht.Add("EndTime", EndTime);
            ht.Add("Type", Type);
            ht.Add("DepId", DepId);
            ht.Add("InspHspId", InspHspId);
            // The count comes back as one int scalar read from the statement's result.
            return base.SqlMapper.QueryForObject<int>("ReportSendLog.GetCountCorrection", ht);
        }

        /// <summary>
        /// 根据条码取得最小的报告时间
        /// </summary>
        /// <param name="TimeLimit">年表</param>
        /// <param name="BarcodeId">条码</param>
        /// <returns>报告时间</returns>
        public DateTime GetReportTimeByBarcodeId(string TimeLimit, long BarcodeId)
        {
            // TimeLimit is passed alongside the barcode in the same dictionary, so the statement
            // receives both names.
            IDictionary ht = new Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("BarcodeId", BarcodeId);

            // The scalar is read as DateTime, a value type, so this method never returns null.
            return base.SqlMapper.QueryForObject<DateTime>("ReportSendLog.GetReportTimeByBarcodeId", ht);
        }

        /// <summary>
        /// 得到模板的操作人ID
        /// </summary>
        /// <param name="TemplateId">模板ID</param>
        /// <returns>用户ID</returns>
        public long GerOperIdByTemplateId(long TemplateId)
        {
            // TemplateId is the bare parameter object, and the single scalar result is read as a
            // long.
            return base.SqlMapper.QueryForObject<long>("ReportSendLog.GerOperIdByTemplateId", TemplateId);
        }
    }
}
