/*
 * Runs the named statements of the GdsWaste SQL map through the IBatisNet mapper inherited from
 * BaseIBatisDao. Lookups, count, insert and single update pass the entity or id list straight to
 * the mapper. Filter and statistics methods pack their arguments into a Hashtable keyed by the
 * names the mapped statement reads. The four-argument UpdateGdsWaste applies, in one transaction,
 * a waste update, optional GdsProduct and GdsProductProf updates, and a verified GdsLog insert.
 * Any step that does not affect or find exactly one row stops the sequence with a negative code.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    public class GdsWasteDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the SqlMap.config name to BaseIBatisDao; every method below runs its statements
        /// through the SqlMapper that base class exposes.
        /// </summary>
        public GdsWasteDAO() : base("SqlMap.config") { }
        #region 查询报损
        /// <summary>
        /// 查询报损
        /// </summary>
		/// <param name="Id">主键</param>
		/// <param name="TimeLimit">TimeLimit</param>
        /// <returns></returns>
        public GdsWaste SearchSingleGdsWaste(Int64 Id, String TimeLimit = "Cache")
        {
            // Id and TimeLimit travel together in the map; when TimeLimit is omitted, "Cache" is
            // sent.
            System.Collections.IDictionary _dict = new System.Collections.Hashtable();
            _dict.Add("Id", Id);
            _dict.Add("TimeLimit", TimeLimit);
		    GdsWaste ret = base.SqlMapper.QueryForObject<GdsWaste>("GdsWaste.SearchSingleGdsWaste", _dict);
            return ret;
        }
        #endregion

        #region 按条件查找报损
        /// <summary>
        /// 按条件查找报损
        /// </summary>
        /// <param name="_GdsWaste">报损对象</param>
        /// <returns></returns>
        public IList<PageKey> SearchGdsWasteByWhere(GdsWaste _GdsWaste)
        {
            // The entity is the parameter object, so its properties supply the filter values for
            // the returned PageKey list.
            IList<PageKey> ret = base.SqlMapper.QueryForList<PageKey>("GdsWaste.SearchGdsWasteByWhere",_GdsWaste);
            return ret;
        }
        #endregion
        #region 按条件查找报损内容
        /// <summary>
        /// 按条件查找报损内容
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns></returns>
        public IList<GdsWaste> SearchGdsWasteByContent(IList<Int64> Ids)
        {
            // The id list is the parameter object, so one call loads the records for every key of
            // a page.
            IList<GdsWaste> ret = base.SqlMapper.QueryForList<GdsWaste>("GdsWaste.SearchGdsWasteByContent",Ids);
            return ret;
        }
        #endregion
        #region 更新报损
        /// <summary>
        /// 更新报损
        /// </summary>
        /// <param name="_GdsWaste">报损实体对象</param>
        /// <returns></returns>
        public int UpdateGdsWaste(GdsWaste _GdsWaste)
        {
            // Returns the affected-row count; the transactional overload requires this to be
            // exactly 1.
            return base.SqlMapper.Update("GdsWaste.UpdateGdsWaste",_GdsWaste);
        }
        #endregion
        #region 插入报损
        /// <summary>
        /// 插入报损
        /// </summary>
        /// <param name="_GdsWaste">报损实体对象</param>
        /// <returns></returns>
        public void InsertGdsWaste(GdsWaste _GdsWaste)
        {
            // The mapper's return value is discarded, so this insert gives no confirmation of a
            // stored row.
            base.SqlMapper.Insert("GdsWaste.InsertGdsWaste",_GdsWaste);
        }
        #endregion
        #region 查询报损数量
        /// <summary>
        /// 查询报损数量
        /// </summary>
        /// <param name="Ids">报损ID集合</param>
        /// <returns>数量</returns>
        public int SearchGdsWasteCount(IList<Int64> Ids)
        {
            // Returns how many stored rows have one of the listed ids.
            return base.SqlMapper.QueryForObject<int>("GdsWaste.SearchGdsWasteCount", Ids);
        }
        #endregion
        #region 按ID查找报损
        /// <summary>
        /// 按ID查找报损
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns></returns>
        public IList<GdsWaste> SearchGdsWasteById(IList<Int64> Ids)
        {
            // The id list is the parameter object, so the statement receives the collection rather
            // than a single key.
            IList<GdsWaste> ret = base.SqlMapper.QueryForList<GdsWaste>("GdsWaste.SearchGdsWasteById",Ids);
            return ret;
        }
        #endregion
        #region 检测报损是否存在
/// <summary>
/// 检测报损是否存在
/// </summary>
/// <param name="Id">主键</param>
/// <param name="GdsBasisId">基础数据</param>
/// <param name="Level">报损级别</param>
/// <param name="ProductId">产品</param>
/// <param name="BeforeNumber">报损前库存</param>
/// <param name="Number">报损数量</param>
/// <param name="AfterNumber">报损后库存</param>
/// <param name="AuditId">审核人</param>
/// <param name="Status">状态</param>
/// <param name="CreateId">创建人</param>
/// <param name="ApplyId">申请人</param>
/// <param name="ProfId">产品ID</param>
/// <param name="DepId">部门</param>
/// <param name="OutPutId">出库单Id</param>
/// <returns>是否存在</returns>
        public int CheckGdsWasteExists(Int64 Id, IList<Int32> GdsBasisId, IList<Int16> Level, Int64 ProductId, IList<Int32> BeforeNumber, IList<Int32> Number, IList<Int32> AfterNumber, Int64 AuditId, IList<Int16> Status, Int64 CreateId, Int64 ApplyId, IList<Int32> ProfId, IList<Int32> DepId, Int64 OutPutId)
        {
            // Fourteen keys are added: id-like arguments as scalars (including OutPutId) and the
            // list arguments as lists, named as the statement reads them.
            System.Collections.IDictionary _dict = new System.Collections.Hashtable();
            _dict.Add("Id", Id);
            _dict.Add("GdsBasisId", GdsBasisId);
            _dict.Add("Level", Level);
		    _dict.Add("ProductId", ProductId);
            _dict.Add("BeforeNumber", BeforeNumber);
            _dict.Add("Number", Number);
            _dict.Add("AfterNumber", AfterNumber);
		    _dict.Add("AuditId", AuditId);
            _dict.Add("Status", Status);
		    _dict.Add("CreateId", CreateId);
		    _dict.Add("ApplyId", ApplyId);
            _dict.Add("ProfId", ProfId);
            _dict.Add("DepId", DepId);
		    _dict.Add("OutPutId", OutPutId);
            return base.SqlMapper.QueryForObject<int>("GdsWaste.CheckGdsWasteExists", _dict);
        }
        #endregion
#region 查询报损信息
/// <summary>
/// 查询报损信息
/// </summary>
/// <param name="Id">主键</param>
/// <param name="GdsBasisId">基础数据</param>
/// <param name="Level">报损级别</param>
/// <param name="ProductId">产品</param>
/// <param name="BeforeNumber">报损前库存</param>
/// <param name="Number">报损数量</param>
/// <param name="AfterNumber">报损后库存</param>
/// <param name="AuditId">审核人</param>
/// <param name="Status">状态</param>
/// <param name="CreateId">创建人</param>
/// <param name="ApplyId">申请人</param>
/// <param name="ProfId">产品ID</param>
/// <param name="DepId">部门</param>
/// <returns>符合条件的一个集合对象</returns>
        public IList<GdsWaste> GetGdsWasteInfo(Int64 Id, IList<Int32> GdsBasisId, IList<Int16> Level, Int64 ProductId, IList<Int32> BeforeNumber, IList<Int32> Number, IList<Int32> AfterNumber, Int64 AuditId, IList<Int16> Status, Int64 CreateId, Int64 ApplyId, IList<Int32> ProfId, IList<Int32> DepId)
        {
            // Carries the same keys as CheckGdsWasteExists except OutPutId, and returns the
            // matching rows instead of a count.
            System.Collections.IDictionary _dict = new System.Collections.Hashtable();
                _dict.Add("Id", Id);
                _dict.Add("GdsBasisId", GdsBasisId);
                _dict.Add("Level", Level);
                _dict.Add("ProductId", ProductId);
                _dict.Add("BeforeNumber", BeforeNumber);
                _dict.Add("Number", Number);
                _dict.Add("AfterNumber", AfterNumber);
                _dict.Add("AuditId", AuditId);
                _dict.Add("Status", Status);
                _dict.Add("CreateId", CreateId);
                _dict.Add("ApplyId", ApplyId);
                _dict.Add("ProfId", ProfId);
                _dict.Add("DepId", DepId);
            IList<GdsWaste> _GdsWasteList = base.SqlMapper.QueryForList<GdsWaste>("GdsWaste.GetGdsWasteInfo", _dict);
                return _GdsWasteList;
        }
        #endregion

        #region 获取统计状态下报损信息
        /// <summary>
        /// 获取统计状态下的报损信息
        /// </summary>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="GdsBasisId">基础数据</param>
        /// <param name="ProfId">供应商</param>
        /// <param name="DepId">部门</param>
        /// <param name="Status">状态</param>
        /// <param name="BatchNumber">批次</param>
        /// <param name="Barcode">条码</param>
        /// <param name="FactoryBarcode">厂家条码</param>
        /// <param name="TimeLimit">查询方式</param>
        /// <param name="FlagDelete">是否有效</param>
        /// <returns></returns>
        public IList<GetWasteInfoByGdsBasisStatus> GetWasteInfoByGdsBasisStatus(String BeginTime, String EndTime, Int32 GdsBasisId, Int32 ProfId, Int32 DepId, Int16 Status, String BatchNumber, String Barcode,String FactoryBarcode, String TimeLimit, Int16 FlagDelete = 0)
        {
            // Here GdsBasisId, ProfId, DepId and Status are single values rather than lists, and
            // TimeLimit has no default, so callers must always supply it.
            System.Collections.IDictionary _dict = new System.Collections.Hashtable();
            _dict.Add("BeginTime", BeginTime);
            _dict.Add("EndTime", EndTime);
            _dict.Add("DepId", DepId);
            _dict.Add("GdsBasisId", GdsBasisId);
            _dict.Add("Status", Status);
            _dict.Add("BatchNumber", BatchNumber);
            _dict.Add("Barcode", Barcode);
            _dict.Add("ProfId", ProfId);
            _dict.Add("FactoryBarcode", FactoryBarcode);
            _dict.Add("TimeLimit", TimeLimit);
            _dict.Add("FlagDelete", FlagDelete);
            // Rows are mapped onto GetWasteInfoByGdsBasisStatus objects.
            IList<GetWasteInfoByGdsBasisStatus> _ret = base.SqlMapper.QueryForList<GetWasteInfoByGdsBasisStatus>("GdsWaste.GetWasteInfoByGdsBasisStatus", _dict);
            return _ret;
        }
        #endregion

        #region 审核通过报损
        /// <summary>
        /// 更新报损
        /// </summary>
        /// <param name="updateGdsWaste">修改报损</param>
        /// <param name="updateGdsProduct">修改库存</param>
        /// <param name="updateGdsProductProf">修改产品</param>
        /// <param name="insertGdsLog">插入日志</param>
        /// <returns></returns>
        public int UpdateGdsWaste(GdsWaste updateGdsWaste, GdsProduct updateGdsProduct, GdsProductProf updateGdsProductProf, GdsLog insertGdsLog)
        {
            // The mapper is held under this name; _SqlMapperSession below tracks the transaction
            // begun on it.
            ISqlMapper _SqlMapSession = base.SqlMapper;
            ISqlMapSession _SqlMapperSession;
            // ret holds the result code: 1 for success, -2 waste update, -3 stock update, -4
            // product-prof update, -5 log insert, -1 exception.
            short ret = 1;
            int intTmp = 0;
            // BeginTransaction is passed true only when the mapper has no LocalSession yet.
            if (_SqlMapSession.LocalSession == null)
            {
                _SqlMapperSession = _SqlMapSession.BeginTransaction(true);
            }
            else
            {
                _SqlMapperSession = _SqlMapSession.BeginTransaction(false);
            }
            {
                try
                {
                    //修改报损
                    if (ret.Equals(1))
                    {
                        intTmp = 0;
                        // The waste row must change exactly once; otherwise nothing else runs and
                        // -2 is returned.
                        intTmp += base.SqlMapper.Update("GdsWaste.UpdateGdsWaste", updateGdsWaste);
                        if (!intTmp.Equals(1))
                        {
                            _SqlMapperSession.RollBackTransaction(false);
                            ret = -2;
                        }
                    }
                    //库存修改
                    if (ret.Equals(1) && !updateGdsProduct.Id.Equals(-1))
                    {
                        // An Id of -1 on updateGdsProduct skips this step, so a caller can leave
                        // stock untouched; any other Id must update exactly one row or the code
                        // becomes -3.
                        intTmp = 0;
                        intTmp += base.SqlMapper.Update("GdsProduct.UpdateGdsProduct", updateGdsProduct);
                        if (!intTmp.Equals(1))
                        {
                            _SqlMapperSession.RollBackTransaction(false);
                            ret = -3;
                        }
                    }
                    //产品流水修改
                    if (ret.Equals(1) && !updateGdsProductProf.Id.Equals(-1))
                    {
                        intTmp = 0;
                        // The same -1 check applies to updateGdsProductProf; for example, both Ids
                        // set to -1 runs only the waste update and the log insert.
                        intTmp += base.SqlMapper.Update("GdsProductProf.UpdateGdsProductProf", updateGdsProductProf);
                        if (!intTmp.Equals(1))
                        {
                            _SqlMapperSession.RollBackTransaction(false);
                            ret = -4;
                        }
                    }
                    //插入日志
                    if (ret.Equals(1))
                    {
                        intTmp = 0;
                        // The log insert is confirmed by counting rows with insertGdsLog.Id after
                        // the insert; any count other than 1 rolls back everything with -5.
                        base.SqlMapper.Insert("GdsLog.InsertGdsLog", insertGdsLog);
                        IList<Int64> _Ids = new List<Int64>();
                        _Ids.Add(insertGdsLog.Id);
                        intTmp = base.SqlMapper.QueryForObject<int>("GdsLog.SearchGdsLogCount", _Ids);
                        if (!intTmp.Equals(1))
                        {
                            _SqlMapperSession.RollBackTransaction(false);
                            ret = -5;
                        }
                    }
                    if (ret.Equals(1))
                    {
                        // Commit only when every step that ran left ret at 1.
                        _SqlMapperSession.CommitTransaction(false);
                    }
                }
                catch (Exception)
                {
                    // A null argument throws when its Id is read or when the mapper uses it, so it
                    // ends here as a rollback and -1.
                    _SqlMapperSession.RollBackTransaction(false);
                    ret = -1;
                }
                finally
                {
                    // Complete runs on every path, after a commit, a rollback or an exception.
                    _SqlMapperSession.Complete();
                }
            }
            return ret;
        }
        #endregion
    }
}
