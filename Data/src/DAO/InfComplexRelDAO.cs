/*
 * Exposes InfComplexRel data through the iBATIS SQL map. Each method sends an id, an entity or a
 * Hashtable of Id, Type, SoftId, MainId and RelId filters to one mapped statement via the
 * inherited SqlMapper and returns what the mapper gives back. GetInfComplexRelInfo and
 * GetInfComplexRelInfoV2 build identical parameter maps and differ only in the statement they run.
 * The two-list UpdateInfComplexRel overload writes updates and then inserts, one row at a time,
 * without opening a transaction.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using System.Collections;

namespace Data.DAO
{
    public class InfComplexRelDAO : Data.Common.BaseIBatisDao
    {
        public InfComplexRelDAO() : base("SqlMap.config")
        { }

        #region 用SqlMap搜索單一資訊

        public InfComplexRel SearchSingleInfComplexRel(long Id)
        {
            InfComplexRel _row = SqlMapper.QueryForObject<InfComplexRel>("InfComplexRel.SearchSingleInfComplexRel", Id);
            return _row;
        }
        #endregion

        #region 用SqlMap搜索資訊


        public IList<Data.Common.PageKey> SearchInfComplexRelByWhere(Data.Model.InfComplexRel _InfComplexRel)
        {
            // Yields PageKey rows only; SearchInfComplexRelByContent turns a list of ids into full
            // records.
            IList<Data.Common.PageKey> _rows = SqlMapper.QueryForList<Data.Common.PageKey>("InfComplexRel.SearchInfComplexRelByWhere", _InfComplexRel);
            return _rows;
        }

        #endregion
        #region 用SqlMap搜索內容


        public IList<Data.Model.InfComplexRel> SearchInfComplexRelByContent(IList<long> Ids)
        {
            IList<Data.Model.InfComplexRel> _rows = SqlMapper.QueryForList<Data.Model.InfComplexRel>("InfComplexRel.SearchInfComplexRelByContent", Ids);
            return _rows;
        }

        #endregion

        #region 異動
        #region 用SqlMap更新
        public int UpdateInfComplexRel(InfComplexRel _InfComplexRel)
        {
            // Zero in the result means the update changed no row.
            int rowsAffected = SqlMapper.Update("InfComplexRel.UpdateInfComplexRel", _InfComplexRel);
            return rowsAffected;
        }
        #endregion


        #region 用SqlMap新增
        public void InsertInfComplexRel(InfComplexRel _InfComplexRel)
        {
            SqlMapper.Insert("InfComplexRel.InsertInfComplexRel", _InfComplexRel);
        }
        #endregion
        #endregion






        #region 使用id搜索總數
        public int SearchInfComplexRelCount(IList<long> Ids)
        {
            int _count = SqlMapper.QueryForObject<int>("InfComplexRel.SearchInfComplexRelCount", Ids);
            return _count;
        }
        #endregion

        #region 用id 搜索InfComplexRel
        public IList<InfComplexRel> SearchInfComplexRelById(IList<long> Ids)
        {
            IList<InfComplexRel> _row = SqlMapper.QueryForList<InfComplexRel>("InfComplexRel.SearchInfComplexRelById", Ids);
            return _row;
        }
        #endregion
        #region 用SqlMap檢查是否已經存在相關資料


        public int CheckInfComplexRelExists(long Id, IList<short> Type, IList<int> SoftId)
        {
            IDictionary _params = new Hashtable();
            _params.Add("Id", Id);
            _params.Add("Type", Type);
            _params.Add("SoftId", SoftId);
            int _flag = SqlMapper.QueryForObject<int>("InfComplexRel.CheckInfComplexRelExists", _params);
            return _flag;
        }

        #endregion
        #region 用SqlMap搜索資訊

        public IList<InfComplexRel> GetInfComplexRelInfo(long Id, IList<short> Type, IList<int> SoftId, string MainId, string RelId = "")
        {
            // RelId defaults to an empty string rather than null, so the key is always present
            // with a string value; MainId is a single string here.
            IDictionary _params = new Hashtable();
            _params.Add("Id", Id);
            _params.Add("Type", Type);
            _params.Add("SoftId", SoftId);
            _params.Add("MainId", MainId);
            _params.Add("RelId", RelId);
            IList<InfComplexRel> _rows = SqlMapper.QueryForList<InfComplexRel>("InfComplexRel.GetInfComplexRelInfo", _params);
            return _rows;
        }

        //取得所有關聯資料(不排除作廢)
        public IList<InfComplexRel> GetInfComplexRelInfoV2(long Id, IList<short> Type, IList<int> SoftId, string MainId, string RelId = "")
        {
            // Same keys and values as GetInfComplexRelInfo, with only the statement id differing,
            // so a change to the parameter names must be made in both methods and both mapped
            // statements.
            IDictionary _params = new Hashtable();
            _params.Add("Id", Id);
            _params.Add("Type", Type);
            _params.Add("SoftId", SoftId);
            _params.Add("MainId", MainId);
            _params.Add("RelId", RelId);
            IList<InfComplexRel> _rows = SqlMapper.QueryForList<InfComplexRel>("InfComplexRel.GetInfComplexRelInfoV2", _params);
            return _rows;
        }

        #endregion

        #region 用SqlMap搜索內容(檢體用)
        public IList<SearchInfComplexRelByContentFeeSample> SearchInfComplexRelByContentFeeSample(IList<long> Id)
        {
            // The id list is passed straight through as the statement parameter, without a
            // Hashtable around it.
            return SqlMapper.QueryForList<SearchInfComplexRelByContentFeeSample>("InfComplexRel.SearchInfComplexRelByContentFeeSample", Id);
        }
        #endregion

        #region 異動
        #region 用MainId修改RelId
        public int UpdateIdByRelIdTypeSoftId(IList<string> RelId, string MainId, short Type, int SoftId)
        {
            // Takes a list of RelId values with one MainId, Type and SoftId; the mapper's
            // affected-row count is returned.
            IDictionary _params = new Hashtable();
            _params.Add("RelId", RelId);
            _params.Add("Type", Type);
            _params.Add("SoftId", SoftId);
            _params.Add("MainId", MainId);
            return SqlMapper.Update("InfComplexRel.UpdateIdByRelIdTypeSoftId", _params);
        }
        #endregion

        #region 異動(有版本紀錄)
        /// <summary>
        /// Updates are issued before inserts, one statement per row, and no transaction is opened
        /// here; an exception stops the loops and propagates to the caller. When nothing throws,
        /// the result is always 1.
        /// </summary>
        public int UpdateInfComplexRel(IList<Data.Model.InfComplexRel> _Insert, IList<Data.Model.InfComplexRel> _Update)
        {
            foreach (Data.Model.InfComplexRel _row in _Update)
                SqlMapper.Update("InfComplexRel.UpdateInfComplexRel", _row);
            foreach (Data.Model.InfComplexRel _row in _Insert)
                SqlMapper.Insert("InfComplexRel.InsertInfComplexRel", _row);
            return 1;
        }
        #endregion
        #endregion
    }
}
