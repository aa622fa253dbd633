/*
 * Reads and writes report item result records through named statements of an IBatisNet SQL map,
 * which is set up by passing "SqlMap.config" to the base class constructor. Each method builds one
 * parameter object and hands it to the SqlMapper inherited from BaseIBatisDao, together with a
 * statement id prefixed "ReportItemResult.". The parameter object is a single id, an id list, the
 * entity itself, or a Hashtable of named values. Each method returns whatever the mapper gives
 * back, and no method depends on another having run first. The SQL, and the meaning of each
 * parameter, live in the mapped statements, so every Hashtable key must match a name those
 * statements use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;
namespace Data.DAO
{
    /// <summary>
    /// Every public method is a thin wrapper: none checks its arguments, and nulls, empty lists and
    /// sentinel values such as -1 go straight to the mapped statement.
    /// </summary>
    public class ReportItemResultDAO: BaseIBatisDao
    {
        /// <summary>
        /// construct
        /// </summary>
        public ReportItemResultDAO()
            : base("SqlMap.config")
        { 

        }

        /// <summary>
        /// 条件查询单个的结果记录
        /// </summary>
        public ReportItemResult SearchSingleReportItemResult(long Id)
        {
            // The Id is the bare parameter object, so the mapped statement refers to it directly
            // rather than through a property or key name; the mapper builds one ReportItemResult
            // from the matching row.
            ReportItemResult Result = SqlMapper.QueryForObject<ReportItemResult>("ReportItemResult.SearchSingleReportItemResult", Id);

            return Result;
        }
        /// <summary>
        /// 条件查询
        /// </summary>
        public IList<PageKey> SearchReportItemResultByWhere(ReportItemResult _ReportItemResult)
        {
            // The ReportItemResult itself is the parameter object, so the mapped statement reads
            // its properties as filter values; rows come back as PageKey objects, not as full
            // result records.
            IList<PageKey> Result = SqlMapper.QueryForList<PageKey>("ReportItemResult.SearchReportItemResultByWhere", _ReportItemResult);

            return Result;
        }
        /// <summary>
        /// 通过检索查询fts表得到的项目结果Id查询项目结果
        /// </summary>
        public IList<ReportItemResult> SearchReportItemResultByContent(IList<long> Ids)
        {
            // The id list is the whole parameter object, so the statement must iterate over it
            // itself; passing the ids found by the full-text search returns their result records.
            IList<ReportItemResult> Result = SqlMapper.QueryForList<ReportItemResult>("ReportItemResult.SearchReportItemResultByContent", Ids);

            return Result;
        }
        /// <summary>
        /// 更新项目结果信息
        /// </summary>
        public int UpdateReportItemResult(ReportItemResult _ReportItemResult)
        {
            // Returns the row count the mapper reports for the update, so zero means no record
            // matched.
            return SqlMapper.Update("ReportItemResult.UpdateReportItemResult", _ReportItemResult);
        }
        /// <summary>
        /// 插入项目结果信息
        /// </summary>
        public void InsertReportItemResult(ReportItemResult _ReportItemResult)
        {
            // The value returned by Insert is discarded here, so this method gives the caller
            // nothing back.
            SqlMapper.Insert("ReportItemResult.InsertReportItemResult", _ReportItemResult);
        }

        /// <summary>
        /// 根据id查询项目结果信息起返回总条数。
        /// </summary>
        public int SearchReportItemResultCount(IList<long> Ids)
        {
            // Uses the same id-list parameter shape as SearchReportItemResultById, but the
            // statement yields one scalar, which is read as an int.
            int iSearchReportItemResultCount = SqlMapper.QueryForObject<int>("ReportItemResult.SearchReportItemResultCount", Ids);
            return iSearchReportItemResultCount;
        }
        /// <summary>
        /// 根据Ids查询报告项目结果集
        /// </summary>
        public IList<ReportItemResult> SearchReportItemResultById(IList<long> Ids)
        {
            IList<ReportItemResult> ReportItemResults = SqlMapper.QueryForList<ReportItemResult>("ReportItemResult.SearchReportItemResultById", Ids);
            return ReportItemResults;
        }
        /// <summary>
        /// 条件查询判断一个ReportItemResult是否在数据库中存在
        /// </summary>
        public int CheckReportItemResultExists(long Id, long ReportBarcodeId, IList<Int16> Status, long ResultLogId, long OperaId,  IList<Int32> OperaDepId, IList<short> Type)
        {
            // Named parameters travel in a Hashtable. Each key is added exactly once, because
            // Hashtable.Add throws on a duplicate key. List values such as Status, OperaDepId and
            // Type go in as the list objects themselves.
            IDictionary paramHash = new System.Collections.Hashtable();
            paramHash.Add("Id", Id);
            paramHash.Add("ReportBarcodeId", ReportBarcodeId);
            paramHash.Add("Status", Status);
            paramHash.Add("ResultLogId", ResultLogId);
            paramHash.Add("OperaId", OperaId);
            paramHash.Add("OperaDepId", OperaDepId);
            paramHash.Add("Type", Type);

            // The single scalar produced by the statement is returned as an int without
            // interpretation; callers decide which value means the record exists.
            int iCheckReportItemResultExists = SqlMapper.QueryForObject<int>("ReportItemResult.CheckReportItemResultExists", paramHash);

            return iCheckReportItemResultExists;
        }

        /// <summary>
        /// 更新项目结果表状态信息
        /// </summary>
        public int UpdateReportItemResultStatus(IList<long> Ids)
        {
            // Applies one update statement to the whole id list and returns the affected row
            // count, which can be lower than Ids.Count when some ids match no row.
            return SqlMapper.Update("ReportItemResult.UpdateReportItemResultStatus", Ids);
        }

        /// <summary>
        /// 根据条码号、时间限制和项目查询项目最新的结果
        /// </summary>
        public IList<GetLastItem> GetLastItemByReportBarcodeId(IList<long> ReportBarcodeId, string TimeLimit, IList<int> ItemId)
        {
            // TimeLimit is a string passed unparsed, so its format is whatever the mapped
            // statement expects; the same holds for every TimeLimit, BeginTime and EndTime
            // parameter below.
            IDictionary paramHash = new System.Collections.Hashtable();
            paramHash.Add("ReportBarcodeId", ReportBarcodeId);
            paramHash.Add("TimeLimit", TimeLimit);
            paramHash.Add("ItemId", ItemId);
            IList<GetLastItem> Results = SqlMapper.QueryForList<GetLastItem>("ReportItemResult.GetLastItemByReportBarcodeId", paramHash);
            return Results;
        }
        /// <summary>
        /// 根据仪器、时间、项目及病人信息查询项目最新的结果
        /// </summary>
        public IList<GetLastItem> GetLastItem(IList<int> MachineId, string TimeLimit, IList<int> ItemId, string PatientId, string BeginTime, string EndTime, long ReportBarcodeId, string IdCard, string BedNo, string IdHspOut, short PatientType)
        {
            // Eleven named values go into one Hashtable. For example, a lookup by machine ids [3,
            // 5] and item ids [12] puts both lists under MachineId and ItemId, next to the patient
            // fields, and the statement decides which of them filter the rows.
            IDictionary paramHash = new System.Collections.Hashtable();
            paramHash.Add("MachineId", MachineId);
            paramHash.Add("TimeLimit", TimeLimit);
            paramHash.Add("ItemId", ItemId);
            paramHash.Add("PatientId", PatientId);
            paramHash.Add("BeginTime", BeginTime);
            paramHash.Add("EndTime", EndTime);
            paramHash.Add("ReportBarcodeId", ReportBarcodeId);
            paramHash.Add("IdCard", IdCard);
            paramHash.Add("BedNo", BedNo);
            paramHash.Add("IdHspOut", IdHspOut);
            paramHash.Add("PatientType", PatientType);
            IList<GetLastItem> Results = SqlMapper.QueryForList<GetLastItem>("ReportItemResult.GetLastItem", paramHash);
            return Results;
        }
        /// <summary>
        /// Takes the same patient and time parameters as GetLastItem, but a single MachineType
        /// replaces the machine and item id lists, and the result is a list of Int64 values rather
        /// than item rows.
        /// </summary>
        public IList<Int64> CheckLastResult(int MachineType, string TimeLimit,
            string PatientId, string BeginTime, string EndTime, long ReportBarcodeId, string IdCard, string BedNo, string IdHspOut, short PatientType)
        {
            IDictionary paramHash = new System.Collections.Hashtable();
            paramHash.Add("MachineType", MachineType);
            paramHash.Add("TimeLimit", TimeLimit);
            paramHash.Add("PatientId", PatientId);
            paramHash.Add("BeginTime", BeginTime);
            paramHash.Add("EndTime", EndTime);
            paramHash.Add("ReportBarcodeId", ReportBarcodeId);
            paramHash.Add("IdCard", IdCard);
            paramHash.Add("BedNo", BedNo);
            paramHash.Add("IdHspOut", IdHspOut);
            paramHash.Add("PatientType", PatientType);
            // The mapper's list is returned directly, each element read as an Int64 from the
            // statement's result column.
            return SqlMapper.QueryForList<Int64>("ReportItemResult.CheckLastResult", paramHash);
        }

        /// <summary>
        /// 根据检验类型、时间、项目及病人信息查询历史检验结果
        /// </summary>
        public IList<GetHistoryItem> GetHistoryItem(int MachineType, string TimeLimit, int ItemId, string PatientId, string BeginTime, string EndTime, long ReportBarcodeId, string IdCard, string BedNo, string IdHspOut, short PatientType = -1)
        {
            // PatientType defaults to -1, so a caller that omits it sends -1 in the Hashtable;
            // only the mapped statement gives that value its meaning.
            IDictionary paramHash = new System.Collections.Hashtable();
            paramHash.Add("MachineType", MachineType);
            paramHash.Add("TimeLimit", TimeLimit);
            paramHash.Add("ItemId", ItemId);
            paramHash.Add("PatientId", PatientId);
            paramHash.Add("BeginTime", BeginTime);
            paramHash.Add("EndTime", EndTime);
            paramHash.Add("ReportBarcodeId", ReportBarcodeId);
            paramHash.Add("IdCard", IdCard);
            paramHash.Add("BedNo", BedNo);
            paramHash.Add("IdHspOut", IdHspOut);
            paramHash.Add("PatientType", PatientType);
            return SqlMapper.QueryForList<GetHistoryItem>("ReportItemResult.GetHistoryItem", paramHash);
        }
        /// <summary>
        /// 根据条码号和时间限制查询检验项目数量
        /// </summary>
        public int CheckItem(string TimeLimit, long ReportBarcodeId)
        {
            // Only two keys are sent; the statement's scalar result comes back as an int.
            IDictionary paramHash = new System.Collections.Hashtable();
            paramHash.Add("TimeLimit", TimeLimit);
            paramHash.Add("ReportBarcodeId", ReportBarcodeId);
            return SqlMapper.QueryForObject<int>("ReportItemResult.CheckItem", paramHash);
        }
        /// <summary>
        /// 根据时间+条码查对应的仪器数据，用作仪器核对
        /// </summary>
        public IList<GetMachineData> GetMachineData(string TimeLimit, long ReportBarcodeId, int MachineId)
        {
            // MachineId is a single int here, unlike the id lists that GetLastItem takes.
            IDictionary paramHash = new System.Collections.Hashtable();
            paramHash.Add("TimeLimit", TimeLimit);
            paramHash.Add("ReportBarcodeId", ReportBarcodeId);
            paramHash.Add("MachineId", MachineId);
            return SqlMapper.QueryForList<GetMachineData>("ReportItemResult.GetMachineData", paramHash);
        }
        /// <summary>
        /// 根据时间、条码号和项目查询项目的历史结果
        /// </summary>
        public IList<GetItemAllHistory> GetItemAllHistory(string TimeLimit, string BeginTime, long ReportBarcodeId, int ItemId)
        {
            // The keys TimeLimit, BeginTime, ReportBarcodeId and ItemId must match the names used
            // in the GetItemAllHistory statement, or the values will not reach the query.
            IDictionary paramHash = new System.Collections.Hashtable();
            paramHash.Add("TimeLimit", TimeLimit);
            paramHash.Add("BeginTime", BeginTime);
            paramHash.Add("ReportBarcodeId", ReportBarcodeId);
            paramHash.Add("ItemId", ItemId);
            return SqlMapper.QueryForList<GetItemAllHistory>("ReportItemResult.GetItemAllHistory", paramHash);
        }

        /// <summary>
        /// Takes the same kind of filters as GetHistoryItem but reads back a single string from the
        /// mapped statement instead of a list of rows.
        /// </summary>
        public string GetItemAllHistoryScope(int MachineType, string TimeLimit, int ItemId, long ReportBarcodeId)
        {
            IDictionary paramHash = new System.Collections.Hashtable();
            paramHash.Add("MachineType", MachineType);
            paramHash.Add("TimeLimit", TimeLimit);
            paramHash.Add("ItemId", ItemId);
            paramHash.Add("ReportBarcodeId", ReportBarcodeId);
            return SqlMapper.QueryForObject<string>("ReportItemResult.GetItemAllHistoryScope", paramHash);
        }

        /// <summary>  
        /// 根据时间和条码号查询项目信息，供接口使用
        /// </summary>
        public IList<GetItemInfoByInterFace> GetItemInfoByInterFace(string TimeLimit, long ReportBarcodeId)
        {
            // Same key set as CheckItem, but this statement returns rows of GetItemInfoByInterFace
            // rather than a scalar.
            IDictionary paramHash = new System.Collections.Hashtable();
            paramHash.Add("TimeLimit", TimeLimit);
            paramHash.Add("ReportBarcodeId", ReportBarcodeId);
            return SqlMapper.QueryForList<GetItemInfoByInterFace>("ReportItemResult.GetItemInfoByInterFace", paramHash);
        }

        /// <summary>
        /// 根据时间、条码号和项目查询项目信息
        /// </summary>  
        public IList<GetItemInfoByQc> GetItemInfoByQc(string TimeLimit, long ReportBarcodeId, IList<int> ItemId = null)
        {
            IDictionary paramHash = new System.Collections.Hashtable();
            paramHash.Add("TimeLimit", TimeLimit);
            paramHash.Add("ReportBarcodeId", ReportBarcodeId);
            // ItemId defaults to null and is still added, since a Hashtable accepts null values;
            // the key is therefore always present, and the statement sees null when the caller
            // leaves the list out.
            paramHash.Add("ItemId", ItemId);
            return SqlMapper.QueryForList<GetItemInfoByQc>("ReportItemResult.GetItemInfoByQc", paramHash);
        }

        /// <summary>
        /// 根据条码查询通道与项目名称
        /// </summary>
        public IList<GetChannelItemName> GetChannelItemName(long ReportBarcodeId)
        {
            // The barcode id is the bare parameter object, as in SearchSingleReportItemResult.
            IList<GetChannelItemName> GetChannelItemNames = SqlMapper.QueryForList<GetChannelItemName>("ReportItemResult.GetChannelItemName", ReportBarcodeId);
            return GetChannelItemNames;
        }

        /// <summary>
        /// 根据条码查询通道与项目名称（第二版）
        /// </summary>
        public IList<GetChannelItemName> GetChannelItemNameV2(long ReportBarcodeId)
        {
            // Takes the same parameter and row type as GetChannelItemName; only the statement id
            // differs, so the two can return different rows for the same barcode.
            IList<GetChannelItemName> GetChannelItemNames = SqlMapper.QueryForList<GetChannelItemName>("ReportItemResult.GetChannelItemNameV2", ReportBarcodeId);
            return GetChannelItemNames;
        }
        /// <summary>
        /// 根据时间、状态、危急标志和科室查询报告Id
        /// </summary>
        public IList<Int64> GetWarnDangerReportId(string BeginTime, string EndTime, IList<short> Status, IList<long> NoIds, short DangerFlag, int DepId)
        {
            // NoIds is a list placed beside Status and DangerFlag; how it narrows the returned
            // report ids is set by the mapped statement.
            IDictionary paramHash = new System.Collections.Hashtable();
            paramHash.Add("BeginTime", BeginTime);
            paramHash.Add("EndTime", EndTime);
            paramHash.Add("Status", Status);
            paramHash.Add("NoIds", NoIds);
            paramHash.Add("DangerFlag", DangerFlag);
            paramHash.Add("DepId", DepId);
            return SqlMapper.QueryForList<Int64>("ReportItemResult.GetWarnDangerReportId", paramHash);
        }

        /// <summary>
        /// 根据病人信息和项目查询项目结果列表
        /// </summary>
        public IList<GetResultByItemPatientId> GetResultByItemPatientId(string TimeLimit, string BeginTime, string EndTime, string PatientId, string IdCard, string BedNo, string IdHspOut, IList<Int64> ItemId,  int MachineType = -1, short PatientType = -1, string PatientName = "", int ApplyHspId = -1)
        {
            // Only the first eight arguments are required, and all twelve keys are always added to
            // the Hashtable. For example, a call with just those eight sends MachineType -1,
            // PatientType -1 and ApplyHspId -1 to the statement.
            IDictionary paramHash = new System.Collections.Hashtable();
            paramHash.Add("TimeLimit", TimeLimit);
            paramHash.Add("BeginTime", BeginTime);
            paramHash.Add("EndTime", EndTime);
            paramHash.Add("PatientId", PatientId);
            paramHash.Add("ItemId", ItemId);
            paramHash.Add("MachineType", MachineType);
            paramHash.Add("IdCard", IdCard);
            paramHash.Add("BedNo", BedNo);
            paramHash.Add("IdHspOut", IdHspOut);
            paramHash.Add("PatientType", PatientType);
            paramHash.Add("PatientName", PatientName);
            paramHash.Add("ApplyHspId", ApplyHspId);
            return SqlMapper.QueryForList<GetResultByItemPatientId>("ReportItemResult.GetResultByItemPatientId", paramHash);
        }

        /// <summary>
        /// 根据条码号和结果值更新项目结果状态
        /// </summary>
        public int UpdateStatus0ByEmptyZeroNegative(long ReportBarcodeId, string Result)
        {
            // Result is passed as a string alongside the barcode id, and the returned int is the
            // number of rows the update changed.
            IDictionary paramHash = new System.Collections.Hashtable();
            paramHash.Add("ReportBarcodeId", ReportBarcodeId);
            paramHash.Add("Result", Result);
            return SqlMapper.Update("ReportItemResult.UpdateStatus0ByEmptyZeroNegative", paramHash);
        }

        /// <summary>
        /// 查询样本检验项目信息
        /// </summary>
        public IList<GetSampleItemInfo> GetSampleItemInfo(string TimeLimit, IList<long> ReportBarcodeId)
        {
            // ReportBarcodeId is a list here, unlike most methods above, which take a single
            // barcode id.
            IDictionary paramHash = new System.Collections.Hashtable();
            paramHash.Add("TimeLimit", TimeLimit);
            paramHash.Add("ReportBarcodeId", ReportBarcodeId);
            return SqlMapper.QueryForList<GetSampleItemInfo>("ReportItemResult.GetSampleItemInfo", paramHash);
        }
    }
}
