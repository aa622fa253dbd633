/*
 * Gives typed access to InfDictRel statements in the iBATIS SQL map through the inherited
 * SqlMapper. Lookups take an entity, a list of ids, or a Hashtable keyed Id, Type, SoftId, MainId
 * and RelId. Several content searches return projection types such as
 * SearchInfDictRelByContentSample instead of the entity. Writes are a single-entity update and
 * insert, a MainId change across a list of RelId values, and a two-list overload that updates and
 * then inserts without opening a transaction.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using System.Collections;

namespace Data.DAO
{
    public class InfDictRelDAO : Data.Common.BaseIBatisDao
    {
        /// <summary>
        /// The configuration name goes to the base class, which provides the SqlMapper every method
        /// here uses.
        /// </summary>
        public InfDictRelDAO() : base("SqlMap.config")
        { }

        #region 用SqlMap搜索單一資訊

        public InfDictRel SearchSingleInfDictRel(long Id)
        {
            InfDictRel _row = SqlMapper.QueryForObject<InfDictRel>("InfDictRel.SearchSingleInfDictRel", Id);
            return _row;
        }
        #endregion

        #region 用SqlMap搜索資訊


        public IList<Data.Common.PageKey> SearchInfDictRelByWhere(Data.Model.InfDictRel _InfDictRel)
        {
            // Returns PageKey rows only; full entities for chosen ids come from
            // SearchInfDictRelByContent.
            IList<Data.Common.PageKey> _rows = SqlMapper.QueryForList<Data.Common.PageKey>("InfDictRel.SearchInfDictRelByWhere", _InfDictRel);
            return _rows;
        }

        #endregion
        #region 用SqlMap搜索內容


        public IList<Data.Model.InfDictRel> SearchInfDictRelByContent(IList<long> Ids)
        {
            IList<Data.Model.InfDictRel> _rows = SqlMapper.QueryForList<Data.Model.InfDictRel>("InfDictRel.SearchInfDictRelByContent", Ids);
            return _rows;
        }

        #endregion

        #region 異動
        #region 用SqlMap更新
        public int UpdateInfDictRel(InfDictRel _InfDictRel)
        {
            // Returns the affected-row count; zero means the statement changed nothing.
            int rowsAffected = SqlMapper.Update("InfDictRel.UpdateInfDictRel", _InfDictRel);
            return rowsAffected;
        }
        #endregion


        #region 用SqlMap新增
        public void InsertInfDictRel(InfDictRel _InfDictRel)
        {
            SqlMapper.Insert("InfDictRel.InsertInfDictRel", _InfDictRel);
        }
        #endregion
        #endregion






        #region 使用id搜索總數
        public int SearchInfDictRelCount(IList<long> Ids)
        {
            int _count = SqlMapper.QueryForObject<int>("InfDictRel.SearchInfDictRelCount", Ids);
            return _count;
        }
        #endregion

        #region 用id 搜索InfDictRel
        public IList<InfDictRel> SearchInfDictRelById(IList<long> Ids)
        {
            IList<InfDictRel> _row = SqlMapper.QueryForList<InfDictRel>("InfDictRel.SearchInfDictRelById", Ids);
            return _row;
        }
        #endregion
        #region 用SqlMap檢查是否已經存在相關資料


        public int CheckInfDictRelExists(long Id, IList<short> Type, IList<int> SoftId, long MainId, string RelId)
        {
            // Unlike GetInfDictRelInfo, MainId is a single long here and RelId has no default, so
            // callers must supply both.
            IDictionary _params = new Hashtable();
            _params.Add("Id", Id);
            _params.Add("Type", Type);
            _params.Add("SoftId", SoftId);
            _params.Add("MainId", MainId);
            _params.Add("RelId", RelId);
            int _flag = SqlMapper.QueryForObject<int>("InfDictRel.CheckInfDictRelExists", _params);
            return _flag;
        }

        #endregion
        #region 用SqlMap搜索資訊

        public IList<InfDictRel> GetInfDictRelInfo(long Id, IList<short> Type, IList<int> SoftId, IList<long> MainId, string RelId = "")
        {
            IDictionary _params = new Hashtable();
            _params.Add("Id", Id);
            _params.Add("Type", Type);
            _params.Add("SoftId", SoftId);
            // MainId goes in as a whole list, and RelId is added even when left at its
            // empty-string default.
            _params.Add("MainId", MainId);
            _params.Add("RelId", RelId);
            IList<InfDictRel> _rows = SqlMapper.QueryForList<InfDictRel>("InfDictRel.GetInfDictRelInfo", _params);
            return _rows;
        }

        #endregion

        #region 異動
        #region 用RelId修改MainId
        public int UpdateMainByRelIdTypeSoftId(long MainId, IList<string> RelId, short Type, int SoftId)
        {
            // Sends one MainId together with a list of RelId values and the Type and SoftId; the
            // result is the mapper's affected-row count.
            IDictionary _params = new Hashtable();
            _params.Add("MainId", MainId);
            _params.Add("RelId", RelId);
            _params.Add("Type", Type);
            _params.Add("SoftId", SoftId);
            return SqlMapper.Update("InfDictRel.UpdateMainByRelIdTypeSoftId", _params);
        }
        #endregion

        #region 用SqlMap搜索內容(帶疾病檢體用)
        public IList<SearchInfDictRelByContentSample> SearchInfDictRelByContentSample(IList<long> Ids)
        {
            // The id list is passed directly as the parameter object; this search and the two
            // after it differ only in statement id and result type.
            IList<SearchInfDictRelByContentSample> _rows = SqlMapper.QueryForList<SearchInfDictRelByContentSample>("InfDictRel.SearchInfDictRelByContentSample", Ids);
            return _rows;
        }
        #endregion

        #region 用SqlMap搜索內容(帶疾病檢驗項目用)
        public IList<SearchInfDictRelByContentItem> SearchInfDictRelByContentItem(IList<long> Ids)
        {
            IList<SearchInfDictRelByContentItem> _rows = SqlMapper.QueryForList<SearchInfDictRelByContentItem>("InfDictRel.SearchInfDictRelByContentItem", Ids);
            return _rows;
        }
        #endregion

        #region 用SqlMap搜索內容(七碼類別用)
        public IList<SearchInfDictRelByContentDiseases> SearchInfDictRelByContentDiseases(IList<long> Ids)
        {
            IList<SearchInfDictRelByContentDiseases> _rows = SqlMapper.QueryForList<SearchInfDictRelByContentDiseases>("InfDictRel.SearchInfDictRelByContentDiseases", Ids);
            return _rows;
        }
        #endregion

        #region 取得Id
        public long GetMainIdByTypeSoftRelId(short Type, int SoftId, string RelId)
        {
            IDictionary _params = new Hashtable();
            _params.Add("Type", Type);
            _params.Add("SoftId", SoftId);
            _params.Add("RelId", RelId);
            // Returns a single long read from the statement; it takes the MainId side of the
            // relation, whereas the similarly named InfBasRel lookup returns Id.
            return SqlMapper.QueryForObject<long>("InfDictRel.GetMainIdByTypeSoftRelId", _params);
        }
        #endregion

        #region 異動(有版本紀錄)
        /// <summary>
        /// Updates come first, then inserts, each as its own statement with no transaction opened
        /// here; an exception stops the loops and propagates, and a run that completes always
        /// returns 1.
        /// </summary>
        public int UpdateInfDictRel(IList<Data.Model.InfDictRel> _Insert, IList<Data.Model.InfDictRel> _Update)
        {
            foreach (Data.Model.InfDictRel _row in _Update)
                SqlMapper.Update("InfDictRel.UpdateInfDictRel", _row);
            foreach (Data.Model.InfDictRel _row in _Insert)
                SqlMapper.Insert("InfDictRel.InsertInfDictRel", _row);
            return 1;
        }
        #endregion
        #endregion
    }
}
