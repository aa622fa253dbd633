/*
 * Gives data access to pathology process rows and their detail rows, each method forwarding its
 * argument to the inherited SqlMapper under a PathologyProcess or PathologyProcessDetails
 * statement id. A process row can be found by its own Id or by an apply id, and detail queries and
 * removals can be scoped by PrId. Detail removals go through Update calls, so callers get
 * affected-row counts back. Queries that need more than one value build a Hashtable whose key
 * names the mapped statements must read.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using IBatisNet.DataMapper;
using IBatisNet.Common;
using Data.Model;

namespace Data.DAO
{
    public class PathologyProcessDAO : BaseIBatisDao
    {
         public PathologyProcessDAO()
            : base("SqlMap.config")
        {

        }

         public void InsertPathologyProcess(PathologyProcess obj)
         {
             SqlMapper.Insert("PathologyProcess.InsertPathologyProcess", obj);
         }

         /// <summary>
         /// Delete returns the number of rows removed, so 0 means no row had this Id.
         /// </summary>
         public int DeletePathologyProcess(long Id)
         {
             return SqlMapper.Delete("PathologyProcess.DeletePathologyProcess", Id);
         }

         /// <summary>
         /// The single long apply id is the whole parameter, and the statement's integer result is
         /// returned as is.
         /// </summary>
         public int CheckProcessExists(long applyId)
         {
             return SqlMapper.QueryForObject<int>("PathologyProcess.CheckProcessExists", applyId);
         }

         public PathologyProcess SearchSinglePathologyProcess(long Id)
         {
             return SqlMapper.QueryForObject<PathologyProcess>("PathologyProcess.SearchSinglePathologyProcess", Id);
         }

         /// <summary>
         /// Finds a process by apply id instead of its own Id. QueryForObject expects a single
         /// result, so the statement should match at most one row.
         /// </summary>
         public PathologyProcess GetSinglePathologyPrByApplyId(long applyId)
         {
             return SqlMapper.QueryForObject<PathologyProcess>("PathologyProcess.GetSinglePathologyPrByApplyId", applyId);
         }

         /// <summary>
         /// Both bounds are strings passed as given under BeginTime and EndTime. Nothing here
         /// parses them or checks their order, so their format is left to the caller and the
         /// statement.
         /// </summary>
         public IList<PathologyProcessView> SearchPathologyProcessView(string beginTime, string endTime)
         {
             Hashtable ht = new Hashtable();
             ht.Add("BeginTime", beginTime);
             ht.Add("EndTime", endTime);

             return SqlMapper.QueryForList<PathologyProcessView>("PathologyProcess.SearchPathologyProcessView", ht);
         }

        //更新
         public int UpdatePathologyProcessDetails(PathologyProcessDetails obj)
         {
             return SqlMapper.Update("PathologyProcessDetails.UpdatePathologyProcessDetails", obj);
         }
        //插入
         public void InsertPathologyProcessDetails(PathologyProcessDetails obj)
         {
             SqlMapper.Insert("PathologyProcessDetails.InsertPathologyProcessDetails", obj);
         }
        //根据标识Id删除详情
         public int RemoveDetailsById(long Id)
         {
             // This runs through Update rather than Delete, so the return is the affected-row
             // count that Update reports for the details map's DeletePathologyProcess statement.
             return SqlMapper.Update("PathologyProcessDetails.DeletePathologyProcess", Id);
         }

         public int RemoveDetailsByPrId(long PrId)
         {
             // Does the same Update-based removal keyed by the owning process id, so one call can
             // touch many detail rows and returns their count.
             return SqlMapper.Update("PathologyProcessDetails.DeletePathologyProcessByPrId", PrId);
         }

        public PathologyProcessDetails SearchSingleDetails(long Id)
        {
            return SqlMapper.QueryForObject<PathologyProcessDetails>("PathologyProcessDetails.SearchSinglePathologyProcessDetails", Id);
        }


        /// <summary>
        /// Status is a short and PrId a single long, each placed under a fixed key.
        /// </summary>
        public IList<GetPathologyProcessDetailsDto> SearchDetails(short Status,long PrId)
        {
            Hashtable ht = new Hashtable();
            ht.Add("Status", Status);
            ht.Add("PrId", PrId);

            return SqlMapper.QueryForList<GetPathologyProcessDetailsDto>("PathologyProcessDetails.SearchPathologyProcessDetails", ht);
        }

        /// <summary>
        /// 批量查病理工作流--根据流程Id
        /// </summary>
        /// <param name="Status"></param>
        /// <param name="PrIds"></param>
        /// <returns></returns>
        public IList<GetPathologyProcessDetailsDto> SearchDetailsByPrIds(short Status, List<long> PrIds)
        {
            Hashtable ht = new Hashtable();
            ht.Add("Status", Status);
            // The list goes in under the key PrId, the same name SearchDetails uses for a single
            // id, so SearchPathProcessDetailsByPrIds must treat that key as a collection.
            ht.Add("PrId", PrIds);

            return SqlMapper.QueryForList<GetPathologyProcessDetailsDto>("PathologyProcessDetails.SearchPathProcessDetailsByPrIds", ht);
        }
    }
}
