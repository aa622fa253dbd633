/*
 * Reads and writes CenterRate rows and runs two multi-table updates inside one iBatis transaction.
 * The transactional UpdateCenterRate overloads run their writes in a fixed order, and each step
 * runs only while Step is still 1. A step that finds the wrong row count rolls back and sets a
 * negative Step, which skips every later step and the commit. Any exception is caught and reported
 * as -1. Callers therefore check the returned code rather than catching exceptions, and the second
 * overload also returns the exception text through Error.
 */
using Data.Common;
using Data.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO
{
    /// <summary>
    /// 代码自动生成器生成 Data.User Table:CenterRate
    /// </summary>
    public class CenterRateDAO : BaseIBatisDao
    {
        /// <summary>
        /// Uses the same SqlMap.config as the other DAOs, so statements of other tables, such as
        /// CenterGdisDetail and DictFee, can run on this mapper.
        /// </summary>
        public CenterRateDAO()
            : base("SqlMap.config")
        {  }
        /// <summary>
        /// 查询单个实体
        /// <param name="Id">传入参数:long</param>
        /// </summary>
        public Data.Model.CenterRate SearchSingleCenterRate(long Id)
        {
            Data.Model.CenterRate _CenterRate = SqlMapper.QueryForObject<Data.Model.CenterRate>("CenterRate.SearchSingleCenterRate", Id);
            return _CenterRate;
        }
        /// <summary>
        /// 查询列表
        /// <param name="_CenterRate">传入参数:Data.Model.CenterRate</param>
        /// </summary>
        public IList<Data.Common.PageKey> SearchCenterRateByWhere(Data.Model.CenterRate _CenterRate)
        {
            // Returns PageKey rows, not CenterRate entities, filtered by the fields of the passed
            // model.
            IList<Data.Common.PageKey> _CenterRateList = SqlMapper.QueryForList<Data.Common.PageKey>("CenterRate.SearchCenterRateByWhere", _CenterRate);
            return _CenterRateList;
        }
        /// <summary>
        /// 查询对象
        /// <param name="Ids">传入参数:IList<long></param>
        /// </summary>
        public IList<Data.Model.CenterRate> SearchCenterRateByContent(IList<long> Ids)
        {
            IList<Data.Model.CenterRate> _CenterRateList = SqlMapper.QueryForList<Data.Model.CenterRate>("CenterRate.SearchCenterRateByContent", Ids);
            return _CenterRateList;
        }
        /// <summary>
        /// 更新信息
        /// <param name="_CenterRate">传入参数:Data.Model.CenterRate</param>
        /// </summary>
        public int UpdateCenterRate(Data.Model.CenterRate _CenterRate)
        {
            // Single-row update without a transaction; the returned value is the affected row
            // count.
            return SqlMapper.Update("CenterRate.UpdateCenterRate", _CenterRate);
        }
        /// <summary>
        /// 插入信息
        /// <param name="_CenterRate">传入参数:Data.Model.CenterRate</param>
        /// </summary>
        public void InsertCenterRate(Data.Model.CenterRate _CenterRate)
        {
            SqlMapper.Insert("CenterRate.InsertCenterRate", _CenterRate);
        }
        /// <summary>
        /// 按条件查询总数
        /// <param name="Ids">传入参数:IList<long></param>
        /// </summary>
        public int SearchCenterRateCount(IList<long> Ids)
        {
            // The transactional overload below also uses this statement with a one-Id list to
            // confirm a fresh insert.
            return SqlMapper.QueryForObject<int>("CenterRate.SearchCenterRateCount", Ids);
        }
        /// <summary>
        /// 根据ID,查询对象
        /// <param name="Ids">传入参数:IList<long></param>
        /// </summary>
        public IList<Data.Model.CenterRate> SearchCenterRateById(IList<long> Ids)
        {
            IList<Data.Model.CenterRate> _CenterRateList = SqlMapper.QueryForList<Data.Model.CenterRate>("CenterRate.SearchCenterRateById", Ids);
            return _CenterRateList;
        }
        /// <summary>
        /// 按条件检查记录是否存在
        /// </summary>
        public int CheckCenterRateExists(long Id, IList<int> CenterHspId, IList<short> Status, long CreateId)
        {
            // All four arguments go into the map under their own names, including a zero Id or
            // CreateId and any null list, and the mapped statement decides how each one filters.
            IDictionary _Where = new Hashtable();
            _Where.Add("Id", Id);
            _Where.Add("CenterHspId", CenterHspId);
            _Where.Add("Status", Status);
            _Where.Add("CreateId", CreateId);
            int _InfoCount = SqlMapper.QueryForObject<int>("CenterRate.CheckCenterRateExists", _Where);
            return _InfoCount;
        }
        /// <summary>
        /// 按条件查询信息
        /// </summary>
        public IList<Data.Model.CenterRate> GetCenterRateInfo(long Id, IList<int> CenterHspId, IList<short> Status, long CreateId)
        {
            IDictionary _Where = new Hashtable();
            _Where.Add("Id", Id);
            _Where.Add("CenterHspId", CenterHspId);
            _Where.Add("Status", Status);
            _Where.Add("CreateId", CreateId);
            IList<Data.Model.CenterRate> _InfoCount = SqlMapper.QueryForList<Data.Model.CenterRate>("CenterRate.GetCenterRateInfo", _Where);
            return _InfoCount;
        }
        /// <summary>
        /// 事务更新提成
        /// </summary>
        public int UpdateCenterRate(Data.Model.CenterRate updateCenterRate, IList<Data.Model.CenterGdisDetail> listUpdateCenterGdisDetail, IList<Data.Model.CenterRateGdis> listUpdateCenterRateGdis)
        {
            // The mapper is copied to a local so that every statement below runs on the same
            // instance, and with it on the session opened here.
            IBatisNet.DataMapper.ISqlMapper IBatisMapper = SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession session;
            // Return codes: 1 means everything committed; -3, -4 and -5 mean the rate, detail or
            // rate-gdis update hit an unexpected row count; -1 means an exception.
            short Step = 1;
            int UpdateCheck = 0;
            // With no session on the current thread, BeginTransaction(true) also opens the
            // connection; otherwise the transaction is started on the existing session without
            // opening a new one.
            if (IBatisMapper.LocalSession == null)
            {
                session = IBatisMapper.BeginTransaction(true);
            }
            else
            {
                session = IBatisMapper.BeginTransaction(false);
            }
            try
            {
                if (Step == 1)
                {
                    UpdateCheck = 0;
                    // Exactly one row must change; 0 or more than 1 rolls back and returns -3.
                    UpdateCheck = UpdateCheck + IBatisMapper.Update("CenterRate.UpdateCenterRate", updateCenterRate);
                    if (!UpdateCheck.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        Step = -3;
                    }
                }
                // A null list throws here inside the try, so it is rolled back and reported as -1;
                // an empty list skips this step.
                if (Step == 1 && (!(listUpdateCenterGdisDetail.Count.Equals(0))))
                {
                    UpdateCheck = 0;
                    foreach (var _CenterGdisDetail in listUpdateCenterGdisDetail)
                    {
                        UpdateCheck = UpdateCheck + IBatisMapper.Update("CenterGdisDetail.UpdateCenterGdisDetail", _CenterGdisDetail);
                    }
                    // Each Update adds its affected rows. For example, with three details whose
                    // updates return 1, 1 and 0, UpdateCheck is 2, which is not 3, so the work is
                    // rolled back and -4 is returned.
                    if (!UpdateCheck.Equals(listUpdateCenterGdisDetail.Count))
                    {
                        session.RollBackTransaction(false);
                        Step = -4;
                    }                   
                }
                if (Step == 1 && (!(listUpdateCenterRateGdis.Count.Equals(0))))
                {
                    UpdateCheck = 0;
                    foreach (var _Item in listUpdateCenterRateGdis)
                    {
                        UpdateCheck = UpdateCheck + IBatisMapper.Update("CenterRateGdis.UpdateCenterRateGdis", _Item);
                    }
                    if (!UpdateCheck.Equals(listUpdateCenterRateGdis.Count))
                    {
                        session.RollBackTransaction(false);
                        Step = -5;
                    } 
                }
                // Commit happens only when every executed step kept Step at 1; a step skipped
                // because its list was empty counts as passed.
                if (Step == 1)
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Rollback here also covers an exception thrown after an earlier step already
                // rolled back.
                session.RollBackTransaction(false);
                Step = -1;
            }
            finally
            {
                // Complete runs on every path, after a commit, after a rollback and after an
                // exception.
                session.Complete();
            }
            return Step;
        }

        /// <summary>
        /// 事务更新提成
        /// </summary>
        public int UpdateCenterRate(IList<CenterRateGdis> _Insert, CenterRate _InsertRate, CenterRate _UpdateRate, DictFee tempDictFee, out string Error)
        {
            // Error starts empty so that callers get "" on success or on a row-count failure; only
            // an exception fills it.
            Error = "";
            IBatisNet.DataMapper.ISqlMapper Mapper = SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession session;
            short Step = 1;
            int UpdateCheck = 0;
            if (Mapper.LocalSession == null)
            {
                session = Mapper.BeginTransaction(true);
            }
            else
            {
                session = Mapper.BeginTransaction(false);
            }
            try
            {  
                // A null _Insert throws here and ends as -1; an empty list skips the insert step.
                if(Step == 1 && _Insert.Count>0)
                    {
                        UpdateCheck = 0;
                        foreach(var item in _Insert)
                        {
                            Mapper.Insert("CenterRateGdis.InsertCenterRateGdis",item);
                        }
                        // The count query uses each item's Id, so those Ids must already be set on
                        // the items when this line runs, either by the caller or by the insert
                        // mapping. For example, two inserted items whose Ids match only one stored
                        // row give a count of 1, which is not 2, so the method returns -3.
                        var Ids = _Insert.Select(key => key.Id).ToList();
                        UpdateCheck = Mapper.QueryForObject<int>("CenterRateGdis.SearchCenterRateGdisCount", Ids);
                        if(!UpdateCheck.Equals(_Insert.Count))
                        {
                            session.RollBackTransaction(false);
                            Step = -3;
                        }
                    }
                    // 事务更新修改主表信息
                    if (Step == 1 && _UpdateRate!=null)
                    {
                        // The update runs only when _UpdateRate is given, and it must change
                        // exactly one row or the method returns -4.
                        UpdateCheck = 0;
                        UpdateCheck = UpdateCheck + Mapper.Update("CenterRate.UpdateCenterRate", _UpdateRate);
                        if (!UpdateCheck.Equals(1))
                        {
                            session.RollBackTransaction(false);
                            Step = -4;
                        }
                    }
                    // 事务插入 主表信息
                    if (Step == 1 && _InsertRate!=null)
                    {
                        UpdateCheck = 0;
                        // After the insert, _InsertRate.Id is counted back inside the same
                        // transaction; unless that count is exactly 1, the method rolls back and
                        // returns -5.
                        Mapper.Insert("CenterRate.InsertCenterRate", _InsertRate);
                        var Ids = new List<long>();
                        Ids.Add(_InsertRate.Id);
                        UpdateCheck = Mapper.QueryForObject<int>("CenterRate.SearchCenterRateCount", Ids);
                        if (!UpdateCheck.Equals(1))
                        {
                            session.RollBackTransaction(false);
                            Step = -5;
                        }
                    }

                    if (Step == 1 && tempDictFee != null)
                    {
                        UpdateCheck=0;
                        // The DictFee update also runs in this transaction, so a mismatch rolls
                        // back the rate rows written above as well, returning -6.
                        UpdateCheck = UpdateCheck + Mapper.Update("DictFee.UpdateDictFee", tempDictFee);
                        if (!UpdateCheck.Equals(1))
                        {
                            session.RollBackTransaction(false);
                            Step = -6;
                        }
                    }
                    if (Step == 1)
                    {
                        session.CommitTransaction(false);
                    }
                }
                catch (Exception exc)
                {
                    session.RollBackTransaction(false);
                    Step = -1;
                    // The message, source and stack trace are joined with carriage returns so the
                    // caller can show the full failure text.
                    Error = exc.Message+"\r"+ exc.Source + "\r"+ exc.StackTrace;
                }
                finally
                {
                    session.Complete();
                }
            return Step;
        }
    }
}
