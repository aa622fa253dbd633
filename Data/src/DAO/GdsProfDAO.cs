/*
 * Reads and writes goods-to-manufacturer relation records through iBATIS.NET mapped statements in
 * the GdsProf namespace. Each method wraps one SqlMapper call, except UpdateGdsProfList, which
 * loops over two lists. Filter sets go into a Hashtable keyed by the names the statements read,
 * while single values, entities and Id lists are passed straight through as the parameter object.
 * No state is held between calls apart from the inherited SqlMapper.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Data.Model;
using Data.Common;

namespace Data.DAO
{
    public class GdsProfDAO : BaseIBatisDao
    {
        public GdsProfDAO()
            : base("SqlMap.config")
        {
        }

        #region SearchSingleGdsProf
        /// <summary>
        /// 搜索单才商品与厂商关系表信息
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns>GdsProf 实体对象</returns>
        public Data.Model.GdsProf SearchSingleGdsProf(Int64 Id)
        {
            // The bare Id is the parameter object, so the statement reads it as a scalar rather
            // than by a named key, unlike the Hashtable methods below.
            Data.Model.GdsProf _GdsProf = SqlMapper.QueryForObject<Data.Model.GdsProf>("GdsProf.SearchSingleGdsProf", Id);
            return _GdsProf;
        }
        #endregion

        #region SearchGdsProfByWhere
        /// <summary>
        /// 根据条件搜索商品与厂商关系表信息
        /// </summary>
        /// <param name="_GdsProf">GdsProf 实体对象</param>
        /// <returns>符合条件的主键列表</returns>
        public IList<PageKey> SearchGdsProfByWhere(Data.Model.GdsProf _GdsProf)
        {
            // Returns PageKey rows rather than GdsProf entities; the full entities come from the
            // Id-list queries.
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>(
                "GdsProf.SearchGdsProfByWhere", _GdsProf);
            return list;
        }
        #endregion

        #region SearchGdsProfByContent
        /// <summary>
        /// 查询商品与厂商关系表信息
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>商品与厂商关系表信息列表</returns>
        public IList<Data.Model.GdsProf> SearchGdsProfByContent(IList<Int64> Ids)
        {
            IList<Data.Model.GdsProf> list = SqlMapper.QueryForList<Data.Model.GdsProf>(
                "GdsProf.SearchGdsProfByContent", Ids);
            return list;
        }
        #endregion

        #region UpdateGdsProf
        /// <summary>
        /// 更新商品与厂商关系表信息
        /// </summary>
        /// <param name="_GdsProf">GdsProf 实体对象</param>
        /// <returns>操作影响的记录数（通常1为成功，0为未成功）</returns>
        public int UpdateGdsProf(Data.Model.GdsProf _GdsProf)
        {
            // 0 is returned, not thrown, when nothing was updated.
            return SqlMapper.Update("GdsProf.UpdateGdsProf", _GdsProf);
        }
        #endregion

        #region InsertGdsProf
        /// <summary>
        /// 插入商品与厂商关系表信息
        /// </summary>
        /// <param name="_GdsProf">GdsProf 实体对象</param>
        public void InsertGdsProf(Data.Model.GdsProf _GdsProf)
        {
            SqlMapper.Insert("GdsProf.InsertGdsProf", _GdsProf);
        }
        #endregion

        #region SearchGdsProfCount
        /// <summary>
        /// 查询商品与厂商关系表个数
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>商品与厂商关系表个数</returns>
        public int SearchGdsProfCount(IList<Int64> Ids)
        {
            return SqlMapper.QueryForObject<int>("GdsProf.SearchGdsProfCount", Ids);
        }

        #endregion

        #region SearchGdsProfById
        /// <summary>
        /// 查询商品与厂商关系表信息
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>商品与厂商关系表信息列表</returns>
        public IList<Data.Model.GdsProf> SearchGdsProfById(IList<Int64> Ids)
        {
            IList<Data.Model.GdsProf> list = SqlMapper.QueryForList<Data.Model.GdsProf>(
                "GdsProf.SearchGdsProfById", Ids);
            return list;
        }
        #endregion

        #region CheckGdsProfExists
        /// <summary>
        /// 检查商品与厂商关系表是否存在（1存在，0不存在）
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="ProfId">生产厂家Id</param>
        /// <param name="GdsId">商品Id</param>
        /// <param name="Status">状态（0正常，其他为失效）</param>
        /// <param name="DepId">部门Id</param>
        /// <param name="GdsBasisId">商品基础资料表Id</param>
        /// <returns>检查商品与厂商关系表是否存在（1存在，0不存在）</returns>
        public int CheckGdsProfExists(IList<int> Id, IList<int> ProfId, IList<int> GdsId, IList<Int16> Status, IList<int> DepId, IList<int> GdsBasisId)
        {
            // Every filter here, including Id, is a list, whereas the GdsProductProf check takes
            // Id as a single value. Null lists go into the map as null.
            IDictionary load_params = new Hashtable();
            load_params.Add("Id", Id);
            load_params.Add("ProfId", ProfId);
            load_params.Add("GdsId", GdsId);
            load_params.Add("Status", Status);
            load_params.Add("DepId", DepId);
            load_params.Add("GdsBasisId", GdsBasisId);
            return SqlMapper.QueryForObject<int>("GdsProf.CheckGdsProfExists", load_params);
        }

        #endregion

        #region BasGdsProfByGdsId
        /// <summary>
        /// 生产厂家选择（通过商品Id）
        /// </summary>
        /// <param name="GdsId">商品管理表Id</param>
        /// <returns>生产厂家选择（通过商品Id）</returns>
        public IList<Data.Common.ComparerM> BasGdsProfByGdsId(Int32 GdsId)
        {
            // GdsId is passed bare, and rows map to ComparerM from Data.Common rather than to a
            // model entity.
            return SqlMapper.QueryForList<Data.Common.ComparerM>("GdsProf.BasGdsProfByGdsId", GdsId);
        }

        #endregion

        #region UpdateGdsProfList

        /// <summary>
        /// Reuses the single-row update and insert statements and runs all updates before any
        /// inserts. No transaction is opened here. An exception from any statement stops the loop
        /// and reaches the caller, a null list throws when its loop starts, and empty lists simply
        /// return 1.
        /// </summary>
        public int UpdateGdsProfList(IList<Data.Model.GdsProf> _Insert, IList<Data.Model.GdsProf> _Update)
        {

            foreach (Data.Model.GdsProf m in _Update)
            {
                // The update count is ignored, so a row that matched nothing does not change the
                // return value.
                SqlMapper.Update("GdsProf.UpdateGdsProf", m);
            }

            foreach (Data.Model.GdsProf p in _Insert)
            {
                SqlMapper.Insert("GdsProf.InsertGdsProf", p);
            }

            // The constant 1 only signals that both loops ran to the end.
            return 1;

        }

        #endregion

        #region GetProfByGdsId
        /// <summary>
        /// 通过商品Id获取厂家集合
        /// </summary>
        /// <param name="GdsId">商品Id</param>
        /// <param name="Status">厂家状态</param>
        /// <param name="DepId">部门Id</param>
        /// <param name="GdsBasisId">商品管理表Id</param>
        /// <param name="CheckProf">检查厂家备案关系是否存在</param>
        /// <returns>厂家Id</returns>
        public IList<int> GetProfByGdsId(int GdsId, Int16 Status, int DepId, int GdsBasisId, Int16 CheckProf)
        {
            IDictionary load_params = new Hashtable();
            load_params.Add("GdsId", GdsId);
            load_params.Add("Status", Status);
            load_params.Add("DepId", DepId);
            load_params.Add("GdsBasisId", GdsBasisId);
            load_params.Add("CheckProf", CheckProf);
            // Returns plain maker Ids as ints; CheckProf is sent as an Int16 value for the
            // statement to interpret.
            return SqlMapper.QueryForList<int>("GdsProf.GetProfByGdsId", load_params);
        }
        #endregion

        #region GetGdsByProfId
        /// <summary>
        /// 通过厂家Id获取商品Id
        /// </summary>
        /// <param name="ProfId">厂家Id</param>
        /// <param name="Status">商品状态</param>
        /// <returns>商品Id</returns>
        public IList<int> GetGdsByProfId(int ProfId, Int16 Status = -1)
        {
            // Status defaults to -1, so omitting it sends -1 to the statement.
            IDictionary load_params = new Hashtable();
            load_params.Add("ProfId", ProfId);
            load_params.Add("Status", Status);
            return SqlMapper.QueryForList<int>("GdsProf.GetGdsByProfId", load_params);
        }

        #endregion

        #region BasGdsProfByProfId
        /// <summary>
        /// 商品选择（通过厂家Id）
        /// </summary>
        /// <param name="ProfId">生产厂家Id</param>
        /// <returns>商品选择（通过厂家Id）</returns>
        public IList<Data.Common.ComparerM> BasGdsProfByProfId(Int32 ProfId)
        {
            // Mirrors BasGdsProfByGdsId, with ProfId as the bare parameter.
            return SqlMapper.QueryForList<Data.Common.ComparerM>("GdsProf.BasGdsProfByProfId", ProfId);
        }
        #endregion
    }
}
