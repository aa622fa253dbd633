/*
 * Wraps the ContagionReser statements of SqlMap.config in the same pass-through style as the other
 * DAOs, and adds one multi-table write. That write, the five-argument UpdateContagionReser, runs
 * in one mapper transaction. It updates the barcode row, inserts the center register, optionally
 * the contagion register, and then the reser row, re-counting each insert by id and stopping at
 * the first step whose result is not 1. A status variable carries the outcome from step to step,
 * and the session is completed on every path. Callers therefore read the returned code and the
 * Error text rather than catching exceptions.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    public class ContagionReserDAO : BaseIBatisDao
    {
        public ContagionReserDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 查询单个传染病信息登记信息
        /// </summary>
        /// <param name="Id">传染病信息登记主键</param>
        /// <param name="CenterRegister">登记主表主键</param>
        /// <param name="RelRegisterId">关联的传染病登记id</param>
        /// <returns>传染病信息登记信息</returns>
        public ContagionReser SearchSingleContagionReser(long Id, long CenterRegister, string RelRegisterId, string TimeLimit)
        {
            // RelRegisterId is passed as a string while Id and CenterRegister are longs; all four
            // keys reach the statement, which decides which of them select the row.
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("Id", Id);
            ht.Add("CenterRegister", CenterRegister);
            ht.Add("RelRegisterId", RelRegisterId);
            ht.Add("TimeLimit", TimeLimit);
            ContagionReser relValue = SqlMapper.QueryForObject<ContagionReser>("ContagionReser.SearchSingleContagionReser", ht);
            return relValue;
        }

        public IList<PageKey> SearchContagionReserByWhere(ContagionReser _ContagionReser)
        {
            IList<PageKey> ilist = SqlMapper.QueryForList<PageKey>("ContagionReser.SearchContagionReserByWhere", _ContagionReser);
            return ilist;
        }

        public IList<ContagionReser> SearchContagionReserByContent(IList<long> Ids)
        {
            IList<ContagionReser> ilist = SqlMapper.QueryForList<ContagionReser>("ContagionReser.SearchContagionReserByContent", Ids);
            return ilist;
        }

        public int UpdateContagionReser(ContagionReser _ContagionReser)
        {
            return SqlMapper.Update("ContagionReser.UpdateContagionReser", _ContagionReser);
        }

        public void InsertContagionReser(ContagionReser _ContagionReser)
        {
            SqlMapper.Insert("ContagionReser.InsertContagionReser", _ContagionReser);
        }

        public int SearchContagionReserCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("ContagionReser.SearchContagionReserCount", Ids);
        }

        public IList<ContagionReser> SearchContagionReserById(IList<long> Ids)
        {
            IList<ContagionReser> ilist = SqlMapper.QueryForList<ContagionReser>("ContagionReser.SearchContagionReserById", Ids);
            return ilist;
        }
        /// <summary>
        /// Status is a list filter while Id, CenterRegister and RelRegisterId are single values;
        /// the count is returned as the statement computes it.
        /// </summary>
        public int CheckContagionReserExists(long Id,long CenterRegister,IList<short> Status,string RelRegisterId,string TimeLimit)
        {
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("Id", Id);
            ht.Add("CenterRegister", CenterRegister);
            ht.Add("Status", Status);
            ht.Add("RelRegisterId", RelRegisterId);
            ht.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForObject<int>("ContagionReser.CheckContagionReserExists", ht);
        }

        /// <summary>
        /// BeginTime and EndTime are passed as strings without parsing, and unlike the existence
        /// check no TimeLimit key is set here.
        /// </summary>
        public IList<ContagionReser> GetContagionReserInfo(long Id, long CenterRegister, IList<short> Status, string BeginTime, string EndTime)
        {
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("Id", Id);
            ht.Add("CenterRegister", CenterRegister);
            ht.Add("Status", Status);
            ht.Add("BeginTime", BeginTime);
            ht.Add("EndTime", EndTime);
            return SqlMapper.QueryForList<ContagionReser>("ContagionReser.GetContagionReserInfo", ht);
        }

        /// <summary>
        /// 修改传染病登记
        /// </summary>
        /// <param name="inspBarcode">标本实体</param>
        /// <param name="centerRegister">中心登记实体</param>
        /// <param name="contagionRegister">传染病登记单实体</param>
        /// <param name="contagionReser">传染病信息登记</param>
        /// <param name="Error">报错信息</param>
        /// <returns>1：成功 other:错误码 -1：异常 -2：插入centerRegister失败 -3:插入contagionRegister失败 -4:插入contagionReser失败 -5:更新inspBarcode失败</returns>
        public int UpdateContagionReser(InspBarcode inspBarcode, Model.CenterRegister centerRegister, ContagionRegister contagionRegister, Model.ContagionReser contagionReser, out string Error)
        {
            // Error starts empty so success leaves it blank; side holds the result code and starts
            // at 1, meaning every step so far has succeeded.
            Error = "";
            short side = 1;
            int rowCount = 0;

            // All statements below run through this one mapper so they join the transaction begun
            // next.
            IBatisNet.DataMapper.ISqlMapper mapper = base.SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession mapSession;
            // With no local session the transaction opens its own connection; otherwise it reuses
            // the connection of the existing session.
            if (mapper.LocalSession == null)
            {
                mapSession = mapper.BeginTransaction(true);
            }
            else
            {
                mapSession = mapper.BeginTransaction(false);
            }

            try
            {
                // The barcode update must touch exactly one row; 0 or several rows roll back and
                // set -5, and every later step is skipped because each one checks side first.
                if (side.Equals(1))
                {
                    rowCount = 0;
                    rowCount = mapper.Update("InspBarcode.UpdateInspBarcode", inspBarcode);

                    if (!rowCount.Equals(1))
                    {
                        mapSession.RollBackTransaction(false);
                        side = -5;
                    }
                }
                if (side.Equals(1))
                {
                    rowCount = 0;
                    // The insert's return value is ignored; success is judged by re-counting with
                    // centerRegister.Id, which is read after the insert.
                    mapper.Insert("CenterRegister.InsertCenterRegister", centerRegister);
                    IList<long> centerRegisterId = new List<long>();
                    centerRegisterId.Add(centerRegister.Id);
                    rowCount = mapper.QueryForObject<int>("CenterRegister.SearchCenterRegisterCount", centerRegisterId);

                    if (!rowCount.Equals(1))
                    {
                        mapSession.RollBackTransaction(false);
                        side = -2;
                    }
                }
                // When contagionRegister is null this step is skipped and side stays 1, so the
                // reser insert still runs.
                if (side.Equals(1) && contagionRegister != null)
                {
                    rowCount = 0;
                    mapper.Insert("ContagionRegister.InsertContagionRegister", contagionRegister);
                    IList<long> contagionRegisterId = new List<long>();
                    // The count is queried with contagionRegister.CenterRegister as the id, not
                    // with a separate register id.
                    contagionRegisterId.Add(contagionRegister.CenterRegister);
                    rowCount = mapper.QueryForObject<int>("ContagionRegister.SearchContagionRegisterCount", contagionRegisterId);

                    if (!rowCount.Equals(1))
                    {
                        mapSession.RollBackTransaction(false);
                        side = -3;
                    }
                }

                if (side.Equals(1))
                {
                    rowCount = 0;
                    // Runs only if every earlier step left side at 1; a count other than 1 rolls
                    // back the barcode update and the earlier inserts together and returns -4.
                    mapper.Insert("ContagionReser.InsertContagionReser", contagionReser);
                    IList<long> contagionReserId = new List<long>();
                    contagionReserId.Add(contagionReser.Id);
                    rowCount = mapper.QueryForObject<int>("ContagionReser.SearchContagionReserCount", contagionReserId);

                    if (!rowCount.Equals(1))
                    {
                        mapSession.RollBackTransaction(false);
                        side = -4;
                    }
                }

                if (side.Equals(1))
                {
                    // Commit happens only on the all-success path; every failure path above has
                    // already rolled back.
                    mapSession.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                // Message, source and stack trace are joined with carriage returns so the caller
                // gets the full failure text through the out parameter.
                Error = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
                mapSession.RollBackTransaction(false);
                side = -1;
            }
            finally
            {
                mapSession.Complete(); //最后关闭连接
            }
            // Example: the barcode update hits 1 row, the center register count is 1,
            // contagionRegister is null and the reser count is 0, so side ends at -4 and nothing
            // is committed.
            return side;
        }
    }
}
