/*
 * Maps each HwSchWork operation onto one statement of the iBATIS SQL map via the inherited
 * SqlMapper. It passes a single value, an entity or a Hashtable of named filters, and returns the
 * mapped result without further processing. CheckHwSchWorkExists and GetHwSchWorkInfo take the
 * same three list filters and differ only in their statement and result type.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using System.Collections;

namespace Data.DAO
{
    public class HwSchWorkDAO : Data.Common.BaseIBatisDao
    {
        /// <summary>
        /// Passes the SQL map configuration name to the base class, which provides SqlMapper.
        /// </summary>
        public HwSchWorkDAO() : base("SqlMap.config")
        { }

        #region 用SqlMap搜索單一資訊

        public HwSchWork SearchSingleHwSchWork(long Id)
        {
            HwSchWork _row = SqlMapper.QueryForObject<HwSchWork>("HwSchWork.SearchSingleHwSchWork", Id);
            return _row;
        }
        #endregion

        #region 用SqlMap搜索資訊


        public IList<Data.Common.PageKey> SearchHwSchWorkByWhere(Data.Model.HwSchWork _HwSchWork)
        {
            IList<Data.Common.PageKey> _rows = SqlMapper.QueryForList<Data.Common.PageKey>("HwSchWork.SearchHwSchWorkByWhere", _HwSchWork);
            return _rows;
        }

        #endregion
        #region 用SqlMap搜索內容


        public IList<Data.Model.HwSchWork> SearchHwSchWorkByContent(IList<long> Ids)
        {
            IList<Data.Model.HwSchWork> _rows = SqlMapper.QueryForList<Data.Model.HwSchWork>("HwSchWork.SearchHwSchWorkByContent", Ids);
            return _rows;
        }

        #endregion

        #region 異動
        #region 用SqlMap更新
        public int UpdateHwSchWork(HwSchWork _HwSchWork)
        {
            // Returns the statement's affected-row count; zero means nothing was updated.
            int rowsAffected = SqlMapper.Update("HwSchWork.UpdateHwSchWork", _HwSchWork);
            return rowsAffected;
        }
        #endregion


        #region 用SqlMap新增
        public void InsertHwSchWork(HwSchWork _HwSchWork)
        {
            // The mapper's return value is discarded, so callers get nothing back from an insert.
            SqlMapper.Insert("HwSchWork.InsertHwSchWork", _HwSchWork);
        }
        #endregion
        #endregion






        #region 使用id搜索總數
        public int SearchHwSchWorkCount(IList<long> Ids)
        {
            int _count = SqlMapper.QueryForObject<int>("HwSchWork.SearchHwSchWorkCount", Ids);
            return _count;
        }
        #endregion

        #region 用id 搜索HwSchWork
        public IList<HwSchWork> SearchHwSchWorkById(IList<long> Ids)
        {
            IList<HwSchWork> _row = SqlMapper.QueryForList<HwSchWork>("HwSchWork.SearchHwSchWorkById", Ids);
            return _row;
        }
        #endregion
        #region 用SqlMap檢查是否已經存在相關資料


        public int CheckHwSchWorkExists(IList<int> Id, IList<int> ProfId, IList<short> Status)
        {
            // Id, ProfId and Status are all lists here, unlike the scalar Id of the single-record
            // lookup; the keys must match the parameter names in the map.
            IDictionary _params = new Hashtable();
            _params.Add("Id", Id);
            _params.Add("ProfId", ProfId);
            _params.Add("Status", Status);
            int _flag = SqlMapper.QueryForObject<int>("HwSchWork.CheckHwSchWorkExists", _params);
            return _flag;
        }

        #endregion
        #region 用SqlMap搜索資訊

        public IList<HwSchWork> GetHwSchWorkInfo(IList<int> Id, IList<int> ProfId, IList<short> Status)
        {
            // Uses the same three filters as CheckHwSchWorkExists, so both statements see
            // identical parameter names and values for the same arguments.
            IDictionary _params = new Hashtable();
            _params.Add("Id", Id);
            _params.Add("ProfId", ProfId);
            _params.Add("Status", Status);
            IList<HwSchWork> _rows = SqlMapper.QueryForList<HwSchWork>("HwSchWork.GetHwSchWorkInfo", _params);
            return _rows;
        }

        #endregion
    }
}
