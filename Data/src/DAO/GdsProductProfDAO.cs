/*
 * Maps goods supply relation records to and from iBATIS.NET mapped statements in the
 * GdsProductProf namespace. Each public method makes exactly one SqlMapper call and returns its
 * result unchanged. Methods with several filters pack them into a Hashtable whose keys must match
 * the names the mapped statements read. Single-entity and Id-list methods pass their argument
 * straight through as the parameter object. No state is kept between calls apart from the
 * SqlMapper inherited from BaseIBatisDao, so the methods can be called in any order.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Data.Model;
using Data.Common;

namespace Data.DAO
{
    public class GdsProductProfDAO : BaseIBatisDao
    {
        /// <summary>
        /// Hands the name SqlMap.config to the base constructor; the SqlMapper that every method
        /// below uses comes from that base.
        /// </summary>
        public GdsProductProfDAO()
            : base("SqlMap.config")
        {
        }

        #region SearchSingleGdsProductProf
        /// <summary>
        /// 搜索单才商品供应关系信息
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="TimeLimit">查询缓存的时间段。例如"10:10:05-11:06:05"表示当这个时间段中，将只查询数据库而不查询缓存，Cache表示全部信息均从缓存查找。多个时间段用/分割，如"10:10:05-11:06:05/12:10:05-13:06:05"</param>
        /// <returns>GdsProductProf 实体对象</returns>
        public Data.Model.GdsProductProf SearchSingleGdsProductProf(Int64 Id, string TimeLimit = "Cache")
        {
            // The statement reads its inputs by key, so "Id" and "TimeLimit" must match the names
            // the mapped statement uses. The default "Cache" is passed through as plain text, and
            // any meaning it has is applied by the statement or its cache setup, since nothing
            // here interprets it.
            IDictionary load_params = new Hashtable();
            load_params.Add("Id", Id);
            load_params.Add("TimeLimit", TimeLimit);

            // The mapped result is returned without any check, so callers must handle whatever the
            // mapper yields when no row matches.
            Data.Model.GdsProductProf _GdsProductProf = SqlMapper.QueryForObject<Data.Model.GdsProductProf>("GdsProductProf.SearchSingleGdsProductProf", load_params);
            return _GdsProductProf;
        }
        #endregion

        #region SearchGdsProductProfByWhere
        /// <summary>
        /// 根据条件搜索商品供应关系信息
        /// </summary>
        /// <param name="_GdsProductProf">GdsProductProf 实体对象</param>
        /// <returns>符合条件的主键列表</returns>
        public IList<PageKey> SearchGdsProductProfByWhere(Data.Model.GdsProductProf _GdsProductProf)
        {
            // The entity itself is the parameter object, so the statement filters on its
            // properties. The result is a list of PageKey rows rather than entities; full rows
            // come from the Id-list queries below.
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>(
                "GdsProductProf.SearchGdsProductProfByWhere", _GdsProductProf);
            return list;
        }
        #endregion

        #region SearchGdsProductProfByContent
        /// <summary>
        /// 查询商品供应关系信息
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>商品供应关系信息列表</returns>
        public IList<Data.Model.GdsProductProf> SearchGdsProductProfByContent(IList<Int64> Ids)
        {
            // The Id list is the whole parameter object, so the statement must iterate it itself.
            // SearchGdsProductProfCount and SearchGdsProductProfById take the same list shape.
            IList<Data.Model.GdsProductProf> list = SqlMapper.QueryForList<Data.Model.GdsProductProf>(
                "GdsProductProf.SearchGdsProductProfByContent", Ids);
            return list;
        }
        #endregion

        #region UpdateGdsProductProf
        /// <summary>
        /// 更新商品供应关系信息
        /// </summary>
        /// <param name="_GdsProductProf">GdsProductProf 实体对象</param>
        /// <returns>操作影响的记录数（通常1为成功，0为未成功）</returns>
        public int UpdateGdsProductProf(Data.Model.GdsProductProf _GdsProductProf)
        {
            // Returns the affected-row count from SqlMapper.Update directly; 0 is returned, not
            // thrown, when nothing was updated.
            return SqlMapper.Update("GdsProductProf.UpdateGdsProductProf", _GdsProductProf);
        }
        #endregion

        #region InsertGdsProductProf
        /// <summary>
        /// 插入商品供应关系信息
        /// </summary>
        /// <param name="_GdsProductProf">GdsProductProf 实体对象</param>
        public void InsertGdsProductProf(Data.Model.GdsProductProf _GdsProductProf)
        {
            // Any value Insert returns is discarded, so a caller that needs a generated key must
            // read it from the entity afterwards, if the mapping writes it back.
            SqlMapper.Insert("GdsProductProf.InsertGdsProductProf", _GdsProductProf);
        }
        #endregion

        #region SearchGdsProductProfCount
        /// <summary>
        /// 查询商品供应关系个数
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>商品供应关系个数</returns>
        public int SearchGdsProductProfCount(IList<Int64> Ids)
        {
            // Returns the scalar count from the mapped statement. Comparing it with Ids.Count
            // tells a caller whether every listed row exists, which is the same pattern the proof
            // DAOs in this document use to verify their inserts.
            return SqlMapper.QueryForObject<int>("GdsProductProf.SearchGdsProductProfCount", Ids);
        }

        #endregion

        #region SearchGdsProductProfById
        /// <summary>
        /// 查询商品供应关系信息
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns>商品供应关系信息列表</returns>
        public IList<Data.Model.GdsProductProf> SearchGdsProductProfById(IList<Int64> Ids)
        {
            // Runs a different mapped statement from SearchGdsProductProfByContent with the same
            // Id-list parameter; which columns each one returns is set in the mapping, not here.
            IList<Data.Model.GdsProductProf> list = SqlMapper.QueryForList<Data.Model.GdsProductProf>(
                "GdsProductProf.SearchGdsProductProfById", Ids);
            return list;
        }
        #endregion

        #region CheckGdsProductProfExists
        /// <summary>
        /// 检查商品供应关系是否存在（1存在，0不存在）
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="GdsBasisId">商品基础资料表Id</param>
        /// <param name="Number">商品数量（为0则检查商品序列注册厂商备案关系是否存在）</param>
        /// <param name="Factory">商品生产厂商</param>
        /// <param name="Status">状态（0正常，其他为失效）</param>
        /// <param name="DepProductId">部门-商品关系Id</param>
        /// <param name="OutId">外部客户Id</param>
        /// <param name="DepId">部门Id</param>
        /// <param name="ProfId">厂商Id</param>
        /// <param name="FlagEnd">自主停售备案（0否，1是）</param>
        /// <returns>检查商品供应关系是否存在（1存在，0不存在）</returns>
        public int CheckGdsProductProfExists(Int64 Id, IList<int> GdsBasisId, IList<int> Number, IList<int> Factory, IList<Int16> Status, Int64 DepProductId, Int64 OutId, IList<int> DepId, IList<int> ProfId, Int16 FlagEnd)
        {
            // Ten filters go in under their own names. List filters left null are stored as null
            // values in the Hashtable, and the statement decides whether a null list drops that
            // condition.
            IDictionary load_params = new Hashtable();
            load_params.Add("Id", Id);
            load_params.Add("GdsBasisId", GdsBasisId);
            load_params.Add("Number", Number);
            load_params.Add("Factory", Factory);
            load_params.Add("Status", Status);
            load_params.Add("DepProductId", DepProductId);
            load_params.Add("OutId", OutId);
            load_params.Add("DepId", DepId);
            load_params.Add("ProfId", ProfId);
            load_params.Add("FlagEnd", FlagEnd);
            // The 1/0 existence flag is read as an int scalar, so the statement must yield a
            // single numeric column.
            return SqlMapper.QueryForObject<int>("GdsProductProf.CheckGdsProductProfExists", load_params);
        }

        #endregion

        #region GetGdsProductProfInfo
        /// <summary>
        /// 获取商品供应关系信息
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="GdsBasisId">商品基础资料表Id</param>
        /// <param name="Number">商品数量</param>
        /// <param name="Factory">商品生产厂商</param>
        /// <param name="Size">商品规格</param>
        /// <param name="Status">状态（0正常，其他为失效）</param>
        /// <param name="DepProductId">部门-商品关系Id</param>
        /// <param name="OutId">外部客户Id</param>
        /// <param name="DepId">部门Id</param>
        /// <param name="ProfId">厂商Id</param>
        /// <returns>商品供应关系信息列表</returns>
        public IList<Data.Model.GdsProductProf> GetGdsProductProfInfo(Int64 Id, IList<int> GdsBasisId, IList<int> Number, IList<int> Factory, IList<Int16> Size, IList<Int16> Status, Int64 DepProductId, Int64 OutId, IList<int> DepId, IList<int> ProfId)
        {
            // Uses the same filter set as CheckGdsProductProfExists, except that Size is added and
            // FlagEnd is dropped; the matching rows come back as entities instead of a flag.
            IDictionary load_params = new Hashtable();
            load_params.Add("Id", Id);
            load_params.Add("GdsBasisId", GdsBasisId);
            load_params.Add("Number", Number);
            load_params.Add("Factory", Factory);
            load_params.Add("Size", Size);
            load_params.Add("Status", Status);
            load_params.Add("DepProductId", DepProductId);
            load_params.Add("OutId", OutId);
            load_params.Add("DepId", DepId);
            load_params.Add("ProfId", ProfId);
            return SqlMapper.QueryForList<Data.Model.GdsProductProf>("GdsProductProf.GetGdsProductProfInfo", load_params);
        }

        #endregion

        #region GetGdsProductProfSimpleInfo
        /// <summary>
        /// 供应商产品简单信息（按生产厂家编号)
        /// </summary>
        /// <param name="Type">0:商品名 1:生产厂家 2:规格 3:剂型 4:注册证 5:商品备案号</param>
        /// <param name="GdsBasisId">商品编号</param>
        /// <param name="ProfId">生产厂家编号</param>
        /// <param name="DepId">客服部门编号</param>
        /// <param name="Id">商品供应关系编号（默认-1，-1则Sql不作为条件查询)</param>
        /// <param name="TimeLimit">查询缓存的时间段。例如"10:10:05-11:06:05"表示当这个时间段中，将只查询数据库而不查询缓存，Cache表示全部信息均从缓存查找。多个时间段用/分割，如"10:10:05-11:06:05/12:10:05-13:06:05"</param>
        /// <returns>供应商产品简单信息（按生产厂家编号)</returns>
        public IList<Data.Model.GetGdsProductProfSimpleInfo> GetGdsProductProfSimpleInfo(Int16 Type, Int32 GdsBasisId, IList<int> ProfId, Int32 DepId, Int64 Id = -1, string TimeLimit = "Cache")
        {
            // Id defaults to -1 and TimeLimit to "Cache", so a caller passing only the first four
            // arguments sends both defaults to the statement unchanged.
            IDictionary load_params = new Hashtable();
            load_params.Add("Type", Type);
            load_params.Add("GdsBasisId", GdsBasisId);
            load_params.Add("Id", Id);
            load_params.Add("ProfId", ProfId);
            load_params.Add("DepId", DepId);
            load_params.Add("TimeLimit", TimeLimit);
            // Rows map to the GetGdsProductProfSimpleInfo model, a separate result type from the
            // GdsProductProf entity.
            return SqlMapper.QueryForList<Data.Model.GetGdsProductProfSimpleInfo>("GdsProductProf.GetGdsProductProfSimpleInfo", load_params);
        }
        #endregion

        #region SearchSingleGdsProductProfByBarcode
        /// <summary>
        /// 扫描商品明码时，可根据供应商代码多维度查询供应商商品信息（供应关系表Id为策略）
        /// </summary>
        /// <param name="Barcode">商品唯一代码</param>
        /// <param name="FactoryBarcode">厂家商品进货明码</param>
        /// <param name="GdsBasisId">商品编号</param>
        /// <param name="Size">规格数字类型</param>
        /// <returns>GdsProductProf 实体对象</returns>
        public Data.Model.GdsProductProf SearchSingleGdsProductProfByBarcode(string Barcode, string FactoryBarcode, Int32 GdsBasisId = -1, IList<int> Size = null)
        {

            // GdsBasisId defaults to -1 and Size to null, so a barcode-only lookup sends -1 and a
            // null list. Either barcode string may also be null and is stored as such.
            IDictionary load_params = new Hashtable();
            load_params.Add("Barcode", Barcode);
            load_params.Add("FactoryBarcode", FactoryBarcode);
            load_params.Add("GdsBasisId", GdsBasisId);
            load_params.Add("Size", Size);

            Data.Model.GdsProductProf _GdsProductProf = SqlMapper.QueryForObject<Data.Model.GdsProductProf>("GdsProductProf.SearchSingleGdsProductProfByBarcode", load_params);
            return _GdsProductProf;
        }
        #endregion

        #region 库存预警

        /// <summary>
        /// 库存预警
        /// </summary>
        /// <param name="CboTime">即将过期时间</param>
        /// <param name="BeginTime">初始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="Barcode">商品明码</param>
        /// <param name="BatchNumber">批号</param>
        /// <param name="NumberStatus">状态</param>
        /// <param name="ProfId">厂家Id</param>
        /// <param name="GdsBasisId">商品Id</param>
        /// <param name="DepId">部门Id</param>
        /// <param name="FactoryBarcode">厂家明码</param>
        /// <returns>返回符合条件的集合</returns>
        public IList<GetGdsProductProfWarnInfo> GetGdsProductProfWarnInfo(Int16 CboTime, string BeginTime, string EndTime, string Barcode, string BatchNumber, Int16 NumberStatus, Int32 ProfId, Int32 GdsBasisId, Int32 DepId, string FactoryBarcode)
        {
            // Keys are added in a different order from the parameter list, which has no effect
            // because the statement looks them up by name. BeginTime and EndTime go in as strings,
            // so their format is whatever the statement expects.
            IDictionary load_params = new Hashtable();
            load_params.Add("ProfId", ProfId);
            load_params.Add("CboTime", CboTime);
            load_params.Add("BeginTime", BeginTime);
            load_params.Add("EndTime", EndTime);
            load_params.Add("Barcode", Barcode);
            load_params.Add("BatchNumber", BatchNumber);
            load_params.Add("NumberStatus", NumberStatus);
            load_params.Add("DepId", DepId);
            load_params.Add("GdsBasisId", GdsBasisId);
            load_params.Add("FactoryBarcode", FactoryBarcode);

            // Rows map to GetGdsProductProfWarnInfo, reached through the Data.Model using
            // directive rather than written with its namespace.
            IList<GetGdsProductProfWarnInfo> _GetGdsProductProfWarnInfo = SqlMapper.QueryForList<GetGdsProductProfWarnInfo>(
                "GdsProductProf.GetGdsProductProfWarnInfo", load_params);
            return _GetGdsProductProfWarnInfo;
        }
        #endregion

        #region GetGdsAllProductSimpleInfo
        /// <summary>
        /// 商品通过明码查询信息
        /// </summary>
        /// <param name="Barcode">Sql语句中 Barcode = @Barcode时传入Barcode</param>
        /// <param name="BatchNumber">Sql语句中 BatchNumber = @BatchNumber时传入BatchNumber</param>
        /// <param name="Type">0:商品名/拼音码 1:商品注册证/备案粗 2:厂家商品编码 3:商品唯一代码 4:供应商商品编码 5.商品商品编码</param>
        /// <param name="ProfId">生产厂家Id(若生产厂家Id为-1，则sql语句中的ProfId对应Sql值为"[ProfId]")</param>
        /// <param name="GdsBasisId">商品供应关系表Id(若商品管理表Id为-1，则sql语句中的GdsBasisId对应Sql值为"[GdsBasisId]")</param>
        /// <param name="DepId">客户服务部部门Id</param>
        /// <param name="Id">商品供应关系Id</param>
        /// <param name="NumberStatus">商品库存备案状态</param>
        /// <param name="Level">是否查看通过一级来源一级来源的商品信息（-1：不限制，0：限制只显示一级商品，1：显示所有商品）</param>
        /// <param name="NotType">不包含商品库存备案状态，若为Null则不作为条件查询</param>
        /// <returns>商品简单信息</returns>
        public IList<Data.Model.GetGdsAllProductSimpleInfo> GetGdsAllProductSimpleInfo(string Barcode, string BatchNumber, Int16 Type, IList<int> ProfId, Int32 GdsBasisId, Int32 DepId, Int64 Id, IList<Int16> NumberStatus = null, Int16 Level = -1, IList<Int16> NotType = null)
        {
            // The optional NumberStatus, Level and NotType default to null, -1 and null. All three
            // keys are always added, so the statement sees each one even when the caller omits it.
            IDictionary load_params = new Hashtable();
            load_params.Add("ProfId", ProfId);
            load_params.Add("Barcode", Barcode);
            load_params.Add("BatchNumber", BatchNumber);
            load_params.Add("Type", Type);
            load_params.Add("DepId", DepId);
            load_params.Add("GdsBasisId", GdsBasisId);
            load_params.Add("Id", Id);
            load_params.Add("NumberStatus", NumberStatus);
            load_params.Add("Level", Level);
            load_params.Add("NotType", NotType);
            // GetGdsAllProductSimpleInfoKs sends the identical key set to a different statement
            // id; the two methods differ only in which statement they run.
            return SqlMapper.QueryForList<Data.Model.GetGdsAllProductSimpleInfo>("GdsProductProf.GetGdsAllProductSimpleInfo", load_params);
        }
        #endregion

        #region UpdateFlagEndById
        /// <summary>
        /// 根据Id更新FlagEnd信息
        /// </summary>
        /// <param name="Ids">业务主键列表</param>
        /// <param name="FlagEnd">自主停售备案（0否，1是）</param>
        /// <returns>更新结果</returns>
        public int UpdateFlagEndById(IList<Int64> Ids, Int16 FlagEnd)
        {
            // One FlagEnd value is sent together with the whole Id list in a single map, and the
            // affected-row count is returned as is.
            IDictionary load_params = new Hashtable();
            load_params.Add("Ids", Ids);
            load_params.Add("FlagEnd", FlagEnd);
            return SqlMapper.Update("GdsProductProf.UpdateFlagEndById", load_params);
        }
        #endregion

        #region GetGdsProductProfInventoryInfo

        /// <summary>
        /// 获取商品供应关系库存信息
        /// </summary>
        /// <param name="ProfId">厂商Id</param>
        /// <param name="GdsBasisId">商品基础资料表Id列表</param>
        /// <param name="DepId">部门Id</param>
        /// <returns>商品供应关系库存信息</returns>
        public IList<Data.Model.GetGdsProductProfInventoryInfo> GetGdsProductProfInventoryInfo(Int32 ProfId, IList<int> GdsBasisId, Int32 DepId)
        {
            // ProfId and DepId are single ints while GdsBasisId is a list, so one call covers many
            // goods for one maker and department.
            IDictionary load_params = new Hashtable();
            load_params.Add("ProfId", ProfId);
            load_params.Add("GdsBasisId", GdsBasisId);
            load_params.Add("DepId", DepId);
            return SqlMapper.QueryForList<Data.Model.GetGdsProductProfInventoryInfo>("GdsProductProf.GetGdsProductProfInventoryInfo", load_params);
        }

        #endregion

        #region GetGdsAllProductSimpleInfoByProductId

        /// <summary>
        /// 获取商品简单信息通过商品供应关系表Id
        /// </summary>
        /// <param name="TimeLimit">查询缓存的时间段。例如"10:10:05-11:06:05"表示当这个时间段中，将只查询数据库而不查询缓存，Cache表示全部信息均从缓存查找。多个时间段用/分割，如"10:10:05-11:06:05/12:10:05-13:06:05"</param>
        /// <param name="DepId">供应关系表中的部门编号</param>
        /// <param name="Id">商品供应关系表中的Id</param>
        /// <returns>获取商品简单信息通过商品供应关系表Id</returns>
        public Data.Model.GetGdsAllProductSimpleInfo GetGdsAllProductSimpleInfoByProductId(string TimeLimit, Int32 DepId, Int64 Id)
        {
            // Unlike the other TimeLimit methods, TimeLimit has no default here and comes first,
            // so every caller must supply it explicitly.
            IDictionary load_params = new Hashtable();
            load_params.Add("TimeLimit", TimeLimit);
            load_params.Add("DepId", DepId);
            load_params.Add("Id", Id);
            return SqlMapper.QueryForObject<Data.Model.GetGdsAllProductSimpleInfo>("GdsProductProf.GetGdsAllProductSimpleInfoByProductId", load_params);
        }
        #endregion

        #region 修改商品供应关系的价格
        /// <summary>
        /// 修改商品供应关系的价格
        /// </summary>
        /// <param name="PutId">商品供应关系表的Id</param>
        /// <param name="Price">商品的价格</param>
        public int UpdateGdsProductProfPrice(long PutId, decimal Price)
        {
            // The key is "PutId", not "Id", so the mapped statement must reference PutId. Price
            // travels as decimal, so no floating-point rounding is introduced before the
            // statement.
            IDictionary load_params = new Hashtable();
            load_params.Add("PutId", PutId);
            load_params.Add("Price", Price);
            return SqlMapper.Update("GdsProductProf.UpdateGdsProductProfPrice", load_params);
        }

        #endregion

        #region 快速销售查询库存
        /// <summary>
        /// 商品通过明码查询信息
        /// </summary>
        /// <param name="Barcode">Sql语句中 Barcode = @Barcode时传入Barcode</param>
        /// <param name="BatchNumber">Sql语句中 BatchNumber = @BatchNumber时传入BatchNumber</param>
        /// <param name="Type">0:商品名 1:生产厂家 2:规格 3:剂型 4:注册证 5:备案号 6:商品唯一编号</param>
        /// <param name="ProfId">生产厂家Id(若生产厂家Id为-1，则sql语句中的ProfId对应Sql值为"[ProfId]")</param>
        /// <param name="GdsBasisId">商品供应关系表Id(若商品管理表Id为-1，则sql语句中的GdsBasisId对应Sql值为"[GdsBasisId]")</param>
        /// <param name="DepId">客户服务部部门Id</param>
        /// <param name="Id">商品供应关系Id</param>
        /// <param name="NumberStatus">商品库存备案状态</param>
        /// <param name="Level">是否查看通过一级来源一级来源的商品信息（-1：不限制，0：限制只显示一级商品，1：显示所有商品）</param>
        /// <param name="NotType">不包含商品库存备案状态，若为Null则不作为条件查询</param>
        /// <returns>商品简单信息</returns>
        public IList<Data.Model.GetGdsAllProductSimpleInfo> GetGdsAllProductSimpleInfoKs(string Barcode, string BatchNumber, Int16 Type, IList<int> ProfId, Int32 GdsBasisId, Int32 DepId, Int64 Id, IList<Int16> NumberStatus = null, Int16 Level = -1, IList<Int16> NotType = null)
        {
            // Builds the same ten-key map as GetGdsAllProductSimpleInfo, including the same null
            // and -1 defaults for the optional arguments.
            IDictionary load_params = new Hashtable();
            load_params.Add("ProfId", ProfId);
            load_params.Add("Barcode", Barcode);
            load_params.Add("BatchNumber", BatchNumber);
            load_params.Add("Type", Type);
            load_params.Add("DepId", DepId);
            load_params.Add("GdsBasisId", GdsBasisId);
            load_params.Add("Id", Id);
            load_params.Add("NumberStatus", NumberStatus);
            load_params.Add("Level", Level);
            load_params.Add("NotType", NotType);
            // Only the statement id differs from GetGdsAllProductSimpleInfo, so any difference in
            // the returned rows comes from that mapping.
            return SqlMapper.QueryForList<Data.Model.GetGdsAllProductSimpleInfo>("GdsProductProf.GetGdsAllProductSimpleInfoKs", load_params);
          }
         #endregion
      }
}
