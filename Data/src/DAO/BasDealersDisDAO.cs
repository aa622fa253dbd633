/*
 * Maps BasDealersDis records to named statements through the inherited SqlMapper, with the usual
 * single, list, count, check and info wrappers. The batch UpdateBasDealersDis overload runs
 * inserts, updates and deletes inside one session transaction. Before moving on, it checks each
 * stage by comparing found or affected rows with the size of that stage's input list. The stages
 * share iRes, so once one sets a negative code, the later stages are skipped and the transaction
 * is not committed. System.Linq is imported for the id projection in the insert stage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using System.Collections;

namespace Data.DAO
{
    public class BasDealersDisDAO : BaseIBatisDao
    {

        public BasDealersDisDAO()
            : base("SqlMap.config")
        { }

        public BasDealersDis SearchSingleBasDealersDis(Int64 Id)
        {
            // The cast throws InvalidCastException if the statement maps to a type other than
            // BasDealersDis.
            BasDealersDis _BasDealersDis = (BasDealersDis)SqlMapper.QueryForObject("BasDealersDis.SearchSingleBasDealersDis", Id);
            return _BasDealersDis;
        }

        public IList<PageKey> SearchBasDealersDisByWhere(BasDealersDis _BasDealersDis)
        {
            IList<PageKey> _BasDealersDisList = SqlMapper.QueryForList<PageKey>("BasDealersDis.SearchBasDealersDisByWhere", _BasDealersDis);
            return _BasDealersDisList;
        }

        public IList<BasDealersDis> SearchBasDealersDisByContent(IList<Int64> Ids)
        {
            IList<BasDealersDis> _BasDealersDisList = SqlMapper.QueryForList<BasDealersDis>("BasDealersDis.SearchBasDealersDisByContent", Ids);
            return _BasDealersDisList;
        }

        public int UpdateBasDealersDis(BasDealersDis _BasDealersDis) 
        {
            return SqlMapper.Update("BasDealersDis.UpdateBasDealersDis", _BasDealersDis);
        }

        public void InsertBasDealersDis(BasDealersDis _BasDealersDis) 
        {
            SqlMapper.Insert("BasDealersDis.InsertBasDealersDis", _BasDealersDis);
        }

        public int SearchBasDealersDisCount(IList<Int64> Ids)
        {
            // Returns the scalar the count statement yields for the ids; the batch method below
            // reuses this statement to confirm its inserts.
            int count = SqlMapper.QueryForObject<int>("BasDealersDis.SearchBasDealersDisCount", Ids);
            return count;
        }

        public IList<BasDealersDis> SearchBasDealersDisById(IList<Int64> Ids)
        {
            IList<BasDealersDis> _BasDealersDisList = SqlMapper.QueryForList<BasDealersDis>("BasDealersDis.SearchBasDealersDisById", Ids);
            return _BasDealersDisList;
        }

        /// <summary>
        /// 判断BasDealersDis是否存在
        /// </summary>
        /// <param name="Id">日志ID</param>
        /// <param name="DealersId">经销商ID</param>
        /// <param name="DisType">店铺类型:1、医院店铺，2、诊所医生门店，3、药店门店，4、配送站，5、其它门店</param>       
        /// <returns>返回BasDealersDis存在状态:0、不唯一，1、唯一</returns>
        public int CheckBasDealersDisExists(Int64 Id,
           Int64 DealersId,
           IList<int> DisType)
        {
            // Every argument is stored whether zero or not, and DisType goes in as the list
            // object.
            IDictionary Hash = new Hashtable();
            Hash.Add("Id", Id);
            Hash.Add("DealersId", DealersId);
            Hash.Add("DisType", DisType);
            int iRes = SqlMapper.QueryForObject<int>("BasDealersDis.CheckBasDealersDisExists", Hash);
            return iRes;
        }

        /// <summary>
        /// 获取BasDealersDis列表信息
        /// </summary>
        /// <param name="Id">日志ID</param>
        /// <param name="DealersId">经销商ID</param>
        /// <param name="DisType">店铺类型:1、医院店铺，2、诊所医生门店，3、药店门店，4、配送站，5、其它门店</param>       
        /// <returns>返回BasDealersDis列表</returns>
        public IList<BasDealersDis> GetBasDealersDisInfo(Int64 Id,
            Int64 DealersId,
            IList<int> DisType)
        {
            // Uses the same three keys as CheckBasDealersDisExists, so both statements see
            // matching filters.
            IDictionary Hash = new Hashtable();
            Hash.Add("Id", Id);
            Hash.Add("DealersId", DealersId);
            Hash.Add("DisType", DisType);
            IList<BasDealersDis> iRes = SqlMapper.QueryForList<BasDealersDis>("BasDealersDis.GetBasDealersDisInfo", Hash);
            return iRes;
        }

        /// <summary>
        /// 基础经销商店铺删除、添加、更新
        /// </summary>
        /// <param name="listInsert">添加集合</param> 
        /// <param name="listUpdate">更新集合</param> 
        /// <param name="DelId">删除集合</param> 
        /// <returns>返回值:1、操作成功，-1、操作失败，-2、添加数量不符，-3、更新数量不符，-4、删除数量不符</returns>
        public int UpdateBasDealersDis(IList<BasDealersDis> listInsert, IList<BasDealersDis> listUpdate, IList<Int64> DelId)
        {
            // iRes starts at 1, and each stage runs only while it is still 1, so the first failure
            // code sticks and ends the chain.
            int iRes = 1;//更新结果
            int iTmp = 0;//临时结果
            // Opens the transaction on the same SqlMapper that issues every statement below, so a
            // rollback covers the earlier stages as well.
            ISqlMapSession session = this.SqlMapper.BeginTransaction();
            try
            {
                // A null list makes this Count access throw inside the try, which ends in the
                // catch with -1.
                if (iRes.Equals(1) && listInsert.Count > 0)
                {
                    iTmp = 0;
                    foreach (var _BasDealersDis in listInsert)
                    {
                        SqlMapper.Insert("BasDealersDis.InsertBasDealersDis", _BasDealersDis);
                    }
                    // Collects the Id of every object after the inserts, then counts matching
                    // rows; for example, if three objects are inserted and the count finds two, 2
                    // ≠ 3, so the transaction rolls back, iRes becomes -2, and the update and
                    // delete stages are skipped.
                    IList<Int64> Ids = listInsert.Select(key => key.Id).ToList();
                    iTmp = SqlMapper.QueryForObject<int>("BasDealersDis.SearchBasDealersDisCount", Ids);
                    if (!iTmp.Equals(listInsert.Count))
                    {
                        session.RollBackTransaction(false);
                        iRes = -2;
                    }
                }

                if (iRes.Equals(1) && listUpdate.Count > 0)
                {
                    iTmp = 0;
                    foreach (var _BasDealersDis in listUpdate)
                    {
                        // Sums affected rows across all updates; for example, with two items where
                        // the first affects 1 row and the second affects 0, the total is 1 ≠ 2, so
                        // the stage rolls back with -3.
                        iTmp = iTmp + SqlMapper.Update("BasDealersDis.UpdateBasDealersDis", _BasDealersDis);
                    }
                    if (!iTmp.Equals(listUpdate.Count))
                    {
                        session.RollBackTransaction(false);
                        iRes = -3;
                    }
                }

                if (iRes.Equals(1) && DelId.Count > 0)
                {
                    iTmp = 0;
                    // Deletes all ids in one statement and compares the affected rows with
                    // DelId.Count; any difference rolls back with -4.
                    iTmp = SqlMapper.Delete("BasDealersDis.DeleteBasDealersDisById", DelId);
                    if (!iTmp.Equals(DelId.Count))
                    {
                        session.RollBackTransaction(false);
                        iRes = -4;
                    }
                }
                // Commits only if no stage set a failure code; with all three lists empty, iRes is
                // still 1 and a transaction with no statements is committed.
                if (iRes.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any exception from a stage, or from the commit itself, rolls back and reports
                // -1.
                session.RollBackTransaction(false);
                iRes = -1;
            }
            finally
            {
                // Runs on every path, ending the session after either a commit or a rollback.
                session.Complete();
            }
            return iRes;
        }
    }
}
