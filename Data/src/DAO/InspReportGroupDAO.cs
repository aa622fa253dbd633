/*
 * Reads the links between apply groups and report records by packing arguments into Hashtable
 * parameter maps for named mapper statements. The link lookup has two overloads: the short one
 * hands the DAO's own mapper to the long one. This lets callers that already hold a mapper in a
 * session get the same query run on it. The count check also takes the caller's mapper, while the
 * report id lookup always uses the DAO's own.
 */
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// 申请组与报告关系 (InspReportGroup)
    /// </summary>
    public class InspReportGroupDAO : BaseIBatisDao
    {
        public InspReportGroupDAO() : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 查询申请组与报告关系
        /// </summary>
        public IList<InspReportGroup> GetInspReportGroupInfo(long Id, long ApplyGroupId, long ReportBarcodeId, string TimeLimit)
        {
            // Delegates with the inherited SqlMapper, so the parameter map is built in one place
            // only.
            return GetInspReportGroupInfo(SqlMapper, Id, ApplyGroupId, ReportBarcodeId, TimeLimit);
        }

        /// <summary>
        /// 查询申请组与报告关系(使用传入的SqlMapper, 事务内)
        /// </summary>
        public IList<InspReportGroup> GetInspReportGroupInfo(ISqlMapper SqlMapper, long Id, long ApplyGroupId, long ReportBarcodeId, string TimeLimit)
        {
            // The ISqlMapper parameter hides the inherited SqlMapper property inside this method,
            // so the query runs on whichever mapper the caller passed.
            IDictionary map = new Hashtable();
            map.Add("Id", Id);
            map.Add("ApplyGroupId", ApplyGroupId);
            map.Add("ReportBarcodeId", ReportBarcodeId);
            map.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<InspReportGroup>("InspReportGroup.GetInspReportGroupInfo", map);
        }

        /// <summary>
        /// 申请组下处于指定报告状态的报告数
        /// </summary>
        public int CheckReportByApplyGroupId(ISqlMapper SqlMapper, long ApplyGroupId, IList<short> Status)
        {
            IDictionary map = new Hashtable();
            map.Add("ApplyGroupId", ApplyGroupId);
            map.Add("Status", Status);
            // Returns the single int that the statement yields for this group and status list.
            return SqlMapper.QueryForObject<int>("InspReportGroup.CheckReportByApplyGroupId", map);
        }

        /// <summary>
        /// 根据申请组或条码查询报告Id
        /// </summary>
        public IList<long> GetReportBarcodeId(long ApplyGroupId, IList<string> Barcode, string TimeLimit, IList<int> MachineId = null, long BarcodeId = -1, IList<short> Status = null)
        {
            // Every key is added even when an optional argument keeps its default, so the
            // statement gets MachineId and Status as null and BarcodeId as -1 unless the caller
            // sets them.
            IDictionary map = new Hashtable();
            map.Add("ApplyGroupId", ApplyGroupId);
            map.Add("Barcode", Barcode);
            map.Add("TimeLimit", TimeLimit);
            map.Add("MachineId", MachineId);
            map.Add("BarcodeId", BarcodeId);
            map.Add("Status", Status);
            return SqlMapper.QueryForList<long>("InspReportGroup.GetReportBarcodeId", map);
        }
    }
}
