/*
 * Wraps the HwSchTemplateDetail statements of the iBATIS SQL map in typed methods. Each method
 * passes its argument, or a Hashtable of named arguments, to one mapped statement through the
 * inherited SqlMapper and returns the mapped result unchanged. No state is kept here between
 * calls, so the methods can be called in any order.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using System.Collections;

namespace Data.DAO
{
    public class HwSchTemplateDetailDAO : Data.Common.BaseIBatisDao
    {
        /// <summary>
        /// The SQL map configuration name is handed to the base class, which supplies the SqlMapper
        /// used by every method below.
        /// </summary>
        public HwSchTemplateDetailDAO() : base("SqlMap.config")
        { }

        #region 用SqlMap搜索單一資訊

        public HwSchTemplateDetail SearchSingleHwSchTemplateDetail(long Id)
        {
            // The string is the statement id in the SQL map and must match a mapped statement
            // exactly, so renaming it here needs the same change in the map.
            HwSchTemplateDetail _row = SqlMapper.QueryForObject<HwSchTemplateDetail>("HwSchTemplateDetail.SearchSingleHwSchTemplateDetail", Id);
            return _row;
        }
        #endregion

        #region 用SqlMap搜索資訊


        public IList<Data.Common.PageKey> SearchHwSchTemplateDetailByWhere(Data.Model.HwSchTemplateDetail _HwSchTemplateDetail)
        {
            // Returns PageKey rows rather than full records; full records for a list of ids come
            // from SearchHwSchTemplateDetailByContent.
            IList<Data.Common.PageKey> _rows = SqlMapper.QueryForList<Data.Common.PageKey>("HwSchTemplateDetail.SearchHwSchTemplateDetailByWhere", _HwSchTemplateDetail);
            return _rows;
        }

        #endregion
        #region 用SqlMap搜索內容


        public IList<Data.Model.HwSchTemplateDetail> SearchHwSchTemplateDetailByContent(IList<long> Ids)
        {
            IList<Data.Model.HwSchTemplateDetail> _rows = SqlMapper.QueryForList<Data.Model.HwSchTemplateDetail>("HwSchTemplateDetail.SearchHwSchTemplateDetailByContent", Ids);
            return _rows;
        }

        #endregion

        #region 異動
        #region 用SqlMap更新
        public int UpdateHwSchTemplateDetail(HwSchTemplateDetail _HwSchTemplateDetail)
        {
            // The count of rows the mapped update touched is returned as is, so zero means the
            // statement changed no row.
            int rowsAffected = SqlMapper.Update("HwSchTemplateDetail.UpdateHwSchTemplateDetail", _HwSchTemplateDetail);
            return rowsAffected;
        }
        #endregion


        #region 用SqlMap新增
        public void InsertHwSchTemplateDetail(HwSchTemplateDetail _HwSchTemplateDetail)
        {
            SqlMapper.Insert("HwSchTemplateDetail.InsertHwSchTemplateDetail", _HwSchTemplateDetail);
        }
        #endregion
        #endregion






        #region 使用id搜索總數
        public int SearchHwSchTemplateDetailCount(IList<long> Ids)
        {
            int _count = SqlMapper.QueryForObject<int>("HwSchTemplateDetail.SearchHwSchTemplateDetailCount", Ids);
            return _count;
        }
        #endregion

        #region 用id 搜索HwSchTemplateDetail
        public IList<HwSchTemplateDetail> SearchHwSchTemplateDetailById(IList<long> Ids)
        {
            IList<HwSchTemplateDetail> _row = SqlMapper.QueryForList<HwSchTemplateDetail>("HwSchTemplateDetail.SearchHwSchTemplateDetailById", Ids);
            return _row;
        }
        #endregion
        #region 用SqlMap檢查是否已經存在相關資料


        public int CheckHwSchTemplateDetailExists(long Id, IList<int> ProfId, long WorkId, IList<short> Num, long TemId, IList<int> WorkType)
        {
            // Keys must stay exactly as the map names them; scalar and list values are mixed, with
            // ProfId, Num and WorkType passed as whole lists and Id, WorkId and TemId as single
            // values.
            IDictionary _params = new Hashtable();
            _params.Add("Id", Id);
            _params.Add("ProfId", ProfId);
            _params.Add("WorkId", WorkId);
            _params.Add("Num", Num);
            _params.Add("TemId", TemId);
            _params.Add("WorkType", WorkType);
            int _flag = SqlMapper.QueryForObject<int>("HwSchTemplateDetail.CheckHwSchTemplateDetailExists", _params);
            return _flag;
        }

        #endregion
        #region 用SqlMap搜索資訊

        public IList<HwSchTemplateDetail> GetInfoByTemplateId(long TemplateId)
        {
            IList<HwSchTemplateDetail> _rows = SqlMapper.QueryForList<HwSchTemplateDetail>("HwSchTemplateDetail.GetInfoByTemplateId", TemplateId);
            return _rows;
        }

        #endregion
    }
}
