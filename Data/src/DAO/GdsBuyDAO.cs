/*
 * Reads and writes purchase-order records (GdsBuy) through an IBatisNet SqlMapper. Each method
 * names a statement id in the GdsBuy, GdsBuyDetail or InfInspRel maps and passes an entity, an Id
 * list or a Hashtable of named parameters. Most methods make a single call and return its result
 * unchanged. The three multi-step overloads open a transaction, run their writes in a fixed order
 * and check each one with a row count. They roll back at the first failed check and return a short
 * status code: 1 on success, a negative value naming the step that stopped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.Model;
using IBatisNet.DataMapper;
using System.Collections;

namespace Data.DAO
{
    /// <summary>
    /// All members go through the SqlMapper inherited from BaseIBatisDao, so every call on an
    /// instance uses one mapper configuration and can join a session already open on the current
    /// thread.
    /// </summary>
    public class GdsBuyDAO : Data.Common.BaseIBatisDao
    {
        /// <summary>
        /// The mapper is built from SqlMap.config, so every statement id used below must be defined
        /// in the maps that file loads.
        /// </summary>
        public GdsBuyDAO()
            : base("SqlMap.config")
        {

        }

        #region 单表查询

        /// <summary>
        /// 查询1个对象
        /// </summary>
        /// <returns></returns>
        public GdsBuy SearchSingleGdsBuy(long Id, string TimeLimit="Cache", int GdsBasisId=-1)
        {
            // Parameters go into a Hashtable under the names the statement reads. When omitted,
            // TimeLimit is "Cache" and GdsBasisId is -1, and both are passed on as they are.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("TimeLimit", TimeLimit);
            param.Add("GdsBasisId", GdsBasisId);
            GdsBuy _GdsBuy = SqlMapper.QueryForObject<GdsBuy>("GdsBuy.SearchSingleGdsBuy", param);
            return _GdsBuy;
        }

        /// <summary>
        /// 查询多个对象
        /// </summary>
        /// <returns></returns>
        public IList<Data.Common.PageKey> SearchGdsBuyByWhere(GdsBuy _GdsBuy)
        {
            // The entity itself is the parameter object, so its property values act as the
            // filters. Only PageKey rows come back, not full GdsBuy objects.
            IList<Data.Common.PageKey> ListKey = SqlMapper.QueryForList<Data.Common.PageKey>("GdsBuy.SearchGdsBuyByWhere", _GdsBuy);
            return ListKey;
        }

        /// <summary>
        /// 获取核心表的数据
        /// </summary>
        /// <returns></returns>
        public IList<GdsBuy> SearchGdsBuyByContent(IList<long> Ids)
        {
            // The whole Id list is the parameter object, and the mapped statement decides how it
            // is expanded into the query.
            IList<GdsBuy> testObjs = SqlMapper.QueryForList<GdsBuy>("GdsBuy.SearchGdsBuyByContent", Ids);
            return testObjs;
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <returns></returns>
        public int UpdateGdsBuy(GdsBuy _GdsBuy)
        {
            // Returns the affected row count. The transactional overloads below treat any count
            // other than 1 from this same statement as a failure.
            return SqlMapper.Update("GdsBuy.UpdateGdsBuy", _GdsBuy);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <returns></returns>
        public void InsertGdsBuy(GdsBuy _GdsBuy)
        {
            SqlMapper.Insert("GdsBuy.InsertGdsBuy", _GdsBuy);
        }

        /// <summary>
        /// 返回新增或更新的数量
        /// </summary>
        /// <returns></returns>
        public int SearchGdsBuyCount(IList<long> Ids)
        {
            // Counts the rows whose Id is in the list. The transactional InsertGdsBuy overload
            // runs this same statement inside its session to confirm a new header exists.
            return SqlMapper.QueryForObject<int>("GdsBuy.SearchGdsBuyCount", Ids);
        }
        /// <summary>
        /// 根据ID查询多个对象(缓存)
        /// </summary>
        /// <returns></returns>
        public IList<GdsBuy> SearchGdsBuyById(IList<long> Ids)
        {
            IList<GdsBuy> ListKey = SqlMapper.QueryForList<GdsBuy>("GdsBuy.SearchGdsBuyById", Ids);
            return ListKey;
        }
        #endregion

        #region 其他方法
        /// <summary>
        /// 验证是否存在
        /// </summary>
        /// <returns></returns>
        public int CheckGdsBuyExists(long Id, IList<int> GdsBasisId, IList<int> Factory, IList<short> Unit, IList<int> Number, long ConfirmId, long AuditId, IList<short> Status, long CreateId, IList<int> ApplyDepId, IList<int> DepId,IList<long> Ids=null)
        {
            // Each filter goes in under its own key and lists are passed whole. Ids defaults to
            // null and is still added, because a Hashtable stores a null value instead of leaving
            // the key out.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("GdsBasisId", GdsBasisId);
            param.Add("Factory", Factory);
            param.Add("Unit", Unit);
            param.Add("Number", Number);
            param.Add("ConfirmId", ConfirmId);
            param.Add("AuditId", AuditId);
            param.Add("Status", Status);
            param.Add("CreateId", CreateId);
            param.Add("ApplyDepId", ApplyDepId);
            param.Add("DepId", DepId);
            param.Add("Ids", Ids);
            return SqlMapper.QueryForObject<int>("GdsBuy.CheckGdsBuyExists", param);
        }

        /// <summary>
        /// 根据医用器材的状态查询该医院的本基数字为GdsBasisId，状态为Status的数量，返回对象为GetInfoByGdsBasisStatus
        /// </summary>
        /// <returns></returns>

        public IList<GetInfoByGdsBasisStatus> GetInfoByGdsBasisStatus(int GdsBasisId, short Status, string BeginTime, string EndTime,int DepId,int HspId, string TimeLimit,short FlagDelete=0)
        {
            // Scalar filters sit beside a time window given as strings. FlagDelete is 0 unless the
            // caller supplies another value.
            IDictionary param = new Hashtable();
            param.Add("GdsBasisId", GdsBasisId);
            param.Add("Status", Status);
            param.Add("BeginTime", BeginTime);
            param.Add("EndTime", EndTime);
            param.Add("DepId", DepId);
            param.Add("HspId", HspId);
            param.Add("TimeLimit", TimeLimit);
            param.Add("FlagDelete", FlagDelete);
            IList<GetInfoByGdsBasisStatus> ListKey = SqlMapper.QueryForList<GetInfoByGdsBasisStatus>("GdsBuy.GetInfoByGdsBasisStatus", param);
            return ListKey;
        }

        /// <summary>
        /// 根据Id查询医用器材的状态查询该医院的本基数字为GdsBasisId，状态为Status的数量，返回对象为GetInfoByGdsBasisStatus
        /// </summary>
        /// <returns></returns>

        public IList<GetInfoByGdsBasisStatus> GetInfoByGdsBasisStatusById(IList<long> Ids, string TimeLimit)
        {
            IDictionary param = new Hashtable();
            param.Add("TimeLimit", TimeLimit);
            param.Add("Ids", Ids);
            IList<GetInfoByGdsBasisStatus> ListKey = SqlMapper.QueryForList<GetInfoByGdsBasisStatus>("GdsBuy.GetInfoByGdsBasisStatusById", param);
            return ListKey;
        }
        /// <summary>
        /// 获取采购单状态
        /// </summary>
        /// <returns></returns>
        public short SearchSingleStatusGdsBuy(long Id, string TimeLimit) 
        {
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("TimeLimit", TimeLimit);
            // Only the status column of one order comes back, read as a short.
            return SqlMapper.QueryForObject<short>("GdsBuy.SearchSingleStatusGdsBuy", param);
        }

        /// <summary>
        /// 查询信息
        /// </summary>
        /// <returns></returns>
        public IList<GetGdsBuySimpleInfo> GetGdsBuySimpleInfo(long Id, int ApplyDepId, IList<short> Status, int GdsBasisId, int ProfId, short Type, string TimeLimit = "Cache",long BuyDetailId=-1)
        {
            // Status is the only list filter. TimeLimit defaults to "Cache" and BuyDetailId to -1.
            IDictionary param = new Hashtable();
            param.Add("ApplyDepId", ApplyDepId);
            param.Add("Status", Status);
            param.Add("Id", Id);
            param.Add("GdsBasisId", GdsBasisId);
            param.Add("ProfId", ProfId);
            param.Add("Type", Type);
            param.Add("TimeLimit", TimeLimit);
            param.Add("BuyDetailId", BuyDetailId);
            IList<GetGdsBuySimpleInfo> ListKey = SqlMapper.QueryForList<GetGdsBuySimpleInfo>("GdsBuy.GetGdsBuySimpleInfo", param);
            return ListKey;
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <returns></returns>
        public int UpdateGdsBuy(GdsBuy _GdsBuy, IList<GdsBuyDetail> listGdsBuyDetail)
        {
            // Updates the header and inserts its detail lines in one transaction. Return codes: 1
            // when both steps pass and are committed, -3 when the header update does not touch
            // exactly one row, -4 when the detail count differs from the number inserted, and -1
            // on any exception.
            ISqlMapper mapper = SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession session = null;
            short returnValue=1;
            int result = 0;
            // With no session on the current thread, BeginTransaction(true) opens a new
            // connection; otherwise the existing session is used without opening another.
            if (mapper.LocalSession == null)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }
            try
            {
                // returnValue starts at 1, and each step runs only while it is still 1. The first
                // failed check therefore skips every later step and the commit.
                if (returnValue.Equals((short)1))
                {
                    result = 0;
                    result += mapper.Update("GdsBuy.UpdateGdsBuy", _GdsBuy);
                    if (!result.Equals(1))
                    {
                        // The rollback happens here, and setting returnValue to -3 keeps the
                        // detail inserts and the commit from running afterwards.
                        session.RollBackTransaction(false);//相对不成功就回滚
                        returnValue = -3;
                    }
                }

                if (returnValue.Equals((short)1))
                {
                     result = 0;
                     // Details are inserted in list order inside the same transaction. An empty
                     // list inserts nothing and leads to a count check against zero.
                     foreach (GdsBuyDetail gdsBuyDetail in listGdsBuyDetail)
                         mapper.Insert("GdsBuyDetail.InsertGdsBuyDetail", gdsBuyDetail);
                     // The Ids are read from the same detail objects after the inserts, and
                     // counting them checks that every line is present. Example: three details
                     // inserted but a count of 2 gives -4 and a rollback of the header change too.
                     IList<Int64> Ids = listGdsBuyDetail.Select(key => key.Id).ToList();
                     result=mapper.QueryForObject<int>("GdsBuyDetail.SearchGdsBuyDetailCount", Ids);
                     if (!result.Equals(listGdsBuyDetail.Count))
                     {
                        session.RollBackTransaction(false);//相对不成功就回滚
                        returnValue=-4;
                     }
                }

                // Committing only when every check left returnValue at 1 keeps the header and its
                // details together.
                if (returnValue.Equals((short)1))
                {
                    session.CommitTransaction(false);//表明业务已成功处理
                }
            }
            catch (Exception e)
            {
                // Any exception in the try block, including one raised by a rollback above, ends
                // here. It is reported only as -1 and not rethrown.
                session.RollBackTransaction(false);//相对不成功就回滚
                returnValue = -1;
            }
            finally
            {
                // Complete runs on every path, after a commit, a rollback or an exception, to end
                // the session begun above.
                session.Complete();
            }
            // The short returnValue is widened to the int return type.
            return returnValue;
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <returns></returns>
        public int UpdateGdsBuy(GdsBuy _GdsBuy, long BuyId)
        {
            // Follows the same pattern as the overload above, but updates the detail status for
            // BuyId instead of inserting lines. Codes: 1 committed, -3 header update count not 1,
            // -1 exception.
            ISqlMapper mapper = SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession session = null;
            short returnValue=1;
            int result = 0;
            if (mapper.LocalSession == null)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }
            try
            {
                if (returnValue.Equals((short)1))
                {
                    result = 0;
                    result += mapper.Update("GdsBuy.UpdateGdsBuy", _GdsBuy);
                    if (!result.Equals(1))
                    {
                        session.RollBackTransaction(false);//相对不成功就回滚
                        returnValue = -3;
                    }
                }

                if (returnValue.Equals((short)1))
                {
                     result = 0;
                     // BuyId alone is the parameter object. The row count from this update is not
                     // kept, so any count, including zero, still leads to the commit; only an
                     // exception stops it.
                     mapper.Update("GdsBuyDetail.UpdateStatusByBuyId", BuyId);
                }

                if (returnValue.Equals((short)1))
                {
                    session.CommitTransaction(false);//表明业务已成功处理
                }
            }
            catch (Exception e)
            {
                session.RollBackTransaction(false);//相对不成功就回滚
                returnValue = -1;
            }
            finally
            {
                session.Complete();
            }
            return returnValue;
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <returns></returns>
        public int InsertGdsBuy(GdsBuy gdsBuy, GdsBuyDetail gdsBuyDetail, InfInspRel infInspRel)
        {
            // Inserts a detail line, then its order header, then an optional InfInspRel link, all
            // in one transaction, and checks each by counting its new Id. Codes: 1 committed, -6
            // when the detail or the link check fails, -5 when the header check fails, -1 on
            // exception.
            ISqlMapper mapper = SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession session = null;
            short returnValue = 1;
            int result = 0;
            if (mapper.LocalSession == null)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }
            try
            {
                if (returnValue.Equals((short)1))
                {
                    result = 0;
                  
                   mapper.Insert("GdsBuyDetail.InsertGdsBuyDetail", gdsBuyDetail);
                   IList<Int64> IdsDetail= new List<Int64>();
                   IdsDetail.Add(gdsBuyDetail.Id);
                   // Counts rows carrying the detail's Id as it stands after the insert. Any
                   // result other than 1 rolls back before the header is written.
                   result=mapper.QueryForObject<int>("GdsBuyDetail.SearchGdsBuyDetailCount", IdsDetail);
                   if (!result.Equals(1))
                    {
                       session.RollBackTransaction(false);//相对不成功就回滚
                       returnValue=-6;
                    }
                 }

                if (returnValue.Equals((short)1))
                {
                    result = 0;
                    mapper.Insert("GdsBuy.InsertGdsBuy", gdsBuy);
                    IList<Int64> Ids = new List<Int64>();
                    Ids.Add(gdsBuy.Id);
                    // The same check for the header runs against the GdsBuy statement, inside the
                    // same session.
                    result = mapper.QueryForObject<int>("GdsBuy.SearchGdsBuyCount", Ids);
                    if (!result.Equals(1))
                    {
                        session.RollBackTransaction(false);//相对不成功就回滚
                        returnValue = -5;
                    }
                }

                // A null infInspRel skips this step entirely, so a header and detail can still
                // commit on their own.
                if ((returnValue.Equals((short)1))&&(infInspRel!=null))
                {
                    result = 0;
                    mapper.Insert("InfInspRel.InsertInfInspRel", infInspRel);
                    IList<Int64> Ids = new List<Int64>();
                    Ids.Add(infInspRel.Id);
                    result = mapper.QueryForObject<int>("InfInspRel.SearchInfInspRelCount", Ids);
                    if (!result.Equals(1))
                    {
                        session.RollBackTransaction(false);//相对不成功就回滚
                        returnValue = -6;
                    }
                }

                if (returnValue.Equals((short)1))
                {
                    session.CommitTransaction(false);//表明业务已成功处理
                }
            }
            catch (Exception e)
            {
                // Any exception rolls back everything written so far in this call.
                session.RollBackTransaction(false);//相对不成功就回滚
                returnValue = -1;
            }
            finally
            {
                session.Complete();
            }
            return returnValue;
        }

        /// <summary>
        /// 查询需要同步的采购单
        /// </summary>
        /// <returns></returns>
        public IList<NeedSynchGdsBuyInfo> NeedSynchGdsBuyInfo(int SoftId)
        {
            IDictionary param = new Hashtable();
            param.Add("SoftId",SoftId);
            return SqlMapper.QueryForList<NeedSynchGdsBuyInfo>("GdsBuy.NeedSynchGdsBuyInfo", SoftId);
        }
        #endregion
    }
}
