/*
 * Wraps the GdsPurchase statements of an IBatisNet SQL map, loaded from SqlMap.config by the base
 * constructor, so callers can read, count, check, insert and update purchase records by statement
 * name. Lookups that take several arguments pack them into a Hashtable whose keys the mapped
 * statements read by name. Entity and id-list queries pass the object or list straight through as
 * the parameter. Two methods, the UpdateGdsPurchase overload that takes GdsBuy rows and AddGds,
 * open a transaction on the mapper and run several statements. They check affected or inserted row
 * counts and return a status code: 1 for success, -1 for an exception, and -2, -3 or -4 for a
 * count mismatch at a given step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data.Common;
using Data.Model;
using System.Data;
using IBatisNet.DataMapper;

namespace Data.DAO
{
    public class GdsPurchaseDAO : BaseIBatisDao
    {
        /// <summary>
        /// 默认构造器
        /// </summary>
        public GdsPurchaseDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 查询单个对象
        /// </summary>
        /// <returns>.</returns>
        public GdsPurchase SearchSingleGdsPurchase(Int64 Id, string TimeLimit = "Cache")
        {
            // Keys must match the parameter names the mapped statement reads; TimeLimit defaults
            // to "Cache" and is forwarded unchanged.
            IDictionary _Parameter = new System.Collections.Hashtable();
            _Parameter.Add("Id", Id);
            _Parameter.Add("TimeLimit", TimeLimit);
            var _Result = SqlMapper.QueryForObject<GdsPurchase>("GdsPurchase.SearchSingleGdsPurchase", _Parameter);
            return _Result;
        }

        /// <summary>
        /// 根据条件查询
        /// </summary>
        /// <returns>.</returns>
        public IList<Common.PageKey> SearchGdsPurchaseByWhere(GdsPurchase _GdsPurchase)
        {
            // The filter object itself is the parameter, so its property values drive the
            // statement, and only PageKey rows come back, not full GdsPurchase entities.
            var _Result = SqlMapper.QueryForList<Common.PageKey>("GdsPurchase.SearchGdsPurchaseByWhere", _GdsPurchase);
            return _Result;
        }

        /// <summary>
        /// 根据主键查询
        /// </summary>
        /// <returns>.</returns>
        public IList<GdsPurchase> SearchGdsPurchaseByContent(IList<Int64> Ids)
        {
            // The whole id list is the parameter object, so the mapped statement works over it
            // directly.
            var _Result = SqlMapper.QueryForList<GdsPurchase>("GdsPurchase.SearchGdsPurchaseByContent", Ids);
            return _Result;
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="_GdsPurchase">.</param>
        /// <returns>.</returns>
        public int UpdateGdsPurchase(GdsPurchase _GdsPurchase)
        {
            // Returns the mapper's affected-row count; 0 means no row matched the object.
            int count = SqlMapper.Update("GdsPurchase.UpdateGdsPurchase", _GdsPurchase);
            return count;
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="_GdsPurchase">.</param>
        /// <returns>.</returns>
        public void InsertGdsPurchase(GdsPurchase _GdsPurchase)
        {
            SqlMapper.Insert("GdsPurchase.InsertGdsPurchase", _GdsPurchase);
        }

        /// <summary>
        /// 得到个数
        /// </summary>
        /// <returns>.</returns>
        public int SearchGdsPurchaseCount(IList<Int64> Ids)
        {
            // Counts stored rows for the given ids, the same kind of count check the transactional
            // methods compare against list sizes.
            return SqlMapper.QueryForObject<int>("GdsPurchase.SearchGdsPurchaseCount", Ids);
        }

        /// <summary>
        /// 根据主键集合查询对应列传入参数的顺序一致
        /// </summary>
        /// <returns>.</returns>
        public IList<GdsPurchase> SearchGdsPurchaseById(IList<Int64> Ids)
        {
            var _Result = SqlMapper.QueryForList<GdsPurchase>("GdsPurchase.SearchGdsPurchaseById", Ids);
            return _Result;
        }
        /// <summary>
        /// 检查是否存在
        /// </summary>
        /// <returns></returns>
        public int CheckGdsPurchaseExists(Int64 Id, IList<Int16> Level, Int64 AuditId, IList<Int16> Status, Int64 CreateId, IList<Int32> ApplyDepId, IList<Int32> DepId)
        {
            // Level, Status, ApplyDepId and DepId are lists while Id, AuditId and CreateId are
            // single values; all seven keys are added on every call, so the statement sees every
            // key even when a caller passes a default.
            IDictionary _Parameter = new System.Collections.Hashtable();
            _Parameter.Add("Id", Id);
            _Parameter.Add("Level", Level);
            _Parameter.Add("AuditId", AuditId);
            _Parameter.Add("Status", Status);
            _Parameter.Add("CreateId", CreateId);
            _Parameter.Add("ApplyDepId", ApplyDepId);
            _Parameter.Add("DepId", DepId);
            int Result = SqlMapper.QueryForObject<int>("GdsPurchase.CheckGdsPurchaseExists", _Parameter);
            return Result;
        }
        /// <summary>
        /// 获取详细信息
        /// </summary>
        /// <returns></returns>
        public IList<GdsPurchase> GetGdsPurchaseInfo(Int64 Id, IList<Int16> Level, Int64 AuditId, IList<Int16> Status, Int64 CreateId, IList<Int32> ApplyDepId, IList<Int32> DepId)
        {
            // Takes the same seven keys as CheckGdsPurchaseExists but returns the matching rows
            // instead of a single integer.
            IDictionary _Parameter = new System.Collections.Hashtable();
            _Parameter.Add("Id", Id);
            _Parameter.Add("Level", Level);
            _Parameter.Add("AuditId", AuditId);
            _Parameter.Add("Status", Status);
            _Parameter.Add("CreateId", CreateId);
            _Parameter.Add("ApplyDepId", ApplyDepId);
            _Parameter.Add("DepId", DepId);
            var _Result = SqlMapper.QueryForList<GdsPurchase>("GdsPurchase.GetGdsPurchaseInfo", _Parameter);
            return _Result;
        }
        /// <summary>
        /// 得到信息
        /// </summary>
        /// <returns></returns>
        public IList<GetGdsPurchaseAllInfo> GetGdsPurchaseAllInfo(Int32 DepId, Int32 ApplyDepId, Int16 Level, Int16 Status, Int64 Id, string BeginTime, string EndTime, Int16 FlagDelete, string TimeLimit)
        {
            // The Hashtable is keyed by name, so the order in which DepId and the others are added
            // does not matter; BeginTime and EndTime stay strings and are not parsed here.
            IDictionary _Parameter = new System.Collections.Hashtable();
            _Parameter.Add("ApplyDepId", ApplyDepId);
            _Parameter.Add("Level", Level);
            _Parameter.Add("Status", Status);
            _Parameter.Add("Id", Id);
            _Parameter.Add("BeginTime", BeginTime);
            _Parameter.Add("EndTime", EndTime);
            _Parameter.Add("FlagDelete", FlagDelete);
            _Parameter.Add("DepId", DepId);
            _Parameter.Add("TimeLimit", TimeLimit);
            var _Result = SqlMapper.QueryForList<GetGdsPurchaseAllInfo>("GdsPurchase.GetGdsPurchaseAllInfo", _Parameter);
            return _Result;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="listGdsBuy"></param>
        /// <param name="gdsPurchase"></param>
        /// <returns></returns>
        public int UpdateGdsPurchase(IList<GdsBuy> listGdsBuy, GdsPurchase gdsPurchase)
        {
            // Updates every GdsBuy row and then the GdsPurchase row in one transaction, committing
            // only if the summed GdsBuy update counts equal the list size and the purchase update
            // affects exactly one row.
            ISqlMapper sqlmap = SqlMapper;
            // result starts at 1 and each later step runs only while it is still 1, so the first
            // failing step fixes the returned code.
            Int16 result = 1;
            int num = 0;
            ISqlMapSession session = sqlmap.BeginTransaction();
            try
            {
                //修改明细表
                if (result.Equals((Int16)1) && listGdsBuy.Count > 0)
                {
                    num = 0;
                    foreach (GdsBuy item in listGdsBuy)
                    {
                        // Example: three rows whose updates return 1, 1 and 0 sum to 2, which
                        // differs from Count 3, so the transaction rolls back with -3 and the
                        // purchase update is skipped.
                        num = num + sqlmap.Update("GdsBuy.UpdateGdsBuy", item);
                    }
                    if (!num.Equals(listGdsBuy.Count))
                    {
                        session.RollBackTransaction();
                        result = -3;
                    }
                }
                //修改主表
                if (result.Equals((Int16)1))
                {
                    num = 0;
                    num = sqlmap.Update("GdsPurchase.UpdateGdsPurchase", gdsPurchase);
                    // Any count other than exactly one, including 0 when no row matches, rolls
                    // back with -4.
                    if (!num.Equals(1))
                    {
                        session.RollBackTransaction();
                        result = -4;
                    }
                }
                // Commits only when neither count check set a failure code.
                if (result.Equals((Int16)1))
                {
                    session.CommitTransaction();
                }

            }
            catch (Exception)
            {
                // Any exception, including a null list failing on Count inside the try, rolls back
                // and returns -1.
                session.RollBackTransaction();
                result = -1;
            }
            finally
            {
                // Complete runs on every path, so the session is ended after commit, rollback or
                // exception.
                session.Complete();
            }
            // The Int16 status is widened to the int return type.
            return result;
        }

        /// <summary>
        /// 添加采购
        /// </summary>
        /// <param name="listGdsBuy"></param>
        /// <param name="listGdsPurchaseDetail"></param>
        /// <returns></returns>
        public int AddGds(IList<GdsBuy> listGdsBuy, IList<GdsPurchaseDetail> listGdsPurchaseDetail)
        {
            // Inserts the purchase detail rows and then the GdsBuy rows in one transaction,
            // verifying each batch by counting stored rows whose ids match the items' Id values;
            // returns -2 for a detail mismatch, -3 for a GdsBuy mismatch, -1 on exception, 1 on
            // success.
            ISqlMapper sqlmap = SqlMapper;
            Int16 result = 1;
            int num = 0;
            ISqlMapSession session = sqlmap.BeginTransaction();
            try
            {
                //插入采购表明细
                if (result.Equals((Int16)1) && listGdsPurchaseDetail.Count > 0)
                {
                    num = 0;
                    foreach (GdsPurchaseDetail item in listGdsPurchaseDetail)
                    {
                        // The insert result is not used; verification relies on the count query
                        // below.
                        sqlmap.Insert("GdsPurchaseDetail.InsertGdsPurchaseDetail", item);
                    }
                    // Ids are read from the items after the inserts run. Example: four details
                    // inserted but a count of 3 gives -2, rolls back and skips the GdsBuy step.
                    IList<long> Ids = listGdsPurchaseDetail.Select(key => key.Id).ToList();
                    num = sqlmap.QueryForObject<int>("GdsPurchaseDetail.SearchGdsPurchaseDetailCount", Ids);
                    if (!num.Equals(listGdsPurchaseDetail.Count))
                    {
                        session.RollBackTransaction();
                        result = -2;
                    }
                }
                //插入人员对应采购表
                if (result.Equals((Int16)1) && listGdsBuy.Count > 0)
                {
                    // This step runs only if the detail step passed or was skipped because its
                    // list was empty.
                    num = 0;
                    foreach (GdsBuy item in listGdsBuy)
                    {
                        sqlmap.Insert("GdsBuy.InsertGdsBuy", item);
                    }
                    IList<long> Ids = listGdsBuy.Select(key => key.Id).ToList();
                    // Uses the same count-versus-list-size check as the detail step, with -3 as
                    // its failure code.
                    num = sqlmap.QueryForObject<int>("GdsBuy.SearchGdsBuyCount", Ids);
                    if (!num.Equals(listGdsBuy.Count))
                    {
                        session.RollBackTransaction();
                        result = -3;
                    }
                }
                // If both lists are empty, no statement runs and the empty transaction is still
                // committed with result 1.
                if (result.Equals((Int16)1))
                {
                    session.CommitTransaction();
                }
            }

            catch (Exception)
            {
                session.RollBackTransaction();
                result = -1;
            }
            finally
            {
                session.Complete();
            }
            return result;
        }
    }
}
