/*
 * Wraps named iBATIS.NET mapped statements for report item retest records, each method handing its
 * argument straight to the shared SqlMapper from the base class and returning what it gives back.
 * Every statement id is "ReportItemRetest." plus the method's own name, so the SQL itself lives in
 * the mapping files reached through the config the constructor names. The methods keep no state of
 * their own and need no call order.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;
namespace Data.DAO
{
    public class ReportItemRetestDAO : BaseIBatisDao
    {
        public ReportItemRetestDAO()
            : base("SqlMap.config") { }

        public ReportItemRetest SearchSingleReportItemRetest(long Id)
        {
            ReportItemRetest retList = SqlMapper.QueryForObject<ReportItemRetest>("ReportItemRetest.SearchSingleReportItemRetest", Id);
            return retList;
        }

        /// <summary>
        /// Returns PageKey rows, not full ReportItemRetest records, built from whichever fields of
        /// the passed object the mapped statement reads.
        /// </summary>
        public IList<PageKey> SearchReportItemRetestByWhere(ReportItemRetest _ReportItemRetest)
        {
            IList<PageKey> retList = SqlMapper.QueryForList<PageKey>("ReportItemRetest.SearchReportItemRetestByWhere", _ReportItemRetest);
            return retList;
        }

        public IList<ReportItemRetest> SearchReportItemRetestByContent(IList<long> Ids)
        {
            IList<ReportItemRetest> retList = SqlMapper.QueryForList<ReportItemRetest>("ReportItemRetest.SearchReportItemRetestByContent", Ids);
            return retList;
        }

        /// <summary>
        /// Returns the count of rows the update changed, so zero means no row matched.
        /// </summary>
        public int UpdateReportItemRetest(ReportItemRetest _ReportItemRetest)
        {
            return SqlMapper.Update("ReportItemRetest.UpdateReportItemRetest", _ReportItemRetest);
        }

        public void InsertReportItemRetest(ReportItemRetest _ReportItemRetest)
        {
            SqlMapper.Insert("ReportItemRetest.InsertReportItemRetest", _ReportItemRetest);
        }

        public int SearchReportItemRetestCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("ReportItemRetest.SearchReportItemRetestCount", Ids);
        }

        public IList<ReportItemRetest> SearchReportItemRetestById(IList<long> Ids)
        {
            IList<ReportItemRetest> retList = SqlMapper.QueryForList<ReportItemRetest>("ReportItemRetest.SearchReportItemRetestById", Ids);
            return retList;
        }


        /// <summary>
        /// The mapped statement takes a single parameter object, so the seven arguments are packed
        /// into a Hashtable whose keys match the parameter names; the three lists go in as lists
        /// for the statement to expand.
        /// </summary>
        public int CheckReportItemRetestExists(long Id,long TemplateId, IList<short> Status,long RetestLogId, long OperaId, IList<int> OperaDepId, IList<short> Type)
        {
            System.Collections.IDictionary htAll = new System.Collections.Hashtable();
            htAll.Add("Id", Id);
            htAll.Add("TemplateId", TemplateId);
            htAll.Add("Status", Status);
            htAll.Add("RetestLogId", RetestLogId);
            htAll.Add("OperaId", OperaId);
            htAll.Add("OperaDepId", OperaDepId);
            htAll.Add("Type", Type);
            return SqlMapper.QueryForObject<int>("ReportItemRetest.CheckReportItemRetestExists", htAll);
        }

        public long GetRetestByReportBarcodeId(long ReportBarcodeId)
        {
            return SqlMapper.QueryForObject<long>("ReportItemRetest.GetRetestByReportBarcodeId",ReportBarcodeId);
        }

        public int UpdateStatus0ByTemplateId(long TemplateId)
        {
            // Like the other update, returns the number of rows changed for this template id.
            return SqlMapper.Update("ReportItemRetest.UpdateStatus0ByTemplateId", TemplateId);
        }
    }
}
