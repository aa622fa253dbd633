/*
 * Reads and writes CenterHspProf records through named statements of an iBATIS.NET mapper set up
 * from SqlMap.config. Lookups pass their argument straight to a statement. The existence check and
 * the info query instead pack four lists into a Hashtable under the names the statements read. The
 * two-list UpdateCenterHspProf overload applies a set of updates and then a set of inserts.
 */
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using System.Collections;
using IBatisNet.Common;

namespace Data.DAO
{
    public class CenterHspProfDAO : BaseIBatisDao
    {
        public CenterHspProfDAO() : base("SqlMap.config")
        {

        }

        public CenterHspProf SearchSingleCenterHspProf(long Id)
        {
            // Casts the untyped result, so a statement that yields no row gives null to the
            // caller.
            CenterHspProf _CenterHspProf = (CenterHspProf)SqlMapper.QueryForObject("CenterHspProf.SearchSingleCenterHspProf", Id);
            return _CenterHspProf;
        }

        public IList<PageKey> SearchCenterHspProfByWhere(CenterHspProf _CenterHspProf)
        {
            IList<PageKey> SearchCenterHspProf = SqlMapper.QueryForList<PageKey>("CenterHspProf.SearchCenterHspProfByWhere", _CenterHspProf);
            return SearchCenterHspProf;
        }

        public IList<CenterHspProf> SearchCenterHspProfByContent(IList<long> Ids)
        {
            IList<CenterHspProf> SearchCenterHspProf = SqlMapper.QueryForList<CenterHspProf>("CenterHspProf.SearchCenterHspProfByContent", Ids);
            return SearchCenterHspProf;
        }

        public int UpdateCenterHspProf(CenterHspProf _CenterHspProf)
        {
            return SqlMapper.Update("CenterHspProf.UpdateCenterHspProf", _CenterHspProf);
        }

        public void InsertCenterHspProf(CenterHspProf _CenterHspProf)
        {
            SqlMapper.Insert("CenterHspProf.InsertCenterHspProf", _CenterHspProf);
        }


        public int SearchCenterHspProfCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("CenterHspProf.SearchCenterHspProfCount", Ids);
        }

        public IList<CenterHspProf> SearchCenterHspProfById(IList<long> Ids)
        {
            IList<CenterHspProf> SearchCenterHspProf = SqlMapper.QueryForList<CenterHspProf>("CenterHspProf.SearchCenterHspProfById", Ids);
            return SearchCenterHspProf;
        }

        /// <summary>
        /// All four filters are lists and go into the map unchanged; the integer the statement
        /// yields is returned as is.
        /// </summary>
        public int CheckCenterHspProfExists(IList<int> Id, IList<int> HspId, IList<short> Status, IList<int> ProfId)
        {
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("HspId", HspId);
            param.Add("Status", Status);
            param.Add("ProfId", ProfId);
            return SqlMapper.QueryForObject<int>("CenterHspProf.CheckCenterHspProfExists", param);
        }

        public IList<CenterHspProf> GetCenterHspProfInfo(IList<int> Id, IList<int> HspId, IList<short> Status, IList<int> ProfId)
        {
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("HspId", HspId);
            param.Add("Status", Status);
            param.Add("ProfId", ProfId);

            IList<CenterHspProf> list = SqlMapper.QueryForList<CenterHspProf>("CenterHspProf.GetCenterHspProfInfo", param);
            return list;
        }



        /// <summary>
        /// Updates run before inserts, each as its own mapper call, and no transaction is opened
        /// here. The rows-affected values are discarded, and the method returns 1 whenever it
        /// finishes. An exception from any call reaches the caller after the earlier calls have
        /// already run.
        /// </summary>
        public int UpdateCenterHspProf(IList<CenterHspProf> _Insert, IList<CenterHspProf> _Update)
        {
            foreach (CenterHspProf _CenterHspProf in _Update)
            {
                SqlMapper.Update("CenterHspProf.UpdateCenterHspProf", _CenterHspProf);
            }
            foreach (CenterHspProf _CenterHspProf in _Insert)
            {
                SqlMapper.Insert("CenterHspProf.InsertCenterHspProf", _CenterHspProf);
            }
            return 1;

        }

        /// <summary>
        /// This method and GetProfIdByProf both take a user Id and return a list of integers, each
        /// from its own statement.
        /// </summary>
        public IList<int> GetHspIdByProf(long UserId)
        {
            IList<int> HspList = SqlMapper.QueryForList<int>("CenterHspProf.GetHspIdByProf", UserId);
            return HspList;
        }

        public IList<int> GetProfIdByProf(long UserId)
        {
            IList<int> HspList = SqlMapper.QueryForList<int>("CenterHspProf.GetProfIdByProf", UserId);
            return HspList;
        }

    }
}
