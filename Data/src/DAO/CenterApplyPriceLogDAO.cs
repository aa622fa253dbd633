/*
 * Reads and writes CenterApplyPriceLog rows through named iBATIS.NET statements on the SqlMapper
 * inherited from BaseIBatisDao. Each method passes one parameter object to the mapper and returns
 * what the mapper returns: a single id, an entity, an id list or a Hashtable of named parameters.
 * Most methods are single calls that share no state. UpdatePriceIdKey and UpdateDisPriceIdKey open
 * a mapper transaction and mark every apply group with a Type 1 call. They then run one pass of
 * price updates for each time-limit entry, mark the groups with Type 2 and commit. On any
 * exception they roll back and report the error.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary> 
    /// CenterApplyPriceLog数据对象基类
    /// </summary> 
    public class CenterApplyPriceLogDAO : BaseIBatisDao
    {

        #region 创建SqlMap.config连接对象

        ///<summary>
        ///创建SqlMap.config连接对象.
        ///</summary>
        public CenterApplyPriceLogDAO()
            : base("SqlMap.config")
        {
        }
        #endregion


        #region 数据库操作类

        /// <summary> 
        /// 获取单条数据
        /// </summary>
        /// <param name="Id">单号</param>
        /// <returns></returns>
        public CenterApplyPriceLog SearchSingleCenterApplyPriceLog(long Id)
        {
            
            // The id itself is the parameter object; the mapped statement decides how it is
            // matched and what an unmatched id yields.
            CenterApplyPriceLog CenterApplyPriceLog = SqlMapper.QueryForObject<CenterApplyPriceLog>("CenterApplyPriceLog.SearchSingleCenterApplyPriceLog", Id);
            return CenterApplyPriceLog;
            
        }

       

        
        /// <summary> 
        /// 根据Where语句查询数据
        /// </summary>
        /// <param name="_CenterApplyPriceLog">实体参数</param>
        /// <returns></returns>
        public IList<PageKey> SearchCenterApplyPriceLogByWhere( CenterApplyPriceLog _CenterApplyPriceLog)
        {

            // The entity is passed whole, so its populated properties are what the statement has
            // to filter on; the result is PageKey rows rather than full log entities.
            IList<PageKey> CenterApplyPriceLog = SqlMapper.QueryForList<PageKey>("CenterApplyPriceLog.SearchCenterApplyPriceLogByWhere", _CenterApplyPriceLog);
            return CenterApplyPriceLog;

        }

        /// <summary> 
        /// 根据Where语句查询数据
        /// </summary>
        /// <param name="Ids">唯一标识(IList<long>)</param>
        /// <returns></returns>
        public IList<CenterApplyPriceLog> SearchCenterApplyPriceLogByContent(IList<long> Ids)
        {

            // The id list is the parameter object as it stands; an empty or null list goes to the
            // statement unchanged.
            IList<CenterApplyPriceLog> CenterApplyPriceLog = SqlMapper.QueryForList<CenterApplyPriceLog>("CenterApplyPriceLog.SearchCenterApplyPriceLogByContent", Ids);
            return CenterApplyPriceLog;

        }

        /// <summary> 
        /// 更新数据
        /// </summary>
        public int UpdateCenterApplyPriceLog(CenterApplyPriceLog _CenterApplyPriceLog)
        {

            // Returns the mapper's count of affected rows, so 0 means no row matched the entity.
            return SqlMapper.Update("CenterApplyPriceLog.UpdateCenterApplyPriceLog", _CenterApplyPriceLog);
            
        }

        /// <summary> 
        /// 添加数据
        /// </summary>
        public void InsertCenterApplyPriceLog(CenterApplyPriceLog _CenterApplyPriceLog)
        {
            // Whatever Insert returns is dropped, so callers get no generated key back from this
            // method.
            SqlMapper.Insert("CenterApplyPriceLog.InsertCenterApplyPriceLog", _CenterApplyPriceLog);
        }

        /// <summary> 
        /// 返回记录条数
        /// </summary>
        /// <param name="Ids">唯一标识(IList<long>)</param>
        /// <returns></returns>
        public int SearchCenterApplyPriceLogCount( IList<long> Ids)
        {

            // The int comes straight from the statement's single result for the given id list.
            return SqlMapper.QueryForObject<int>("CenterApplyPriceLog.SearchCenterApplyPriceLogCount", Ids);

        }

        /// <summary> 
        /// 根据Id查找数据
        /// </summary>
        public IList<CenterApplyPriceLog> SearchCenterApplyPriceLogById( IList<long> Ids)
        {

            // Takes the same id-list parameter as SearchCenterApplyPriceLogByContent but runs a
            // different mapped statement, so the two may match rows differently.
            IList<CenterApplyPriceLog> CenterApplyPriceLog = SqlMapper.QueryForList<CenterApplyPriceLog>("CenterApplyPriceLog.SearchCenterApplyPriceLogById", Ids);
            return CenterApplyPriceLog;

        }


        /// <summary> 
        /// 根据条件查询是否存在
        /// </summary>
        public int CheckCenterApplyPriceLogExists( long ApplyGroupId, IList<int> CenterHspId, IList<int> HspId, long DictFeeId, IList<short> Count)
        {
            // Parameters travel as a Hashtable whose keys must match the names the mapped
            // statement refers to; renaming a key here breaks that link.
            IDictionary _dic = new Hashtable();
_dic.Add("ApplyGroupId", ApplyGroupId);
_dic.Add("CenterHspId", CenterHspId);
_dic.Add("HspId", HspId);
_dic.Add("DictFeeId", DictFeeId);
_dic.Add("Count", Count);

            // The int is returned uninterpreted; the caller decides what value counts as existing.
            return SqlMapper.QueryForObject<int>("CenterApplyPriceLog.CheckCenterApplyPriceLogExists", _dic);

        }


        /// <summary> 
        /// 根据条件查找数据
        /// </summary>
        public IList<CenterApplyPriceLog> GetCenterApplyPriceLogInfo( long ApplyGroupId, IList<int> CenterHspId, IList<int> HspId, long DictFeeId, IList<short> Count)
        {
            // Uses the same five keys as CheckCenterApplyPriceLogExists, so both statements see
            // identical filter values; keep the two in step when adding a key.
            IDictionary _dic = new Hashtable();
_dic.Add("ApplyGroupId", ApplyGroupId);
_dic.Add("CenterHspId", CenterHspId);
_dic.Add("HspId", HspId);
_dic.Add("DictFeeId", DictFeeId);
_dic.Add("Count", Count);

            return SqlMapper.QueryForList<CenterApplyPriceLog>("CenterApplyPriceLog.GetCenterApplyPriceLogInfo", _dic);

        }


        #region 特殊处理

        /// <summary> 
        /// 获取未定价登记PriceId,PriceLogId,PriceLogGroupIdKey
        /// </summary>
        public IList<GetPriceIdKey> GetPriceIdKey(IList<long> ApplyGroupId, int CenterHspId)
        {
            // ApplyGroupId is a list here while CenterHspId is a single int, unlike the Check and
            // Get methods above.
            IDictionary _dic = new Hashtable();
            _dic.Add("ApplyGroupId", ApplyGroupId);
            _dic.Add("CenterHspId", CenterHspId);

            return SqlMapper.QueryForList<GetPriceIdKey>("CenterApplyPriceLog.GetPriceIdKey", _dic);

        }


        /// <summary> 
        /// 批量更新检验价格
        /// </summary>
        public int UpdateInspPrice(IList<string> Id, string TimeLimit,decimal InspPrice)
        {
            // Single-statement form of the inspection-price update: it opens no transaction of its
            // own and applies one price to every id in the list.
            IDictionary _dic = new Hashtable();
            _dic.Add("Id", Id);
            _dic.Add("TimeLimit", TimeLimit);
            _dic.Add("InspPrice", InspPrice);

            return SqlMapper.Update("CenterApplyPriceLog.UpdateInspPrice", _dic);

        }


        /// <summary> 
        /// 更新快递检验价格
        /// </summary>
        public int UpdateInspDisPrice(IList<string> Id, string TimeLimit, decimal DisPrice)
        {
            // Same shape as UpdateInspPrice, but the price goes under the DisPrice key instead of
            // InspPrice.
            IDictionary _dic = new Hashtable();
            _dic.Add("Id", Id);
            _dic.Add("TimeLimit", TimeLimit);
            _dic.Add("DisPrice", DisPrice);

            return SqlMapper.Update("CenterApplyPriceLog.UpdateInspDisPrice", _dic);

        }

        /// <summary>
        /// 批量更新检验价格
        /// </summary>
        public int UpdatePriceIdKey(string TimeLimit, IDictionary<decimal, IList<long>> keyValueApplyPriceId, IDictionary<decimal, IList<long>> keyValueApplyGroupId, IDictionary<decimal, IList<string>> keyValueApplyPriceLogId, IList<long> ApplyGroupId, out string Error)
        {

            // Each string in this list drives one pass of the update loop below; the entry "Cache"
            // gets a reduced pass.
            IList<string> AllTimeLimit = Util.GetAllLimit(TimeLimit);
            #region 事务处理

            // Error is an out parameter, so it must be assigned before any path returns; it stays
            // empty on success.
            Error = "";
            ISqlMapper mapper = SqlMapper;
            ISqlMapSession session;
            // Result starts at 1 and changes only in the catch block, so the method returns 1 on
            // success and -1 after a rollback.
            short Result = 1;
            // When the mapper has no local session, BeginTransaction(true) opens a connection for
            // the new one; otherwise false is passed and the existing session's connection is
            // used.
            if (mapper.LocalSession == null)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }

            #endregion

            try
            {

                //先进行状态锁定
                foreach (long _ApplyGroupId in ApplyGroupId)
                {
                    // Type 1 marks each group before any price changes; if this or any later
                    // statement throws, control jumps to the rollback and the Type 2 marking below
                    // never runs.
                    PDbaCenterApplyPrice _Log = new PDbaCenterApplyPrice();
                    _Log.ApplyGroupId = _ApplyGroupId;
                    _Log.Type = 1;
                    mapper.QueryForObject<int>("CenterApplyPrice.PDbaCenterApplyPrice", _Log);
                }

                foreach (string _TimeLimit in AllTimeLimit)
                {
                    // A fresh Hashtable is built for each time-limit pass; within the pass, Id and
                    // price are overwritten before every update, so no value from one price entry
                    // carries into the next.
                    IDictionary _dic = new Hashtable();
                    _dic.Add("TimeLimit", _TimeLimit);
                    _dic.Add("Id", null);
                    _dic.Add("InspPrice", null);
                    // For the "Cache" entry only the apply-group prices below are updated and the
                    // log and apply-price statements are skipped; the string comparison is
                    // case-sensitive.
                    if (!_TimeLimit.Equals("Cache"))
                    {
                        foreach (KeyValuePair<decimal, IList<string>> _List in keyValueApplyPriceLogId)
                        {
                            // Keys are prices and values are the ids sharing that price; negative
                            // keys are skipped while 0 is applied. Example: {120.5: [a, b], -1:
                            // [c]} gives one update that sets 120.5 on a and b and leaves c alone.
                            if (_List.Key < 0)
                                continue;

                            _dic["Id"] = _List.Value;
                            _dic["InspPrice"] = _List.Key;
                            mapper.Update("CenterApplyPriceLog.UpdateInspPrice", _dic);
                        }

                        foreach (KeyValuePair<decimal, IList<long>> _List in keyValueApplyPriceId)
                        {
                            if (_List.Key < 0)
                                continue;

                            // Apply-price ids are longs, while the log ids above are strings; both
                            // statements receive the price under the same InspPrice key.
                            _dic["Id"] = _List.Value;
                            _dic["InspPrice"] = _List.Key;
                            mapper.Update("CenterApplyPrice.UpdateInspPrice", _dic);
                        }

                    }

                    // Runs in every time-limit pass, including "Cache", with the same rule of
                    // skipping negative keys.
                    foreach (KeyValuePair<decimal, IList<long>> _List in keyValueApplyGroupId)
                    {
                        if (_List.Key < 0)
                            continue;

                        _dic["Id"] = _List.Value;
                        _dic["InspPrice"] = _List.Key;
                        mapper.Update("InspApplyGroup.UpdateInspPrice", _dic);
                    }

                }

                //控制完成，修改标识
                foreach (long _ApplyGroupId in ApplyGroupId)
                {
                    // Type 2 marks each group only after all passes succeed; it is still inside
                    // the try, so a failure here also leads to the rollback.
                    PDbaCenterApplyPrice _Log = new PDbaCenterApplyPrice();
                    _Log.ApplyGroupId = _ApplyGroupId;
                    _Log.Type = 2;
                    mapper.QueryForObject<int>("CenterApplyPrice.PDbaCenterApplyPrice", _Log);
                }

                //执行成功，事务提交
                if (Result.Equals((short)1))
                {
                    // The condition always holds when reached, because Result changes only in
                    // catch, so the commit follows every run that gets this far.
                    session.CommitTransaction(false);
                }

                #region 异常、关闭连接处理
            }
            catch (Exception e)
            {
                //异常，事务回滚
                session.RollBackTransaction(false);
                Result = -1;
                // The error text joins message, source and stack trace with carriage returns for
                // the caller to log or show.
                Error = e.Message + "\r" + e.Source + "\r" + e.StackTrace;
            }
            finally
            {
                //关闭连接
                session.Complete();
            }
            #endregion

            // Held as short but returned as int: 1 after commit, -1 after rollback.
            return Result;

        }


        /// <summary>
        /// 更新快递价格
        /// </summary>
        public int UpdateDisPriceIdKey(string TimeLimit, IDictionary<decimal, IList<long>> keyValueApplyPriceId, IDictionary<decimal, IList<string>> keyValueApplyPriceLogId, IList<long> ApplyGroupId, out string Error)
        {

            // Follows the same transaction, marking and time-limit flow as UpdatePriceIdKey, but
            // for the DisPrice value and without an apply-group map.
            IList<string> AllTimeLimit = Util.GetAllLimit(TimeLimit);
            #region 事务处理

            Error = "";
            ISqlMapper mapper = SqlMapper;
            ISqlMapSession session;
            short Result = 1;
            if (mapper.LocalSession == null)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }

            #endregion

            try
            {

                //先进行状态锁定
                foreach (long _ApplyGroupId in ApplyGroupId)
                {
                    PDbaCenterApplyPrice _Log = new PDbaCenterApplyPrice();
                    _Log.ApplyGroupId = _ApplyGroupId;
                    _Log.Type = 1;
                    mapper.QueryForObject<int>("CenterApplyPrice.PDbaCenterApplyPrice", _Log);
                }

                foreach (string _TimeLimit in AllTimeLimit)
                {
                    IDictionary _dic = new Hashtable();
                    _dic.Add("TimeLimit", _TimeLimit);
                    _dic.Add("Id", null);
                    _dic.Add("DisPrice", null);

                    // For the "Cache" entry the log update is skipped and only the apply-price
                    // statement below runs.
                    if (!_TimeLimit.Equals("Cache"))
                    {
                        foreach (KeyValuePair<decimal, IList<string>> _List in keyValueApplyPriceLogId)
                        {                            
                            if (_List.Key < 0)
                                continue;

                            _dic["Id"] = _List.Value;
                            _dic["DisPrice"] = _List.Key;
                            mapper.Update("CenterApplyPriceLog.UpdateInspDisPrice", _dic);
                        }

                    }

                    // This map runs in every pass, including "Cache", whereas UpdatePriceIdKey
                    // skips its apply-price map for "Cache"; negative price keys are skipped here
                    // too.
                    foreach (KeyValuePair<decimal, IList<long>> _List in keyValueApplyPriceId)
                    {
                        if (_List.Key < 0)
                            continue;

                        _dic["Id"] = _List.Value;
                        _dic["DisPrice"] = _List.Key;
                        mapper.Update("CenterApplyPrice.UpdateInspDisPrice", _dic);
                    }

                }

                //控制完成，修改标识
                foreach (long _ApplyGroupId in ApplyGroupId)
                {
                    PDbaCenterApplyPrice _Log = new PDbaCenterApplyPrice();
                    _Log.ApplyGroupId = _ApplyGroupId;
                    _Log.Type = 2;
                    mapper.QueryForObject<int>("CenterApplyPrice.PDbaCenterApplyPrice", _Log);
                }

                //执行成功，事务提交
                if (Result.Equals((short)1))
                {
                    session.CommitTransaction(false);
                }

                #region 异常、关闭连接处理
            }
            catch (Exception e)
            {
                //异常，事务回滚
                session.RollBackTransaction(false);
                Result = -1;
                // Same error format as UpdatePriceIdKey; Result is already -1 at this point, so
                // the caller can test either the return value or a non-empty Error.
                Error = e.Message + "\r" + e.Source + "\r" + e.StackTrace;
            }
            finally
            {
                //关闭连接
                session.Complete();
            }
            #endregion

            return Result;

        }



        /// <summary> 
        /// 统计数量
        /// </summary>
        public IList<Hashtable> GetAnyStaInfo(string Grouping, IList<string> GroupingSta, string TimeLimit, IList<int> ApplyHsp, String BeginTime, String EndTime, IList<long> ApplyArea, Int16 Outside, IList<long> DictFee, short TimeType)
        {
            // All ten filters go into one Hashtable; null or empty arguments are added as well,
            // and the statement decides how each one filters.
            IDictionary _dic = new Hashtable();
            _dic.Add("Grouping", Grouping);
            _dic.Add("GroupingSta", GroupingSta);
            _dic.Add("TimeLimit", TimeLimit);
            _dic.Add("ApplyHsp", ApplyHsp);
            _dic.Add("BeginTime", BeginTime);
            _dic.Add("EndTime", EndTime);
            _dic.Add("ApplyArea", ApplyArea);
            _dic.Add("Outside", Outside);
            _dic.Add("DictFee", DictFee);
            _dic.Add("TimeType", TimeType);

            // Each row comes back as a Hashtable rather than a model type, so callers read its
            // columns by key.
            return SqlMapper.QueryForList<Hashtable>("CenterApplyPriceLog.GetAnyStaInfo", _dic);
        }

        #endregion

        #endregion
    }
}
