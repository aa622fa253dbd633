/*
 * Reads and writes hospital records through iBATIS mapped statements, mostly in the InfoHsp
 * namespace. Simple methods hand their argument, or a dictionary of named filters, straight to the
 * shared SqlMapper and return its result unchanged. SynchHspInfo and AddHspInfoByDealers write
 * several tables inside one session. Each of their steps inserts or updates, then checks a row
 * count, and the first mismatch rolls back and leaves a negative code that skips every later step.
 * They commit only while the result is still 1; any exception rolls back, is logged and returns
 * -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using Newtonsoft.Json.Linq;

namespace Data.DAO
{
    /// <summary>
    /// 功能:InfoHsp(医院信息)  
    /// </summary>
    public class InfoHspDAO : BaseIBatisDao
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public InfoHspDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 方法功能： 获得InfoHsp（医院信息）实体对象（根据字段查询）
        /// </summary>
        /// <param name="">语句Id是对应的实体类名。返回类型是单个实体对象</param>
        /// <returns>返回InfoHsp</returns>
        public InfoHsp SearchSingleInfoHsp(long Id)
        {
            // The Id is the whole parameter object and the single mapped row comes back, so a
            // caller should expect null when no hospital has that Id.
            InfoHsp _InfoHsp = SqlMapper.QueryForObject<InfoHsp>("InfoHsp.SearchSingleInfoHsp", Id);
            return _InfoHsp;
            
        }

        public IList<InfoHspName> SearchInfoHspName() 
        {
            // The statement takes no parameter object, so null is passed; the list holds whatever
            // rows the mapped SQL selects.
            IList<InfoHspName> _InfoHspName = SqlMapper.QueryForList<InfoHspName>("InfoHsp.SearchInfoHspName", null);
            return _InfoHspName;
        
        }
        
        /// <summary>
        /// 方法功能： 多条件查询InfoHsp（医院信息）实体对象得到总数，用于分页
        /// </summary>
        ///  <param name="_InfoHsp">InfoHsp（医院信息）实体对象</param>
        ///<param name="">语句Id是对应的实体类名Search加By+类属性名。返回类型是IList<PageKey></param>
        /// <returns>返回IList<PageKey></returns>
        public IList<PageKey> SearchInfoHspByWhere(InfoHsp _InfoHsp)
        {
            // The entire entity is the parameter object, so the mapped statement can read any of
            // its properties as conditions; only PageKey rows are returned, not full entities.
            IList<PageKey> _PageKey = SqlMapper.QueryForList<PageKey>("InfoHsp.SearchInfoHspByWhere", _InfoHsp);
            return _PageKey;
            
        }


        /// <summary>
        /// 方法功能： 获得InfoHsp（医院信息）实体对象（返回实体对象）
        /// </summary>
        /// <param name="">语句Id是对应的实体类名Search加By+类属性名。返回类型是实体对象</param>
        ///<param name="">语句Id是对应的实体类名Search加By+类属性名。返回类型是IList<PageKey></param>
        /// <returns>返回IList<InfoHsp></returns>
        public IList<InfoHsp> SearchInfoHspByContent(IList<long> Ids)
        {
            // The Id list itself is the parameter object, so the caller's list is passed through
            // unchanged.
            IList<InfoHsp> _InfoHsp = SqlMapper.QueryForList<InfoHsp>("InfoHsp.SearchInfoHspByContent", Ids);
                return _InfoHsp;
        }

        /// <summary>
        /// 方法功能： 修改InfoHsp（医院信息）实体对象
        /// </summary>
        /// <param name="_InfoHsp">InfoHsp 实体对象</param>
        /// <param name="">语句Id是对应的实体类名Update加By+类属性名。返回类型是void</param>
        public int UpdateInfoHsp(InfoHsp _InfoHsp)
        {

            // Returns the affected-row count from the mapper; SynchHspInfo uses this same
            // statement and expects one row per updated hospital.
            return SqlMapper.Update("InfoHsp.UpdateInfoHsp", _InfoHsp);
        }

        /// <summary>
        /// 方法功能： 插入InfoHsp（医院信息）实体对象
        /// </summary>
        /// <param name="">语句Id是对应的实体类名Insert加By+类属性名。返回类型是void</param>
        public void InsertInfoHsp(InfoHsp _InfoHsp)
        {
            // The mapper's insert result is discarded here; SynchHspInfo and AddHspInfoByDealers
            // reuse this statement and confirm success with a follow-up count query instead.
            SqlMapper.Insert("InfoHsp.InsertInfoHsp", _InfoHsp);
        }

        /// <summary>
        /// 方法功能： 获得InfoHsp（医院信息）实体对象（根据字段查询）
        /// </summary>
        /// <param name="">语句Id是对应的实体类名。返回类型是单个实体对象</param>
        /// <returns>返回InfoHspName</returns>
        public IList<InfoHspName> SearchCurHsp()
        {
            // Takes no parameter object, so the result depends only on the mapped SQL.
            IList<InfoHspName> _InfoHsp = SqlMapper.QueryForList<InfoHspName>("InfoHsp.SearchCurHsp", null);
            return _InfoHsp;

        }

        /// <summary>
        /// </summary>
        /// <returns>返回InfoHspName</returns>
        public IList<InfoHspName> SearchNameByHsp(IList<string> Ids)
        {
            // Hospital identifiers arrive as strings here, unlike the numeric Ids taken by the
            // other lookups in this class.
            IList<InfoHspName> _InfoHsp = SqlMapper.QueryForList<InfoHspName>("InfoHsp.SearchNameByHsp", Ids);
            return _InfoHsp;

        }

        /// <summary>
        /// </summary>
        /// <returns>返回InfoHspName</returns>
        public IList<InfoHspName> SearchInfoHspNameByHspId(int HspId)
        {
            // The int HspId is passed directly as the parameter object and several name rows may
            // come back.
            return SqlMapper.QueryForList<InfoHspName>("InfoHsp.SearchInfoHspNameByHspId", HspId);

        }
        public int GetId(string Name)
        {
            // Looks up by name and maps the scalar result of the statement to int.
            return SqlMapper.QueryForObject<int>("InfoHsp.GetId",Name);

        }

        

        public long PBasGenerateHsp(PBasGenerateHsp _PBasGenerateHsp)
        {

            // The statement result is read as int and only then widened to long, so this method
            // can never return a value outside the int range.
            return SqlMapper.QueryForObject<int>("InfoHsp.PBasGenerateHsp", _PBasGenerateHsp);

        }



        /// <summary>
        /// 方法功能： 医院信息同步
        /// </summary>
        public short SynchHspInfo(IList<InfBasRel> InsertInfBasRel, IList<InfoHsp> InsertInfoHsp, IList<InfoHsp> UpdateInfoHsp, IList<InfoConfig> InsertInfoConfig, IList<BasBarcodeRules> InsertBasBarcodeRules)
        {
            // One mapper instance serves the session and every statement below, so all five steps
            // share one transaction.
            ISqlMapper mapper = SqlMapper;
            short PRE_RESULT = 1;
            int Nums = 0;

            // With no local session the transaction opens its own connection (true); otherwise it
            // reuses the already open session's connection (false).
            ISqlMapSession session = null;
            if (mapper.LocalSession == null)
                session = mapper.BeginTransaction(true);
            else
                session = mapper.BeginTransaction(false);

            try
            {
                // A step runs only while PRE_RESULT is still 1 and its list is non-empty; an empty
                // list skips the step, and a null list throws on Count, which the catch turns into
                // -1.
                if (PRE_RESULT.Equals((short)1) && InsertInfBasRel.Count.Equals(0) == false)
                {
                    Nums = 0;
                    foreach (InfBasRel inf in InsertInfBasRel)
                    {
                        mapper.Insert("InfBasRel.InsertInfBasRel", inf);
                    }
                    IList<long> SearchIds = InsertInfBasRel.Select(key => key.Id).ToList();
                    // One count query over all inserted Ids verifies the batch; it must equal the
                    // list length, so three relations inserted with a count of 2 roll back and
                    // return -12.
                    Nums = mapper.QueryForObject<int>("InfBasRel.SearchInfBasRelCount", SearchIds);
                    if (Nums.Equals(InsertInfBasRel.Count) == false)
                    {
                        // After this rollback PRE_RESULT is negative, so every later step and the
                        // final commit are skipped and the code identifies the failing step.
                        session.RollBackTransaction(false);
                        PRE_RESULT = -12;
                    }
                }

                if (PRE_RESULT.Equals((short)1) && InsertInfoHsp.Count.Equals(0) == false)
                {
                    Nums = 0;
                    foreach (InfoHsp ihsp in InsertInfoHsp)
                    {
                        mapper.Insert("InfoHsp.InsertInfoHsp", ihsp);
                    }
                    // InfoHsp Ids are int, so this list is IList<int>, while the relation and
                    // config steps build IList<long>.
                    IList<int> SearchIds = InsertInfoHsp.Select(key => key.Id).ToList();
                    Nums = mapper.QueryForObject<int>("InfoHsp.SearchInfoHspCount", SearchIds);
                    if (Nums.Equals(InsertInfoHsp.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        PRE_RESULT = -13;
                    }
                }
                if (PRE_RESULT.Equals((short)1) && UpdateInfoHsp.Count.Equals(0) == false)
                {
                    Nums = 0;
                    foreach (InfoHsp ihsp in UpdateInfoHsp)
                    {
                        // Affected-row counts are summed and the sum must equal the number of
                        // entities; three updates where one matches no row give 2 and return -14.
                        Nums += mapper.Update("InfoHsp.UpdateInfoHsp", ihsp);
                    }
                    if (Nums.Equals(UpdateInfoHsp.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        PRE_RESULT = -14;
                    }
                }
                if (PRE_RESULT.Equals((short)1) && InsertInfoConfig.Count.Equals(0) == false)
                {
                    Nums = 0;
                    foreach (InfoConfig ifc in InsertInfoConfig)
                    {
                        mapper.Insert("InfoConfig.InsertInfoConfig", ifc);
                    }
                    IList<long> SearchIds = InsertInfoConfig.Select(key => key.Id).ToList();
                    // Config inserts are confirmed the same way, with -15 when the count and list
                    // length differ.
                    Nums = mapper.QueryForObject<int>("InfoConfig.SearchInfoConfigCount", SearchIds);
                    if (Nums.Equals(InsertInfoConfig.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        PRE_RESULT = -15;
                    }
                }
                if (PRE_RESULT.Equals((short)1) && InsertBasBarcodeRules.Count.Equals(0) == false)
                {
                    Nums = 0;
                    foreach (BasBarcodeRules ibb in InsertBasBarcodeRules)
                    {
                        mapper.Insert("BasBarcodeRules.InsertBasBarcodeRules", ibb);
                    }
                    IList<int> SearchIds = InsertBasBarcodeRules.Select(key => key.Id).ToList();
                    // Barcode rule inserts are checked last; a mismatch here returns -16 after the
                    // earlier steps have already been rolled back with it.
                    Nums = mapper.QueryForObject<int>("BasBarcodeRules.SearchBasBarcodeRulesCount", SearchIds);
                    if (Nums.Equals(InsertBasBarcodeRules.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        PRE_RESULT = -16;
                    }
                }
                // The commit happens once, after all five steps; if every list is empty nothing is
                // written and the result is still 1.
                if (PRE_RESULT.Equals((short)1))
                    session.CommitTransaction(false);

            }
            catch (Exception ex)
            {
                // A rollback happens whatever statement failed, and message, source and stack
                // trace are joined with carriage returns and logged under SynchHsp.
                session.RollBackTransaction(false);
                PRE_RESULT = -1;
                LogUtil.WriteErrorLog(ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace, "SynchHsp");
            }
            finally
            {
                // Complete runs after a commit, a rollback or an exception, closing out the
                // session begun above.
                session.Complete();
            }

            return PRE_RESULT;
        }




        /// <summary>
        /// 医院查询（医院锁定使用）
        /// </summary>
        public IList<GetHspLevelInfo> GetHspLevelInfo(int HspId, int CenterHspId, IList<short> Status = null, IList<int> CheckHspId = null)
        {
            // Filters are passed by name in a dictionary; Status and CheckHspId default to null
            // but are still added as keys, leaving the mapped statement to decide how a null
            // filter behaves.
            IDictionary<string, object> _ID = new Dictionary<string, object>();
            _ID.Add("HspId", HspId);
            _ID.Add("CenterHspId", CenterHspId);
            _ID.Add("Status", Status);
            _ID.Add("CheckHspId", CheckHspId);

            return SqlMapper.QueryForList<GetHspLevelInfo>("InfoHsp.GetHspLevelInfo", _ID);
        }




        /// <summary>
        /// 查询医院信息：（
        /// 1.RoleLevel 不传值=查询用户登录审核的医院
        /// 2.RoleLevel 传1：查询省级被负责人查询的医院集合
        /// 3.RoleLevel 传2：查询市级被负责人查询的医院集合
        /// 4.RoleLevel 传3：查询县级被负责人查询的医院集合
        /// ）
        /// </summary>
        /// <param name="Id">为空查所有</param>
        /// <param name="Status">审核状态0:停用、1:启用；2作废（空表示全部）</param>
        /// <param name="ProvinceId">省Id,做查询条件使用</param>
        /// <param name="Level">级别,做查询条件使用</param>
        /// <param name="RoleLevel">为空表示所有医院，否则用户角色级别大于点击的医院申请级别时，不显示</param>
        public IList<InfoHsp> GetInfoHspInfo(IList<int> Id, IList<short> Status, IList<short> ProvinceId, IList<short> Level, IList<short> RoleLevel, string ApplyHspName = "", string ApplyHspCode = "", string ApplyHspPyName = "")
        {
            // All eight keys are always added, even when a list is null; the three ApplyHsp text
            // filters default to empty strings rather than null.
            IDictionary<string, object> _ID = new Dictionary<string, object>();
            _ID.Add("Id", Id);
            _ID.Add("Status", Status);
            _ID.Add("ProvinceId", ProvinceId);
            _ID.Add("Level", Level);
            _ID.Add("RoleLevel", RoleLevel);
            _ID.Add("ApplyHspName", ApplyHspName);
            _ID.Add("ApplyHspCode", ApplyHspCode);
            _ID.Add("ApplyHspPyName", ApplyHspPyName);
            return SqlMapper.QueryForList<InfoHsp>("InfoHsp.GetInfoHspInfo", _ID);
        }


        /// <summary>
        /// 方法功能： 通过经销商新增InfoHsp（医院信息）实体对象
        /// </summary>
        /// <param name="">InfoHsp 实体对象</param>
        /// <returns>成功返回1，小于1失败返回</returns>
        public short AddHspInfoByDealers(InfoHsp _InfoHsp, CenterBarcodeRules _CenterBarcodeRules, CenterGdis _CenterGdis,
            BasDealersHsp _BasDealersHsp)
        {
            // Same session pattern as SynchHspInfo, but each step inserts a single entity and
            // demands a count of exactly 1 for its Id.
            ISqlMapper mapper = SqlMapper;
            short PRE_RESULT = 1;
            int Nums = 0;

            ISqlMapSession session = null;
            if (mapper.LocalSession == null)
                session = mapper.BeginTransaction(true);
            else
                session = mapper.BeginTransaction(false);

            try
            {
                // This first check always passes; it keeps the four steps uniform, and a failed
                // count sets -2, -3, -4 or -5 for the hospital, barcode rule, CenterGdis and
                // dealer-hospital steps in turn.
                if (PRE_RESULT.Equals((short)1))
                {
                    Nums = 0;
                    mapper.Insert("InfoHsp.InsertInfoHsp", _InfoHsp);
                    IList<long> SearchIds = new List<long>();
                    // The Id is read from the entity after the insert, so the count checks
                    // whatever Id the entity holds once Insert returns.
                    SearchIds.Add(_InfoHsp.Id);
                    Nums = mapper.QueryForObject<int>("InfoHsp.SearchInfoHspCount", SearchIds);
                    if (Nums.Equals(1) == false)
                    {
                        session.RollBackTransaction(false);
                        PRE_RESULT = -2;
                    }
                }
                if (PRE_RESULT.Equals((short)1))
                {
                    Nums = 0;
                    mapper.Insert("CenterBarcodeRules.InsertCenterBarcodeRules", _CenterBarcodeRules);
                    IList<long> SearchIds = new List<long>();
                    SearchIds.Add(_CenterBarcodeRules.Id);
                    Nums = mapper.QueryForObject<int>("CenterBarcodeRules.SearchCenterBarcodeRulesCount", SearchIds);
                    if (Nums.Equals(1) == false)
                    {
                        session.RollBackTransaction(false);
                        PRE_RESULT = -3;
                    }
                }
                if (PRE_RESULT.Equals((short)1))
                {
                    Nums = 0;
                    mapper.Insert("CenterGdis.InsertCenterGdis", _CenterGdis);
                    IList<long> SearchIds = new List<long>();
                    SearchIds.Add(_CenterGdis.Id);
                    Nums = mapper.QueryForObject<int>("CenterGdis.SearchCenterGdisCount", SearchIds);
                    if (Nums.Equals(1) == false)
                    {
                        session.RollBackTransaction(false);
                        PRE_RESULT = -4;
                    }
                }
                if (PRE_RESULT.Equals((short)1))
                {
                    Nums = 0;
                    mapper.Insert("BasDealersHsp.InsertBasDealersHsp", _BasDealersHsp);
                    IList<long> SearchIds = new List<long>();
                    SearchIds.Add(_BasDealersHsp.Id);
                    Nums = mapper.QueryForObject<int>("BasDealersHsp.SearchBasDealersHspCount", SearchIds);
                    if (Nums.Equals(1) == false)
                    {
                        session.RollBackTransaction(false);
                        PRE_RESULT = -5;
                    }
                }
                if (PRE_RESULT.Equals((short)1))
                    session.CommitTransaction(false);

            }
            catch (Exception ex)
            {
                // Logged under AddHspInfoByDealers; -1 separates an exception from the step codes
                // -2 to -5.
                session.RollBackTransaction(false);
                PRE_RESULT = -1;
                LogUtil.WriteErrorLog(ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace, "AddHspInfoByDealers");
            }
            finally
            {
                session.Complete();
            }

            return PRE_RESULT;
        }

        public IList<InfoHspNameByCity> SearchInfoHspNameCityByHspId(int HspId)
        {
            // HspId is passed directly as the parameter object, and the rows are mapped to the
            // by-city name type.
            return SqlMapper.QueryForList<InfoHspNameByCity>("InfoHsp.SearchInfoHspNameCityByHspId", HspId);

        }

        
    }
}
