/*
 * Runs the named statements of the GdsUse SQL map, plus a few from the GdsProductProf and GdsLog
 * maps, through the IBatisNet mapper inherited from BaseIBatisDao. Single-record, paging, count
 * and id-list lookups pass either the entity or the id list straight to the mapper. Filter and
 * statistics methods pack every argument into a Hashtable keyed by the names the mapped statement
 * reads, and optional arguments are forwarded with their default values. Two transactional methods
 * change a GdsProductProf row, write a GdsLog row and then update or insert a GdsUse row. Each
 * step is checked for exactly one affected or found row, and a failure is reported as a negative
 * code.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    public class GdsUseDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the SqlMap.config name to BaseIBatisDao; every method below runs its statements
        /// through the SqlMapper that base class exposes.
        /// </summary>
        public GdsUseDAO() : base("SqlMap.config") { }
        #region 查询科室领用
        /// <summary>
        /// 查询科室领用
        /// </summary>
		/// <param name="TimeLimit">"Cache":查询缓存;""查询实时;"':查询参考</param>
        /// <param name="Id">主键</param>
        /// <returns></returns>
        public GdsUse SearchSingleGdsUse(Int64 Id, String TimeLimit = "Cache")
        {
            // TimeLimit is forwarded with the Id so the mapped statement can choose its data
            // source; when the caller omits it, "Cache" is passed.
            System.Collections.IDictionary _dict = new System.Collections.Hashtable();
            _dict.Add("Id", Id);
            _dict.Add("TimeLimit", TimeLimit);
            GdsUse ret = base.SqlMapper.QueryForObject<GdsUse>("GdsUse.SearchSingleGdsUse", _dict);
            return ret;
        }
        #endregion

        #region 查询最近一张科室领用
        /// <summary>
        /// 查询最近一张科室领用
        /// </summary>
        /// <returns></returns>
        public GdsUse SearchLastSingleGdsUse()
        {
            // No parameter object is passed, so the mapped statement alone decides which row
            // counts as the latest; the generic QueryForObject gives null when none exists.
            GdsUse ret = base.SqlMapper.QueryForObject<GdsUse>("GdsUse.SearchLastSingleGdsUse",null);
            return ret;
        }
        #endregion

        #region 按条件查找科室领用
        /// <summary>
        /// 按条件查找科室领用
        /// </summary>
        /// <param name="_GdsUse">科室领用对象</param>
        /// <returns></returns>
        public IList<PageKey> SearchGdsUseByWhere(GdsUse _GdsUse)
        {
            // The entity is the parameter object, so its properties act as the filter values for
            // the PageKey list.
            IList<PageKey> ret = base.SqlMapper.QueryForList<PageKey>("GdsUse.SearchGdsUseByWhere", _GdsUse);
            return ret;
        }
        #endregion
        #region 按条件查找科室领用内容
        /// <summary>
        /// 按条件查找科室领用内容
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns></returns>
        public IList<GdsUse> SearchGdsUseByContent(IList<Int64> Ids)
        {
            // The id list is the parameter object, which lets one statement load the records for
            // every key of a page.
            IList<GdsUse> ret = base.SqlMapper.QueryForList<GdsUse>("GdsUse.SearchGdsUseByContent", Ids);
            return ret;
        }
        #endregion
        #region 更新科室领用
        /// <summary>
        /// 更新科室领用
        /// </summary>
        /// <param name="_GdsUse">科室领用实体对象</param>
        /// <returns></returns>
        public int UpdateGdsUse(GdsUse _GdsUse)
        {
            // Returns the affected-row count; the transactional overload below uses the same
            // statement and requires this count to be exactly 1.
            return base.SqlMapper.Update("GdsUse.UpdateGdsUse", _GdsUse);
        }

        /// <summary>
        /// 更新科室领用
        /// </summary>
        /// <param name="updateGdsProductProf">产品修改</param>
        /// <param name="insertGdsLog">插入操作日志</param>
        /// <param name="updateGdsUse">派发修改</param>
        /// <returns></returns>
        public int UpdateGdsUse(GdsProductProf updateGdsProductProf, GdsLog insertGdsLog, GdsUse updateGdsUse)
        {
            // The IBatisNet mapper is held under this name; the transaction is begun on it and
            // tracked through _SqlMapperSession.
            ISqlMapper _SqlMapSession = base.SqlMapper;
            ISqlMapSession _SqlMapperSession;
            // ret holds the result code: 1 for success, -2 product update, -3 log insert, -4
            // GdsUse update, -1 exception. Each step runs only while ret is still 1.
            short ret = 1;
            int intTmp = 0;
            // BeginTransaction is passed true only when the mapper has no LocalSession yet, and
            // false when one already exists.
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
                    //修改产品
                    if (ret.Equals(1))
                    {
                        intTmp = 0;
                        // Exactly one row must change; 0 (no matching row) or more than 1 rolls
                        // back and returns -2.
                        intTmp += base.SqlMapper.Update("GdsProductProf.UpdateGdsProductProf", updateGdsProductProf);
                        if (!intTmp.Equals(1))
                        {
                            _SqlMapperSession.RollBackTransaction(false);
                            ret = -2;
                        }
                    }
                    //插入日志
                    if (ret.Equals(1))
                    {
                        intTmp = 0;
                        // The log row is confirmed by counting rows with insertGdsLog.Id
                        // afterwards, so that Id must hold the stored key once Insert returns; any
                        // count other than 1 gives -3.
                        base.SqlMapper.Insert("GdsLog.InsertGdsLog", insertGdsLog);
                        IList<Int64> _Ids = new List<Int64>();
                        _Ids.Add(insertGdsLog.Id);
                        intTmp = base.SqlMapper.QueryForObject<int>("GdsLog.SearchGdsLogCount", _Ids);
                        if (!intTmp.Equals(1))
                        {
                            _SqlMapperSession.RollBackTransaction(false);
                            ret = -3;
                        }
                    }
                    //修改派发
                    if (ret.Equals(1))
                    {
                        intTmp = 0;
                        // The GdsUse update must also touch exactly one row, otherwise the whole
                        // transaction, including the product change and the log row, is rolled
                        // back with -4.
                        intTmp += base.SqlMapper.Update("GdsUse.UpdateGdsUse", updateGdsUse);
                        if (!intTmp.Equals(1))
                        {
                            _SqlMapperSession.RollBackTransaction(false);
                            ret = -4;
                        }
                    }
                    if (ret.Equals(1))
                    {
                        // Commit is reached only when all three steps left ret at 1.
                        _SqlMapperSession.CommitTransaction(false);
                    }
                }
                catch (Exception)
                {
                    // A null argument surfaces here as an exception when the mapper reads it, so
                    // it also ends in a rollback and -1.
                    _SqlMapperSession.RollBackTransaction(false);
                    ret = -1;
                }
                finally
                {
                    // Complete runs whether the transaction was committed, rolled back or
                    // interrupted by an exception.
                    _SqlMapperSession.Complete();
                }
            }
            return ret;
        }

        /// <summary>
        /// 插入科室领用
        /// </summary>
        /// <param name="updateGdsProductProf">产品修改</param>
        /// <param name="insertGdsLog">插入操作日志</param>
        /// <param name="insertGdsUse">派发修改</param>
        /// <returns></returns>
        public int UpdateGdsAutoUse(GdsProductProf updateGdsProductProf, GdsLog insertGdsLog, GdsUse insertGdsUse)
        {
            ISqlMapper _SqlMapSession = base.SqlMapper;
            ISqlMapSession _SqlMapperSession;
            short ret = 1;
            int intTmp = 0;
            // BeginTransaction is passed true only when the mapper has no LocalSession yet, and
            // false when one already exists.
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
                    //修改产品
                    if (ret.Equals(1))
                    {
                        intTmp = 0;
                        // The product row must change exactly once, otherwise the transaction
                        // rolls back with -2 before anything is inserted.
                        intTmp += base.SqlMapper.Update("GdsProductProf.UpdateGdsProductProf", updateGdsProductProf);
                        if (!intTmp.Equals(1))
                        {
                            _SqlMapperSession.RollBackTransaction(false);
                            ret = -2;
                        }
                    }
                    //插入日志
                    if (ret.Equals(1))
                    {
                        intTmp = 0;
                        // As in UpdateGdsUse, the log insert is verified by counting rows with the
                        // Id left on insertGdsLog; any count other than 1 gives -3.
                        base.SqlMapper.Insert("GdsLog.InsertGdsLog", insertGdsLog);
                        IList<Int64> _Ids = new List<Int64>();
                        _Ids.Add(insertGdsLog.Id);
                        intTmp = base.SqlMapper.QueryForObject<int>("GdsLog.SearchGdsLogCount", _Ids);
                        if (!intTmp.Equals(1))
                        {
                            _SqlMapperSession.RollBackTransaction(false);
                            ret = -3;
                        }
                    }
                    //插入派发
                    if (ret.Equals(1))
                    {
                        intTmp = 0;
                        // The new GdsUse row is checked the same way, by counting rows with
                        // insertGdsUse.Id; a count other than 1 rolls back everything and returns
                        // -4.
                        base.SqlMapper.Insert("GdsUse.InsertGdsUse", insertGdsUse);
                        IList<Int64> _SaleIds = new List<Int64>();
                        _SaleIds.Add(insertGdsUse.Id);
                        intTmp = base.SqlMapper.QueryForObject<int>("GdsUse.SearchGdsUseCount", _SaleIds);
                        if (!intTmp.Equals(1))
                        {
                            _SqlMapperSession.RollBackTransaction(false);
                            ret = -4;
                        }
                    }
                    if (ret.Equals(1))
                    {
                        // Commit only after all three steps succeeded.
                        _SqlMapperSession.CommitTransaction(false);
                    }
                }
                catch (Exception)
                {
                    // Any exception rolls back and returns -1, whatever step was running.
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
        #region 插入科室领用
        /// <summary>
        /// 插入科室领用
        /// </summary>
        /// <param name="_GdsUse">科室领用实体对象</param>
        /// <returns></returns>
        public void InsertGdsUse(GdsUse _GdsUse)
        {
            // The mapper's return value is discarded; the transactional UpdateGdsAutoUse instead
            // confirms the insert by counting rows.
            base.SqlMapper.Insert("GdsUse.InsertGdsUse", _GdsUse);
        }
        #endregion
        #region 查询科室领用数量
        /// <summary>
        /// 查询科室领用数量
        /// </summary>
        /// <param name="Ids">科室领用ID集合</param>
        /// <returns>数量</returns>
        public int SearchGdsUseCount(IList<Int64> Ids)
        {
            // Counts stored rows whose ids are in the list; UpdateGdsAutoUse uses this statement
            // with a one-element list.
            return base.SqlMapper.QueryForObject<int>("GdsUse.SearchGdsUseCount", Ids);
        }
        #endregion
        #region 按ID查找科室领用
        /// <summary>
        /// 按ID查找科室领用
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns></returns>
        public IList<GdsUse> SearchGdsUseById(IList<Int64> Ids)
        {
            // The id list is the parameter object, so the statement receives the collection rather
            // than a single key.
            IList<GdsUse> ret = base.SqlMapper.QueryForList<GdsUse>("GdsUse.SearchGdsUseById", Ids);
            return ret;
        }
        #endregion
        #region 检测科室领用是否存在
/// <summary>
/// 检测科室领用是否存在
/// </summary>
/// <param name="Id">主键</param>
/// <param name="GdsBasisId">基础数据</param>
/// <param name="ProductId">产品</param>
/// <param name="BeforeNumber">领用前库存</param>
/// <param name="Number">领用数量</param>
/// <param name="AfterNumber">领用后库存</param>
/// <param name="CreateId">申请人</param>
/// <param name="UseMachine">领用机构</param>
/// <param name="UseId">领用人</param>
/// <param name="Status">状态</param>
/// <param name="DepId">领用部门</param>
/// <param name="ProfId">产品ID</param>
/// <param name="OutId">出库单Id</param>
/// <returns>是否存在</returns>
        public int CheckGdsUseExists(Int64 Id, IList<Int32> GdsBasisId, Int64 ProductId, IList<Int32> BeforeNumber, IList<Int32> Number, IList<Int32> AfterNumber, Int64 CreateId, Int64 UseMachine, Int64 UseId, IList<Int16> Status, IList<Int32> DepId, IList<Int32> ProfId, Int64 OutId)
        {
            // Thirteen keys are added: id-like arguments as scalars and the list arguments
            // (GdsBasisId, number ranges, Status, DepId, ProfId) as lists, all matching the names
            // the statement reads.
            System.Collections.IDictionary _dict = new System.Collections.Hashtable();
            _dict.Add("Id", Id);
            _dict.Add("GdsBasisId", GdsBasisId);
		    _dict.Add("ProductId", ProductId);
            _dict.Add("BeforeNumber", BeforeNumber);
            _dict.Add("Number", Number);
            _dict.Add("AfterNumber", AfterNumber);
		    _dict.Add("CreateId", CreateId);
		    _dict.Add("UseMachine", UseMachine);
		    _dict.Add("UseId", UseId);
            _dict.Add("Status", Status);
            _dict.Add("DepId", DepId);
            _dict.Add("ProfId", ProfId);
		    _dict.Add("OutId", OutId);
            return base.SqlMapper.QueryForObject<int>("GdsUse.CheckGdsUseExists", _dict);
        }
        #endregion

        #region 查询科室领用信息
/// <summary>
/// 查询科室领用信息
/// </summary>
/// <param name="Id">主键</param>
/// <param name="GdsBasisId">基础数据</param>
/// <param name="ProductId">产品</param>
/// <param name="BeforeNumber">领用前库存</param>
/// <param name="Number">领用数量</param>
/// <param name="AfterNumber">领用后库存</param>
/// <param name="CreateId">申请人</param>
/// <param name="UseMachine">领用机构</param>
/// <param name="UseId">领用人</param>
/// <param name="Status">状态</param>
/// <param name="DepId">领用部门</param>
/// <param name="ProfId">产品ID</param>
/// <param name="OutId">出库单Id</param>
/// <returns>符合条件的一个集合对象</returns>
        public IList<GdsUse> GetGdsUseInfo(Int64 Id, IList<Int32> GdsBasisId, Int64 ProductId, IList<Int32> BeforeNumber, IList<Int32> Number, IList<Int32> AfterNumber, Int64 CreateId, Int64 UseMachine, Int64 UseId, IList<Int16> Status, IList<Int32> DepId, IList<Int32> ProfId, Int64 OutId)
        {
            // Builds the same thirteen-key map as CheckGdsUseExists but returns the matching rows
            // instead of a count.
            System.Collections.IDictionary _dict = new System.Collections.Hashtable();
            _dict.Add("Id", Id);
            _dict.Add("GdsBasisId", GdsBasisId);
		    _dict.Add("ProductId", ProductId);
            _dict.Add("BeforeNumber", BeforeNumber);
            _dict.Add("Number", Number);
            _dict.Add("AfterNumber", AfterNumber);
		    _dict.Add("CreateId", CreateId);
		    _dict.Add("UseMachine", UseMachine);
		    _dict.Add("UseId", UseId);
            _dict.Add("Status", Status);
            _dict.Add("DepId", DepId);
            _dict.Add("ProfId", ProfId);
		    _dict.Add("OutId", OutId);
            IList<GdsUse> _GdsUseList = base.SqlMapper.QueryForList<GdsUse>("GdsUse.GetGdsUseInfo", _dict);
                return _GdsUseList;
        }
        #endregion

        #region 获取统计信息
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="DepId">部门</param>
        /// <param name="GdsBasisId">基础数据</param>
        /// <param name="Status">状态</param>
        /// <param name="BatchNumber">批次</param>
        /// <param name="Barcode">条码</param>
        /// <param name="ProfId">供应商</param>
        /// <param name="UseNameId">我部门</param>
        /// <param name="FactoryBarcode">厂家条码</param>
        /// <param name="TimeLimit">"":实时;"Cache":缓存;"Reference":参考</param>
        /// <returns></returns>
        public IList<GetUseInfoByGdsBasisStatus> GetUseInfoByGdsBasisStatus(String BeginTime, String EndTime, Int32 DepId, IList<Int32> GdsBasisId, IList<Int16> Status, String BatchNumber, String Barcode, IList<Int32> ProfId, Int64 UseNameId, String FactoryBarcode, String TimeLimit = "", Int16 FlagDelete = 0, Int32 MachineId = -1, Int16 Type = -1, Int32 HspId = -1, Int32 UseHsp = -1, Int16 UseObject = -1, String TimeKey = "CreateTime")
        {
            // Every argument, including the optional ones, becomes a key; defaults such as -1 for
            // MachineId or HspId and "CreateTime" for TimeKey are forwarded unchanged, and what
            // they select is decided by the mapped statement.
            System.Collections.IDictionary _dict = new System.Collections.Hashtable();
            _dict.Add("BeginTime", BeginTime);
            _dict.Add("EndTime", EndTime);
            _dict.Add("DepId", DepId);
            _dict.Add("GdsBasisId", GdsBasisId);
            _dict.Add("Status", Status);
            _dict.Add("BatchNumber", BatchNumber);
            _dict.Add("Barcode", Barcode);
            _dict.Add("ProfId", ProfId);
		    _dict.Add("UseNameId",UseNameId);
		    _dict.Add("FactoryBarcode",FactoryBarcode);
            _dict.Add("TimeLimit", TimeLimit);
            _dict.Add("FlagDelete", FlagDelete);
            _dict.Add("MachineId", MachineId);
            _dict.Add("Type", Type);
            _dict.Add("HspId", HspId);
            _dict.Add("UseHsp", UseHsp);
            _dict.Add("UseObject", UseObject);
            _dict.Add("TimeKey", TimeKey);
            // Result rows are mapped onto GetUseInfoByGdsBasisStatus objects, one per row the
            // statement returns.
            IList<GetUseInfoByGdsBasisStatus> _ret = base.SqlMapper.QueryForList<GetUseInfoByGdsBasisStatus>("GdsUse.GetUseInfoByGdsBasisStatus", _dict);
            return _ret;
        }

        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="GdsBasisId">基础数据</param>
        /// <param name="DepId">部门</param>
        /// <param name="ProfId">供应商</param>
        /// <param name="UseNameId">我部门</param>
        /// <param name="TimeLimit">"":实时;"Cache":缓存;"Reference":参考</param>
        /// <returns></returns>
        public IList<GetUseSumInfoByGdsBasisStatus> GetUseSumInfoByGdsBasisStatus(String BeginTime, String EndTime, IList<Int32> GdsBasisId, Int32 DepId, Int32 ProfId, Int64 UseNameId, String TimeLimit = "", Int32 HspId = -1, Int32 UseMachine = -1, Int32 UseHsp = -1, Int16 UseObject = -1, String TimeKey = "CreateTime")
        {
            // Unlike GetUseInfoByGdsBasisStatus, DepId and ProfId are single values here and only
            // GdsBasisId is a list; optional filters default to -1 and TimeKey to "CreateTime".
            System.Collections.IDictionary _dict = new System.Collections.Hashtable();
            _dict.Add("BeginTime", BeginTime);
            _dict.Add("EndTime", EndTime);
            _dict.Add("GdsBasisId", GdsBasisId);
            _dict.Add("DepId", DepId);
            _dict.Add("ProfId", ProfId);
            _dict.Add("UseNameId", UseNameId);
            _dict.Add("TimeLimit", TimeLimit);
            _dict.Add("HspId", HspId);
            _dict.Add("UseMachine", UseMachine);
            _dict.Add("UseHsp", UseHsp);
            _dict.Add("UseObject", UseObject);
            _dict.Add("TimeKey", TimeKey);
            // Rows are mapped onto GetUseSumInfoByGdsBasisStatus objects.
            IList<GetUseSumInfoByGdsBasisStatus> _ret = base.SqlMapper.QueryForList<GetUseSumInfoByGdsBasisStatus>("GdsUse.GetUseSumInfoByGdsBasisStatus", _dict);
            return _ret;
        }
        #endregion
    }
}
