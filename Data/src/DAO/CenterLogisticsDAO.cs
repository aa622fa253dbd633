/*
 * Reads, writes and removes CenterLogistics records through named statements of an iBATIS.NET
 * mapper set up from SqlMap.config. Each method hands its argument, or a Hashtable of named
 * values, to a single statement and returns what that statement yields. The existence check and
 * the info query share the Id and RegisterId keys, and the info query adds a TimeLimit string.
 */
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using System.Collections;
using IBatisNet.Common;

namespace Data.DAO
{
    public class CenterLogisticsDAO : BaseIBatisDao
    {
        public CenterLogisticsDAO() : base("SqlMap.config")
        {
      
        }

        public CenterLogistics SearchSingleCenterLogistics(long Id)
        {
            // Casts the untyped result, so a statement that yields no row gives null to the
            // caller.
            CenterLogistics _CenterLogistics = (CenterLogistics)SqlMapper.QueryForObject("CenterLogistics.SearchSingleCenterLogistics", Id);
            return _CenterLogistics;
        }

        public IList<PageKey> SearchCenterLogisticsByWhere(CenterLogistics _CenterLogistics)
        {
            IList<PageKey> SearchCenterLogistics = SqlMapper.QueryForList<PageKey>("CenterLogistics.SearchCenterLogisticsByWhere", _CenterLogistics);
            return SearchCenterLogistics;
        }

        public IList<CenterLogistics> SearchCenterLogisticsByContent(IList<long> Ids)
        {
            IList<CenterLogistics> SearchCenterLogistics = SqlMapper.QueryForList<CenterLogistics>("CenterLogistics.SearchCenterLogisticsByContent", Ids);
            return SearchCenterLogistics;
        }

        public int UpdateCenterLogistics(CenterLogistics _CenterLogistics)
        {
            return SqlMapper.Update("CenterLogistics.UpdateCenterLogistics", _CenterLogistics);
        }

        public void InsertCenterLogistics(CenterLogistics _CenterLogistics)
        {
            SqlMapper.Insert("CenterLogistics.InsertCenterLogistics", _CenterLogistics);
        }


        public int SearchCenterLogisticsCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("CenterLogistics.SearchCenterLogisticsCount", Ids);
        }

        public IList<CenterLogistics> SearchCenterLogisticsById(IList<long> Ids)
        {
            IList<CenterLogistics> SearchCenterLogistics = SqlMapper.QueryForList<CenterLogistics>("CenterLogistics.SearchCenterLogisticsById", Ids);
            return SearchCenterLogistics;
        }


        public int CheckCenterLogisticsExists(long Id, long RegisterId)
        {
            // The two Ids go into the map under the names the statement reads, and its integer
            // result is returned as is.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("RegisterId", RegisterId);
            return SqlMapper.QueryForObject<int>("CenterLogistics.CheckCenterLogisticsExists", param);
        }

        public IList<CenterLogistics> GetCenterLogisticsInfo(long Id, long RegisterId, string TimeLimit)
        {
            // TimeLimit is passed through unchanged as a string alongside the two Ids, and how it
            // filters is up to the statement.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("RegisterId", RegisterId);
            param.Add("TimeLimit", TimeLimit);
            IList<CenterLogistics> list = SqlMapper.QueryForList<CenterLogistics>("CenterLogistics.GetCenterLogisticsInfo", param);
            return list;
        }

        public int DeleteCenterLogisticsById(long Id)
        {
            // Returns the integer the statement yields, read through QueryForObject<int> rather
            // than an affected-row count.
            return SqlMapper.QueryForObject<int>("CenterLogistics.DeleteCenterLogisticsById", Id);
        }

     }
}
