/*
 * Maps CenterRateGdis rows through named SQL map statements: single and list lookups, counts,
 * condition checks, inserts, updates and deletes. Each method builds its parameter, either an Id,
 * an Id list, a model or a Hashtable, and returns the mapper's result directly. The list insert
 * and delete work outside any transaction started here, unlike the transactional CenterRate
 * overloads, which insert rate-gdis rows themselves.
 */
using Data.Common;
using Data.Model;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    /// <summary>
    /// 代码自动生成器生成 Data.User Table:CenterRateGdis
    /// </summary>
    public class CenterRateGdisDAO : BaseIBatisDao
    {
        /// <summary>
        /// Statement ids such as CenterRateGdis.InsertCenterRateGdis are resolved through the
        /// mapper that the base class builds from SqlMap.config.
        /// </summary>
        public CenterRateGdisDAO()
            : base("SqlMap.config")
        {  }
        /// <summary>
        /// 查询单个实体
        /// <param name="Id">传入参数:long</param>
        /// </summary>
        public Data.Model.CenterRateGdis SearchSingleCenterRateGdis(long Id)
        {
            Data.Model.CenterRateGdis _CenterRateGdis = SqlMapper.QueryForObject<Data.Model.CenterRateGdis>("CenterRateGdis.SearchSingleCenterRateGdis", Id);
            return _CenterRateGdis;
        }
        /// <summary>
        /// 查询列表
        /// <param name="_CenterRateGdis">传入参数:Data.Model.CenterRateGdis</param>
        /// </summary>
        public IList<Data.Common.PageKey> SearchCenterRateGdisByWhere(Data.Model.CenterRateGdis _CenterRateGdis)
        {
            // Mapped to PageKey rows rather than full entities.
            IList<Data.Common.PageKey> _CenterRateGdisList = SqlMapper.QueryForList<Data.Common.PageKey>("CenterRateGdis.SearchCenterRateGdisByWhere", _CenterRateGdis);
            return _CenterRateGdisList;
        }
        /// <summary>
        /// 查询对象
        /// <param name="Ids">传入参数:IList<long></param>
        /// </summary>
        public IList<Data.Model.CenterRateGdis> SearchCenterRateGdisByContent(IList<long> Ids)
        {
            IList<Data.Model.CenterRateGdis> _CenterRateGdisList = SqlMapper.QueryForList<Data.Model.CenterRateGdis>("CenterRateGdis.SearchCenterRateGdisByContent", Ids);
            return _CenterRateGdisList;
        }
        /// <summary>
        /// 更新信息
        /// <param name="_CenterRateGdis">传入参数:Data.Model.CenterRateGdis</param>
        /// </summary>
        public int UpdateCenterRateGdis(Data.Model.CenterRateGdis _CenterRateGdis)
        {
            return SqlMapper.Update("CenterRateGdis.UpdateCenterRateGdis", _CenterRateGdis);
        }
        /// <summary>
        /// 插入信息
        /// <param name="_CenterRateGdis">传入参数:Data.Model.CenterRateGdis</param>
        /// </summary>
        public void InsertCenterRateGdis(Data.Model.CenterRateGdis _CenterRateGdis)
        {
            SqlMapper.Insert("CenterRateGdis.InsertCenterRateGdis", _CenterRateGdis);
        }
        /// <summary>
        /// 按条件查询总数
        /// <param name="Ids">传入参数:IList<long></param>
        /// </summary>
        public int SearchCenterRateGdisCount(IList<long> Ids)
        {
            // Returns the statement's scalar; the CenterRate transaction uses the same statement
            // to confirm its inserts.
            return SqlMapper.QueryForObject<int>("CenterRateGdis.SearchCenterRateGdisCount", Ids);
        }
        /// <summary>
        /// 根据ID,查询对象
        /// <param name="Ids">传入参数:IList<long></param>
        /// </summary>
        public IList<Data.Model.CenterRateGdis> SearchCenterRateGdisById(IList<long> Ids)
        {
            IList<Data.Model.CenterRateGdis> _CenterRateGdisList = SqlMapper.QueryForList<Data.Model.CenterRateGdis>("CenterRateGdis.SearchCenterRateGdisById", Ids);
            return _CenterRateGdisList;
        }
        /// <summary>
        /// 按条件检查记录是否存在
        /// </summary>
        public int CheckCenterRateGdisExists(long Id, long GdisDetailId, long RateId)
        {
            // Zero values are still added under their keys, so the mapped statement decides
            // whether a zero Id, GdisDetailId or RateId filters.
            IDictionary _Where = new Hashtable();
            _Where.Add("Id", Id);
            _Where.Add("GdisDetailId", GdisDetailId);
            _Where.Add("RateId", RateId);
            int _InfoCount = SqlMapper.QueryForObject<int>("CenterRateGdis.CheckCenterRateGdisExists", _Where);
            return _InfoCount;
        }
        /// <summary>
        /// 按条件查询信息
        /// </summary>
        public IList<Data.Model.CenterRateGdis> GetCenterRateGdisInfo(long Id, long GdisDetailId, long RateId)
        {
            IDictionary _Where = new Hashtable();
            _Where.Add("Id", Id);
            _Where.Add("GdisDetailId", GdisDetailId);
            _Where.Add("RateId", RateId);
            IList<Data.Model.CenterRateGdis> _InfoCount = SqlMapper.QueryForList<Data.Model.CenterRateGdis>("CenterRateGdis.GetCenterRateGdisInfo", _Where);
            return _InfoCount;
        }
        /// <summary>
        /// 根据得到提成方案信息
        /// </summary>
        public IList<Data.Model.GetCenterRateGdisAllInfo> GetCenterRateGdisAllInfo(long RateId)
        {
            // The RateId is passed bare and results are mapped to GetCenterRateGdisAllInfo, a
            // shape separate from the table model.
            IList<Data.Model.GetCenterRateGdisAllInfo> _Info = SqlMapper.QueryForList<Data.Model.GetCenterRateGdisAllInfo>("CenterRateGdis.GetCenterRateGdisAllInfo", RateId);
            return _Info;
        }
        /// <summary>
        /// 批量插入信息
        /// </summary>
        public int InsertCenterRateGdis(IList<Data.Model.CenterRateGdis> Insert)
        {
            // Each item is inserted by its own call with no transaction opened here. The method
            // returns 1 whenever the loop ends without an exception, whatever the item count,
            // including an empty list, so the value does not say how many rows were written.
            foreach (var item in Insert)
            {
                SqlMapper.Insert("CenterRateGdis.InsertCenterRateGdis", item);
            }
           return 1;
        }
        public int DeleteCenterRateGdisById(IList<long> Ids)
        {
            // The Id list goes to the delete statement whole, and the mapper's affected row count
            // is returned.
            return SqlMapper.Delete("CenterRateGdis.DeleteCenterRateGdisById", Ids);
        }
    }
}
