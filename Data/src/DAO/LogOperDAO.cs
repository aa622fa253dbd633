/*
 * Serves operation logs and the inspection trace queries built on them. It covers the
 * operation-type lookup, inserting log entries, and several key-then-content searches: operation
 * logs, sample wander records, and item, image, microbe, germ and drug result logs. It also has
 * per-barcode detail lookups. Filter methods pack their arguments into a Hashtable whose keys are
 * the names the mapped statements read, and return PageKey rows. The matching content methods take
 * a list of those ids and return full rows. No state is kept between calls; each method makes one
 * mapper call.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Newtonsoft.Json;


using Data.Model;
using Data.Common;

using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;

namespace Data.DAO
{
    public class LogOperDAO : BaseIBatisDao
    {
        /// <summary>
        /// Every method here uses the inherited SqlMapper; only the configuration file name is set
        /// up here.
        /// </summary>
        public LogOperDAO()
            : base("SqlMap.config")
        { }

        /// <summary>
        /// 获取日志操作类型
        /// </summary>
        public IList<LogOper> SearchLogOper()
        {
            // A null parameter object is passed because the statement takes no input; every row it
            // selects is returned.
            IList<LogOper> rea = SqlMapper.QueryForList<LogOper>("LogOper.SearchLogOper", null);
            return rea;
        }

        /// <summary>
        /// 新增日志
        /// </summary>
        public void InsertLogOper(LogOper logOper)
        {
            // Hands the whole LogOper model to the insert statement, which reads its properties;
            // nothing is returned.
            SqlMapper.Insert("LogOper.InsertLogOper", logOper);
        }

        /// <summary>
        /// 获取信息列表
        /// </summary>
        /// <param name="operType">操作类型</param>
        /// <param name="beginOperTime">开始时间</param>
        /// <param name="endOperTime">结束时间</param>
        /// <param name="TimeLimit">时间检索方式</param>
        /// <param name="operId">操作员编号</param>
        /// <param name="note">备注</param>
        public IList<PageKey> SearchLogOperByWhere(Int16 operType, string beginOperTime, string endOperTime, string TimeLimit, long operId, string note, int HspId)
        {
            // The keys, not the C# parameter names, are what the statement reads, and HspId
            // travels with the other filters even though the XML doc above does not list it.
            Hashtable ht = new Hashtable();
            ht.Add("OperType", operType);
            ht.Add("BeginOperTime", beginOperTime);
            ht.Add("EndOperTime", endOperTime);
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("OperId", operId);
            ht.Add("Note", note);
            ht.Add("HspId", HspId);
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("LogOper.SearchLogOperByWhere", ht);
            return list;
        }

        /// <summary>
        /// 日志信息
        /// </summary>
        public IList<SearchLogOperByContentM> SearchLogOperByContent(string TimeLimit, IList<long> Ids)
        {
            // TimeLimit travels with the ids, matching the TimeLimit argument SearchLogOperByWhere
            // takes, and both go into one Hashtable.
            Hashtable ht = new Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("Ids", Ids);
            IList<SearchLogOperByContentM> list = SqlMapper.QueryForList<SearchLogOperByContentM>("LogOper.SearchLogOperByContent", ht);
            return list;
        }

        /// <summary>
        /// 根据查询条件查询送检申请合并日志
        /// </summary>
        /// <param name="Barcode">条码号</param>
        public IList<PageKey> searchInspApplyGroupLogByWhere(string Barcode)
        {
            // The barcode string is passed bare as the parameter object, not inside a Hashtable.
            IList<PageKey> IList = SqlMapper.QueryForList<PageKey>("LogOper.SearchInspApplyGroupLogByWhere", Barcode);
            return IList;
        }

        /// <summary>
        /// 根据条件查询样本漂流Key
        /// </summary>

        public IList<PageKey> SearchLogSampleWanderByWhere(string TimeType, string BeginTime, string EndTime, string Barcode)
        {
            // This empty list is replaced by the query result further down, so the value returned
            // is whatever the mapper returns.
            IList<PageKey> IList = new List<PageKey>();
            IDictionary dic = new Hashtable();
            dic.Add("TimeType", TimeType);
            dic.Add("BeginTime", BeginTime);
            dic.Add("EndTime", EndTime);
            dic.Add("Barcode", Barcode);
            IList = SqlMapper.QueryForList<PageKey>("LogOper.SearchLogSampleWanderByWhere", dic);
            return IList;
        }

        /// <summary>
        /// 根据Key查询样本漂流记录
        /// </summary>
        public IList<SearchInspApplyGroupByApply> SearchLogSampleWanderContent(IList<long> ids)
        {
            // Takes a list of ids like those SearchLogSampleWanderByWhere returns and maps the
            // rows to SearchInspApplyGroupByApply.
            return SqlMapper.QueryForList<SearchInspApplyGroupByApply>("LogOper.SearchLogSampleWanderContent", ids);
        }

        /// <summary>
        /// 根据检验条码查询采集信息
        /// </summary>
        public IList<SearchInspCollectLog> SearchCollectLog(long BarcodeId)
        {
            // This and the next per-barcode lookups pass one long id bare as the parameter object.
            return SqlMapper.QueryForList<SearchInspCollectLog>("LogOper.SearchCollectLog", BarcodeId);
        }

        /// <summary>
        /// 根据检验条码查询送检信息
        /// </summary>
        public IList<SearchInspDeliverLog> SearchDeliverLog(long BarcodeId)
        {
            return SqlMapper.QueryForList<SearchInspDeliverLog>("LogOper.SearchDeliverLog", BarcodeId);
        }

        /// <summary>
        /// 根据检验条码查询审核信息
        /// </summary>
        public IList<SearchReportConfirmLog> SearchConfirmLog(long BarcodeId)
        {
            // The method name differs from the statement it runs: SearchConfirmLog runs
            // LogOper.SearchReportConfirmLog.
            return SqlMapper.QueryForList<SearchReportConfirmLog>("LogOper.SearchReportConfirmLog", BarcodeId);
        }

        /// <summary>
        /// 根据检验条码查询结果条码信息
        /// </summary>
        public IList<SearchReportBarcode> SearchReportBarcodeLog(long BarcodeId)
        {
            // Runs LogOper.ReportBarcodeLog, whose name differs from the method's name.
            return SqlMapper.QueryForList<SearchReportBarcode>("LogOper.ReportBarcodeLog", BarcodeId);
        }

        /// <summary>
        /// 根据检验条码查询结果信息
        /// </summary>
        public IList<SearchInspSignLog> SearchSignLog(long BarcodeId)
        {
            return SqlMapper.QueryForList<SearchInspSignLog>("LogOper.SearchSignLog", BarcodeId);
        }

        /// <summary>
        /// 根据结果条码查询检验结果
        /// </summary>
        public IList<ImageResultList> SearchImageList(long ReportBarcodeId)
        {
            // Takes a report barcode id, not an inspection barcode id, and runs
            // LogOper.SearchImageResultList.
            return SqlMapper.QueryForList<ImageResultList>("LogOper.SearchImageResultList", ReportBarcodeId);
        }

        /// <summary>
        /// 项目结果检验文件记录查询Key
        /// </summary>
        public IList<PageKey> SearchItemResultByWhere(string operType, string beginOperTime, string endOperTime, short Sex, string PatientName, string IdCard, string TemplateNumber)
        {
            // The operType argument is stored under the key TimeType, and the begin and end times
            // under BeginTime and EndTime. The statement sees only these key names.
            Hashtable ht = new Hashtable();
            ht.Add("TimeType", operType);
            ht.Add("BeginTime", beginOperTime);
            ht.Add("EndTime", endOperTime);
            ht.Add("TemplateNumber", TemplateNumber);
            ht.Add("Sex", Sex);
            ht.Add("PatientName", PatientName);
            ht.Add("IdCard", IdCard);

            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("LogOper.SearchItemResultByWhere", ht);
            return list;
        }

        /// <summary>
        /// 项目检验结果日志信息
        /// </summary>
        public IList<ItemResultLog> SearchItemResultByContent(IList<long> ids)
        {
            // Takes ids from the PageKey rows of the matching ByWhere search and returns
            // ItemResultLog rows.
            return SqlMapper.QueryForList<ItemResultLog>("LogOper.SearchItemResultByContent", ids);
        }

        /// <summary>
        ///  项目检验结果日志详细
        /// </summary>
        public IList<ItemResultDetails> ItemResultDetails(long ReportBarCodeId)
        {
            // The detail query is keyed by a report barcode id passed bare.
            return SqlMapper.QueryForList<ItemResultDetails>("LogOper.SearchItemResultByDetails", ReportBarCodeId);
        }

        /// <summary>
        /// 影像检验文件记录查询Key
        /// </summary>
        public IList<PageKey> SearchImageResultByWhere(string operType, string beginOperTime, string endOperTime, short Sex, string PatientName, string IdCard, string TemplateNumber)
        {
            // Uses the same seven keys as SearchItemResultByWhere; only the statement differs.
            Hashtable ht = new Hashtable();
            ht.Add("TimeType", operType);
            ht.Add("BeginTime", beginOperTime);
            ht.Add("EndTime", endOperTime);
            ht.Add("TemplateNumber", TemplateNumber);
            ht.Add("Sex", Sex);
            ht.Add("PatientName", PatientName);
            ht.Add("IdCard", IdCard);
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("LogOper.SearchImageResultByWhere", ht);
            return list;
        }



        /// <summary>
        ///影像检验结果记录详细
        /// </summary>
        public IList<ItemResultLog> SearchImageResultByContent(IList<long> ids)
        {
            // Returns ItemResultLog rows, the same row type as the item result content query.
            return SqlMapper.QueryForList<ItemResultLog>("LogOper.SearchImageResultByContent", ids);
        }


        /// <summary>
        /// 细菌检验文件记录查询Key
        /// </summary>
        public IList<PageKey> SearchMicrobeLogByWhere(string operType, string beginOperTime, string endOperTime, short Sex, string PatientName, string IdCard, string TemplateNumber)
        {
            // Uses the same seven-key filter layout as the item and image searches, for microbe
            // result records.
            Hashtable ht = new Hashtable();
            ht.Add("TimeType", operType);
            ht.Add("BeginTime", beginOperTime);
            ht.Add("EndTime", endOperTime);
            ht.Add("TemplateNumber", TemplateNumber);
            ht.Add("Sex", Sex);
            ht.Add("PatientName", PatientName);
            ht.Add("IdCard", IdCard);
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("LogOper.SearchMicrobeLogByWhere", ht);
            return list;
        }


        /// <summary>
        /// 细菌检验记录信息
        /// </summary>
        public IList<MicrobeResultLog> SearchMicrobeLogByContent(IList<long> ids)
        {
            // Takes ids from the PageKey rows of SearchMicrobeLogByWhere.
            return SqlMapper.QueryForList<MicrobeResultLog>("LogOper.SearchMicrobeLogByContent", ids);
        }

        /// <summary>
        /// 细菌检验日志详细
        /// </summary>
        public IList<MicroDetailResult> MicroResultDetails(long ReportBarCodeId)
        {
            // The detail rows are looked up by a report barcode id passed bare.
            return SqlMapper.QueryForList<MicroDetailResult>("LogOper.SearchMicroDetailResult", ReportBarCodeId);
        }

        /// <summary>
        /// 药敏菌检验文件记录查询Key
        /// </summary>
        public IList<PageKey> SearchGermLogByWhere(string operType, string beginOperTime, string endOperTime, short Sex, string PatientName, string IdCard, string TemplateNumber)
        {
            // Uses the same seven-key filter layout, run against the germ result statement.
            Hashtable ht = new Hashtable();
            ht.Add("TimeType", operType);
            ht.Add("BeginTime", beginOperTime);
            ht.Add("EndTime", endOperTime);
            ht.Add("TemplateNumber", TemplateNumber);
            ht.Add("Sex", Sex);
            ht.Add("PatientName", PatientName);
            ht.Add("IdCard", IdCard);
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("LogOper.SearchGermLogByWhere", ht);
            return list;
        }

        /// <summary>
        /// 药敏菌检验记录信息
        /// </summary>
        public IList<GermResultLog> SearchGermLogByContent(IList<long> ids)
        {
            // Returns GermResultLog rows, the same type GermResultDetails returns.
            return SqlMapper.QueryForList<GermResultLog>("LogOper.SearchGermLogByContent", ids);
        }




        /// <summary>
        /// 药敏菌药物检验文件记录查询Key
        /// </summary>
        public IList<PageKey> SearchMediLogByWhere(string operType, string beginOperTime, string endOperTime, short Sex, string PatientName, string IdCard, string TemplateNumber)
        {
            // Uses the same seven-key filter layout, run against the drug result statement.
            Hashtable ht = new Hashtable();
            ht.Add("TimeType", operType);
            ht.Add("BeginTime", beginOperTime);
            ht.Add("EndTime", endOperTime);
            ht.Add("TemplateNumber", TemplateNumber);
            ht.Add("Sex", Sex);
            ht.Add("PatientName", PatientName);
            ht.Add("IdCard", IdCard);
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("LogOper.SearchMediLogByWhere", ht);
            return list;
        }


        /// <summary>
        /// 药敏菌药物检验记录信息
        /// </summary>
        public IList<MediResultLog> SearchMediLogByContent(IList<long> ids)
        {
            // Takes ids from the PageKey rows of SearchMediLogByWhere.
            return SqlMapper.QueryForList<MediResultLog>("LogOper.SearchMediLogByContent", ids);
        }

        /// <summary>
        /// 药敏菌检验日志详细
        /// </summary>
        public IList<GermResultLog> GermResultDetails(long ReportBarCodeId)
        {
            // Per-report-barcode germ rows, mapped to the same GermResultLog type as the content
            // search.
            return SqlMapper.QueryForList<GermResultLog>("LogOper.SearchGermResultDetails", ReportBarCodeId);
        }

        /// <summary>
        /// 药敏菌药物结果信息
        /// </summary>
        public IList<MediResultLog> MediResultDetails(long ReportBarCodeId)
        {
            // Per-report-barcode drug rows, mapped to the same MediResultLog type as
            // SearchMediLogByContent.
            return SqlMapper.QueryForList<MediResultLog>("LogOper.SearchMediResultDetails", ReportBarCodeId);
        }
     

    }
}
