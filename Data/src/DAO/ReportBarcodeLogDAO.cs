/*
 * Gives the program typed access to ReportBarcodeLog data and to a set of report, barcode and
 * statistics queries, each run as a named statement through the SqlMapper inherited from
 * BaseIBatisDao. Every public method makes one round trip. It packs its arguments as a single
 * value, a model object, a typed parameter object or a Hashtable of named entries, and passes them
 * to the statement whose id is "ReportBarcodeLog." plus the operation name. The class declares no
 * fields of its own, so its methods can be called in any order. Several methods come in pairs: one
 * returns only keys, and another turns a list of keys into full rows.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    ///<summary>
    ///ReportBarcodeLog, 模块名:
    ///公共表,GALTEVO_HISSQLAPPLY,增加检查/检验申请单表
    ///</summary>
    public class ReportBarcodeLogDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the name SqlMap.config to the BaseIBatisDao constructor; every statement id used
        /// in this class has to be defined for the mapper built from that setting.
        /// </summary>
        public ReportBarcodeLogDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 根据主键,查询单条记录, 模块名:辅助方法
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns></returns>
        public Data.Model.ReportBarcodeLog SearchSingleReportBarcodeLog(long Id)
        {
            // QueryForObject expects at most one row for the key, so the statement must not match
            // more than one record for a single Id.
            Data.Model.ReportBarcodeLog _ReportBarcodeLog = SqlMapper.QueryForObject<Data.Model.ReportBarcodeLog>("ReportBarcodeLog.SearchSingleReportBarcodeLog", Id);
            return _ReportBarcodeLog;
        }
        /// <summary>
        /// 根据条件,查询所有符合条件记录, 模块名:辅助方法
        /// </summary>
        /// <returns></returns>
        public IList<Data.Common.PageKey> SearchReportBarcodeLogByWhere(Data.Model.ReportBarcodeLog _ReportBarcodeLog)
        {
            // The result is a list of PageKey rather than ReportBarcodeLog, so only keys of
            // matching records come back. The model object is the whole parameter, and its
            // property values feed the statement's filter. Full rows for a chosen set of keys come
            // from SearchReportBarcodeLogByContent or SearchReportBarcodeLogById, which take an id
            // list.
            IList<Data.Common.PageKey> listReportBarcodeLog = SqlMapper.QueryForList<Data.Common.PageKey>("ReportBarcodeLog.SearchReportBarcodeLogByWhere", _ReportBarcodeLog);
            return listReportBarcodeLog;
        }
        /// <summary>
        /// 根据主键,查询列表详细, 模块名:新建/修改
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns></returns>
        public IList<Data.Model.ReportBarcodeLog> SearchReportBarcodeLogByContent(IList<long> Ids)
        {
            // The id list itself is the parameter object, with no Hashtable around it, so the
            // statement addresses the list as its root value rather than by a key name.
            IList<Data.Model.ReportBarcodeLog> listReportBarcodeLog = SqlMapper.QueryForList<Data.Model.ReportBarcodeLog>("ReportBarcodeLog.SearchReportBarcodeLogByContent", Ids);
            return listReportBarcodeLog;
        }
        /// <summary>
        /// 更新ReportBarcodeLog,根据主键, 模块:基础及设置--检查项目管理
        /// </summary>
        /// <param name="_ReportBarcodeLog">ReportBarcodeLog Model</param>
        public int UpdateReportBarcodeLog(Data.Model.ReportBarcodeLog _ReportBarcodeLog)
        {
            // Returns the row count that SqlMapper.Update reports; 0 means the statement matched
            // no row for the model's key.
            return SqlMapper.Update("ReportBarcodeLog.UpdateReportBarcodeLog", _ReportBarcodeLog);
        }
        /// <summary>
        /// 添加ReportBarcodeLog, 模块:基础及设置--检查项目管理
        /// </summary>
        /// <param name="_ReportBarcodeLog">ReportBarcodeLog Model</param>
        public void InsertReportBarcodeLog(Data.Model.ReportBarcodeLog _ReportBarcodeLog)
        {
            // The object that SqlMapper.Insert returns is not passed on, so a caller that needs
            // the new key must read it from the model, if the insert statement writes it back.
            SqlMapper.Insert("ReportBarcodeLog.InsertReportBarcodeLog", _ReportBarcodeLog);
        }
        /// <summary>
        /// 根据主键，查询条数, 模块名:计数器
        /// </summary>
        /// <param name="Ids">主键列表</param>
        public int SearchReportBarcodeLogCount(IList<long> Ids)
        {
            // Comparing this count with Ids.Count is how the shown code confirms that inserted
            // rows are present, as Delay in ReportDelayDAO does with its own count statements.
            return SqlMapper.QueryForObject<int>("ReportBarcodeLog.SearchReportBarcodeLogCount", Ids);
        }
        /// <summary>
        /// 根据主键,查询列表详细, 模块名:新建/修改
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns></returns>
        public IList<Data.Model.ReportBarcodeLog> SearchReportBarcodeLogById(IList<long> Ids)
        {
            // Takes the same parameter shape as SearchReportBarcodeLogByContent but runs a
            // different statement, so the two can differ in the columns or filters they apply to
            // the same ids.
            IList<Data.Model.ReportBarcodeLog> listReportBarcodeLog = SqlMapper.QueryForList<Data.Model.ReportBarcodeLog>("ReportBarcodeLog.SearchReportBarcodeLogById", Ids);
            return listReportBarcodeLog;
        }
        /// <summary>
        /// 根据状态返回对应条数, 模块名:质控管理--质控统计
        /// </summary>
        /// <param name="Id">主键</param>
        /// <param name="ReportBarcodeId">检验小条码主键</param>
        /// <param name="OperaId">操作人主键</param>
        /// <param name="OperaDepId">操作人科室主键</param>
        /// <param name="Content">日志内容</param>
        public int CheckReportBarcodeLogExists(long Id, long ReportBarcodeId, long OperaId, IList<int> OperaDepId, IList<Int16> Content)
        {
            // Each argument goes into the Hashtable under its own name. These key strings must
            // match the statement's placeholders exactly, because a Hashtable compares keys
            // case-sensitively by default. The result is an int count, not a bool, so callers test
            // it against zero or an expected count themselves.
            IDictionary htData = new Hashtable();            htData.Add("Id", Id);            htData.Add("ReportBarcodeId", ReportBarcodeId);            htData.Add("OperaId", OperaId);            htData.Add("OperaDepId", OperaDepId);            htData.Add("Content", Content);
            return SqlMapper.QueryForObject<int>("ReportBarcodeLog.CheckReportBarcodeLogExists", htData);
        }
        /// <summary>
        /// 获取检验小条码信息, 模块名:检验科-质量管理-数据查询
        /// </summary>
        /// <param name="TimeLimit">TimeLimit</param>
        /// <param name="BarcodeId">BarcodeId</param>
        /// <param name="ReportBarcodeId">ReportBarcodeId</param>
         public IList<Data.Model.GetLogInfo> GetLogInfo(string TimeLimit, long BarcodeId, long ReportBarcodeId)
         {
            // Hashtable.Add throws on a repeated key, so any argument added here later needs a key
            // name not already used on this line.
            IDictionary htData = new Hashtable();            htData.Add("TimeLimit", TimeLimit);            htData.Add("BarcodeId", BarcodeId);            htData.Add("ReportBarcodeId", ReportBarcodeId);
            IList<Data.Model.GetLogInfo> list = SqlMapper.QueryForList<Data.Model.GetLogInfo>("ReportBarcodeLog.GetLogInfo", htData);
            return list;
        }
        /// <summary>
        /// 获取检验小条码信息（相关查询）, 模块名:检验科-报告管理-患者报告查询
        /// </summary>
        /// <param name="TimeLimit">TimeLimit</param>
        /// <param name="TemplateId">TemplateId</param>
        /// <param name="MachineType">MachineType</param>
        /// <param name="BeginTime">BeginTime</param>
        /// <param name="EndTime">EndTime</param>
        /// <param name="PatientId">PatientId</param>
        /// <param name="IdCard">IdCard</param>
        /// <param name="BedNo">BedNo</param>
        /// <param name="IdHspOut">IdHspOut</param>
        /// <param name="PatientType">PatientType</param>
        /// <param name="PatientName">PatientName</param>
        /// <param name="ApplyHspId">ApplyHspId</param>
         public IList<Data.Model.GetHisStoryByTypeIdCard> GetHisStoryByTypeIdCard(string TimeLimit,long TemplateId, int MachineType, string BeginTime, string EndTime, string PatientId, string IdCard, string BedNo, string IdHspOut, Int16 PatientType = -1,String PatientName ="",int ApplyHspId = -1)
         {
             // This empty list is replaced by the query result on the next step, so the method
             // returns whatever QueryForList yields.
             IList<Data.Model.GetHisStoryByTypeIdCard> result = new List<Data.Model.GetHisStoryByTypeIdCard>();
             // When a caller omits the optional arguments, PatientType and ApplyHspId arrive as -1
             // and PatientName as an empty string. These values are stored as they are, so the
             // statement must recognise them. TimeLimit is added after IdHspOut, but Hashtable
             // keys have no order, so only their names matter.
             IDictionary htData = new Hashtable();             htData.Add("TemplateId", TemplateId);             htData.Add("MachineType", MachineType);             htData.Add("BeginTime", BeginTime);             htData.Add("EndTime", EndTime);             htData.Add("PatientId", PatientId);             htData.Add("IdCard", IdCard);             htData.Add("BedNo", BedNo);             htData.Add("IdHspOut", IdHspOut);             htData.Add("TimeLimit", TimeLimit);             htData.Add("PatientType", PatientType);             htData.Add("PatientName", PatientName);             htData.Add("ApplyHspId", ApplyHspId);
             result = SqlMapper.QueryForList<Data.Model.GetHisStoryByTypeIdCard>("ReportBarcodeLog.GetHisStoryByTypeIdCard", htData);
             return result;
         }
         /// <summary>
         /// 通过旧数据同步至新数据,电子病历BAR_CODE,小条码主键, 模块名:电子病历--电子病历
         /// </summary>
         /// <param name="ReportBarcodeId">小条码主键</param>
         /// <param name="BarcodeId">电子病历BAR_CODE</param>
         public int PDbaBackBusinessTables(long ReportBarcodeId, long BarcodeId)
         {
             // Uses the typed ParPDbaBackBusinessTables class instead of a Hashtable, so the
             // statement reads the two ids through the properties BarcodeId and ReportBarcodeId;
             // renaming those properties would break the mapping.
             ParPDbaBackBusinessTables _parPDbaBackBusinessTables = new ParPDbaBackBusinessTables();
             _parPDbaBackBusinessTables.BarcodeId = BarcodeId;
             _parPDbaBackBusinessTables.ReportBarcodeId = ReportBarcodeId;
             // Runs through QueryForObject<int>, so the statement must produce one integer value,
             // which is returned unchanged to the caller.
             return SqlMapper.QueryForObject<int>("ReportBarcodeLog.PDbaBackBusinessTables", _parPDbaBackBusinessTables);
         }
         /// <summary>
         /// 报告提醒,通过关键信息获得报告信息, 模块名:检验科-报告管理-患者报告查询
         /// </summary>
         /// <param name="Ids">关键信息列表</param>
         public IList<Data.Model.GetRemindReportInfo> GetRemindReportInfo(IList<long> Ids)
         {
             // Like the other id-list lookups, the list is the root parameter rather than a named
             // Hashtable entry.
             return SqlMapper.QueryForList<Data.Model.GetRemindReportInfo>("ReportBarcodeLog.GetRemindReportInfo", Ids);
         }
         /// <summary>
         /// 根据标本状态返回对应条数, 模块名:数据统计--标本统计
         /// </summary>
         /// <param name="TimeLimit">TimeLimit</param>
         /// <param name="BeginTime">BeginTime</param>
         /// <param name="EndTime">EndTime</param>
         /// <param name="MachineId">仪器</param>
         public Hashtable GetStaInfoByStatus(string TimeLimit, string BeginTime, string EndTime, int MachineId)
         {
             // MachineId is added before the time bounds, but Hashtable entries are looked up by
             // name, so the order of the Add calls does not matter to the statement.
             IDictionary htData = new Hashtable();             htData.Add("TimeLimit", TimeLimit);             htData.Add("MachineId", MachineId);             htData.Add("BeginTime", BeginTime);             htData.Add("EndTime", EndTime);
             // QueryForObject<Hashtable> yields one result object rather than a list. When the row
             // is mapped to a Hashtable, each column alias becomes a key, so renaming an alias
             // changes the key the caller must read.
             return SqlMapper.QueryForObject<Hashtable>("ReportBarcodeLog.GetStaInfoByStatus", htData);
         }
         /// <summary>
        /// 情形处理-报告关联-检索-报告对应信息, 模块名:检验科-情形处理
        /// </summary>
        /// <param name="TimeLimit">TimeLimit</param>
        /// <param name="PatientName">PatientName</param>
        /// <param name="BeginTime">BeginTime</param>
        /// <param name="EndTime">EndTime</param>
        /// <param name="CenterHspId">CenterHspId</param>
        /// <param name="ApplyHspName">ApplyHspName</param>
        /// <param name="ApplyHspId">ApplyHspId</param>
        public IList<Data.Model.GetReportInfoByCenter> GetReportInfoByCenter(string TimeLimit, string PatientName, string BeginTime, string EndTime, int CenterHspId, string ApplyHspName, IList<int> ApplyHspId)
        {
            // ApplyHspId is a list while CenterHspId is a single int, so one key holds a
            // collection and another a scalar. A null list is still stored, because a Hashtable
            // accepts null values.
            IDictionary htData = new Hashtable();            htData.Add("TimeLimit", TimeLimit);            htData.Add("PatientName", PatientName);            htData.Add("BeginTime", BeginTime);            htData.Add("EndTime", EndTime);            htData.Add("CenterHspId", CenterHspId);            htData.Add("ApplyHspName", ApplyHspName);            htData.Add("ApplyHspId", ApplyHspId);
            return SqlMapper.QueryForList<Data.Model.GetReportInfoByCenter>("ReportBarcodeLog.GetReportInfoByCenter", htData);
        }
        /// <summary>
        /// 根据报告主键列表返回报告信息, 模块名:检验科-情形处理-补报录入
        /// </summary>
        /// <param name="TimeLimit">TimeLimit</param>
        /// <param name="Ids">报告主键列表</param>
        /// <param name="HspId">HspId</param>
        /// <param name="OrderKey">OrderKey</param>
         public IList<Data.Model.GetReportInfoById> GetReportInfoById(string TimeLimit, IList<long> Ids, int HspId, string OrderKey)
         {
            // Unlike SearchReportBarcodeLogById, the id list here is a named entry "Ids" beside
            // TimeLimit, HspId and OrderKey, so the statement reaches it by that key.
            IDictionary htData = new Hashtable();             htData.Add("TimeLimit", TimeLimit);             htData.Add("Ids", Ids);             htData.Add("HspId", HspId);             htData.Add("OrderKey", OrderKey);
             return SqlMapper.QueryForList<Data.Model.GetReportInfoById>("ReportBarcodeLog.GetReportInfoById", htData);
         }
         /// <summary>
         /// 根据各个条件,查询检验小条码，返回主键, 模块名:辅助方法
         /// </summary>
         /// <param name="TimeLimit">TimeLimit</param>
         /// <param name="Status">报告状态</param>
         /// <param name="SearchTimeKey">时间类型</param>
         /// <param name="BeginTime">开始时间</param>
         /// <param name="EndTime">结束时间</param>
         /// <param name="PatientType">患者类型</param>
         /// <param name="OpenDepId">科室</param>
         /// <param name="Barcode">条码号</param>
         /// <param name="PatientName">姓名</param>
         /// <param name="PatientId">门诊号</param>
         /// <param name="IdCard">病案号</param>
         /// <param name="IdHspOut">住院号</param>
         /// <param name="Sample">标本类型</param>
         /// <param name="ApplyDoc">开单医生</param>
         /// <param name="ApplyFee">报告科目</param>
         /// <param name="PrintFlag">打印状态</param>
         /// <param name="HelpPrintFlag">协助打印状态</param>
         /// <param name="SelectKey">查询关键字(ReportBarcodeId小条码,ApplyBarcodeId申请条码)</param>
         /// <param name="InspType">备注申请状态</param>
         /// <param name="PatientIdCard">患者身份证号</param>
         /// <param name="PatientPhone">患者手机</param>
         /// <param name="LogisticsNumber">物流号</param>
         /// <param name="DealersId">经销商Id</param>
         /// <param name="RelBarcode">behindBarcode:条码号次序倒序;frontBarcode:条码号次序升序</param>
         /// <param name="ApplyHsp">申请单位</param>
         /// <param name="ApplyArea">申请区域</param>
         /// <param name="NoEmptyHistory">病史是否为空:1为否</param>
         /// <param name="Age">年龄:0为1岁以下，1-6之间筛选年龄为1-6，7为7岁以上</param>
         /// <param name="AgeUnit">年龄单位:0天，1月，2年</param>
         /// <param name="Sex">年龄性别:0女，1男</param>
        public IList<Int64> GetReportBarcodeLogByWhere(string TimeLimit, IList<Int16> Status, string SearchTimeKey, string BeginTime, string EndTime, Int16 PatientType, IList<int> OpenDepId, string Barcode, string PatientName, string PatientId, string IdCard, string IdHspOut, int Sample, long ApplyDoc, IList<long> ApplyFee, Int16 PrintFlag, Int16 HelpPrintFlag, string SelectKey = "ReportBarcodeId", 
            IList<Int16> InspType = null, string PatientIdCard = "", string PatientPhone = "", string LogisticsNumber = "", long DealersId = -1, 
            string RelBarcode = "",
            IList<int> ApplyHsp = null,
            long ApplyArea = -1,
            short NoEmptyHistory = -1, IList<int> Age = null, short AgeUnit = -1, short Sex = -1
            )
         {
            // Each argument on this line, and each of the six added below, becomes one Hashtable
            // entry named after its parameter, 30 entries in all. Omitted optional arguments still
            // get an entry holding their default, for example -1 for DealersId, null for InspType
            // and "ReportBarcodeId" for SelectKey.
            IDictionary htData = new Hashtable();             htData.Add("TimeLimit", TimeLimit);             htData.Add("Status", Status);             htData.Add("SearchTimeKey", SearchTimeKey);             htData.Add("BeginTime", BeginTime);             htData.Add("EndTime", EndTime);             htData.Add("PatientType", PatientType);             htData.Add("OpenDepId", OpenDepId);             htData.Add("Barcode", Barcode);             htData.Add("PatientName", PatientName);             htData.Add("PatientId", PatientId);             htData.Add("IdCard", IdCard);             htData.Add("IdHspOut", IdHspOut);             htData.Add("Sample", Sample);             htData.Add("ApplyDoc", ApplyDoc);             htData.Add("ApplyFee", ApplyFee);             htData.Add("PrintFlag", PrintFlag);             htData.Add("HelpPrintFlag", HelpPrintFlag);             htData.Add("SelectKey", SelectKey);             htData.Add("InspType", InspType);             htData.Add("PatientIdCard", PatientIdCard);             htData.Add("PatientPhone", PatientPhone);             htData.Add("LogisticsNumber", LogisticsNumber);             htData.Add("DealersId", DealersId);             htData.Add("RelBarcode", RelBarcode);

             // ApplyHsp defaults to null and ApplyArea to -1, and both are stored even then, so
             // the statement always finds these keys present.
             htData.Add("ApplyHsp", ApplyHsp);
             htData.Add("ApplyArea", ApplyArea);
             htData.Add("NoEmptyHistory", NoEmptyHistory);//病史是否为空

             // Age, AgeUnit and Sex default to null, -1 and -1. They are stored even when unset,
             // so the statement sees a key for every filter whether or not the caller supplied
             // one.
             htData.Add("Age", Age);
             htData.Add("AgeUnit", AgeUnit);
             htData.Add("Sex", Sex);
             // Returns only Int64 keys. Because SelectKey is an ordinary entry, the statement
             // itself decides from it which key column to return. Detail rows for the keys come
             // from id-list methods such as GetReportBarcodeKeyInfo.
             return SqlMapper.QueryForList<Int64>("ReportBarcodeLog.GetReportBarcodeLogByWhere", htData);
         }
         /// <summary>
         /// 获取检验小条码关键信息, 模块名:报告管理--条码所需数据
         /// </summary>
         /// <param name="TimeLimit">TimeLimit</param>
         /// <param name="Ids">关键信息列表</param>
         public IList<Data.Model.GetReportBarcodeKeyInfo> GetReportBarcodeKeyInfo(string TimeLimit, IList<long> Ids)
         {
            // Ids is wrapped as a named entry next to TimeLimit, so the statement refers to it by
            // the key "Ids".
            IDictionary htData = new Hashtable();             htData.Add("TimeLimit", TimeLimit);             htData.Add("Ids", Ids);
             return SqlMapper.QueryForList<Data.Model.GetReportBarcodeKeyInfo>("ReportBarcodeLog.GetReportBarcodeKeyInfo", htData);
         }
        /// <summary>
        /// 根据审核人，时间查询统计每台检验仪器的已审核条数, 模块名:质控管理--统计数据
        /// </summary>
        /// <param name="TimeLimit">TimeLimit</param>
        /// <param name="BeginTime">BeginTime</param>
        /// <param name="EndTime">EndTime</param>
        /// <param name="Prof">Prof</param>
        public IList<Data.Model.GetReportByMachine> GetReportByMachine(string TimeLimit, string BeginTime, string EndTime, int Prof)
        {
            // All four values are sent as they are. The per-machine grouping of audited counts
            // comes from the statement, and each machine becomes one GetReportByMachine row.
            IDictionary htData = new Hashtable();            htData.Add("TimeLimit", TimeLimit);            htData.Add("BeginTime", BeginTime);            htData.Add("EndTime", EndTime);            htData.Add("Prof", Prof);
            return SqlMapper.QueryForList<Data.Model.GetReportByMachine>("ReportBarcodeLog.GetReportByMachine", htData);
        }
         /// <summary>
         /// 获取超时报告（站内提醒，0.5h）, 模块名:系统--整体架构类
         /// </summary>
         public IList<Data.Model.GetTimeOutReport> GetTimeOutReport()
         {
             // Passes null as the parameter object, so the statement takes no inputs and any
             // cutoff it applies is fixed inside the statement itself.
             return SqlMapper.QueryForList<Data.Model.GetTimeOutReport>("ReportBarcodeLog.GetTimeOutReport", null);
         }
         /// <summary>
         /// 根据条码获得仪器名, 模块名:公共模块
         /// </summary>
         /// <param name="BarcodeId">BarcodeId</param>
         /// <param name="Status">Status</param>
         public IList<Data.Model.GetMachineNameByBarcodeId> GetMachineNameByBarcodeId(IList<long> BarcodeId, IList<Int16> Status = null)
         {
            // Status defaults to null and is stored even then, so the statement sees the key with
            // a null value when no status filter is given.
            IDictionary htData = new Hashtable();             htData.Add("BarcodeId", BarcodeId);             htData.Add("Status", Status);
            return SqlMapper.QueryForList<Data.Model.GetMachineNameByBarcodeId>("ReportBarcodeLog.GetMachineNameByBarcodeId", htData);
         }
         /// <summary>
         /// 根据报告主键列表返回符合条件的列表, 模块名:检验科--检验科--筛选报告
         /// </summary>
        /// <param name="TimeLimit">TimeLimit</param>
        /// <param name="Id">Id</param>
        /// <param name="Status">Status:-10先走流程报告，0新报告,3审核,4删除,5取消审核</param>
         public IList<Int64> GetIdByReportBarcode(string TimeLimit, IList<long> Id, IList<Int16> Status = null)
         {
            // Id is a list here despite its singular name, and it is stored under the key "Id".
            IDictionary htData = new Hashtable();             htData.Add("TimeLimit", TimeLimit);             htData.Add("Id", Id);             htData.Add("Status", Status);
             return SqlMapper.QueryForList<Int64>("ReportBarcodeLog.GetIdByReportBarcode", htData);
         }
         /// <summary>
         /// 根据报告主键列表返回符合条件的列表, 模块名:质控【室间】
         /// </summary>
        /// <param name="TimeLimit">TimeLimit</param>
        /// <param name="Id">Id</param>
         public string GetMethodById(string TimeLimit, long Id)
         {
            // QueryForObject<string> expects one row with one value, so the statement must resolve
            // the Id to a single string.
            IDictionary htData = new Hashtable();             htData.Add("TimeLimit", TimeLimit);             htData.Add("Id", Id);
             return SqlMapper.QueryForObject<string>("ReportBarcodeLog.GetMethodById", htData);
         }
    }
}
