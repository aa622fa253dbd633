/*
 * Reads and writes purchase-order detail lines (GdsBuyDetail) through the IBatisNet SqlMapper.
 * Each method names a GdsBuyDetail statement and passes an entity, an Id list or a Hashtable of
 * named parameters. Single-call methods return the mapper's result unchanged. The two-argument
 * UpdateGdsBuyDetail updates the order header and one of its lines in a single transaction, checks
 * each row count and returns a status code.
 */
using System;
using System.Collections.Generic;
using Data.Model;
using IBatisNet.DataMapper;
using System.Collections;

namespace Data.DAO
{
    public class GdsBuyDetailDAO : Data.Common.BaseIBatisDao
    {
        public GdsBuyDetailDAO()
            : base("SqlMap.config")
        {

        }

        #region 单表查询

        /// <summary>
        /// 查询1个对象
        /// </summary>
        /// <returns></returns>
        public GdsBuyDetail SearchSingleGdsBuyDetail(long Id, string TimeLimit="Cache")
        {
            // TimeLimit defaults to "Cache" and is passed as it is, alongside the Id.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("TimeLimit", TimeLimit);
            GdsBuyDetail _GdsBuyDetail = SqlMapper.QueryForObject<GdsBuyDetail>("GdsBuyDetail.SearchSingleGdsBuyDetail", param);
            return _GdsBuyDetail;
        }

        /// <summary>
        /// 查询多个对象
        /// </summary>
        /// <returns></returns>
        public IList<Data.Common.PageKey> SearchGdsBuyDetailByWhere(GdsBuyDetail _GdsBuyDetail)
        {
            // The entity's property values serve as the filters, and only page keys come back.
            IList<Data.Common.PageKey> ListKey = SqlMapper.QueryForList<Data.Common.PageKey>("GdsBuyDetail.SearchGdsBuyDetailByWhere", _GdsBuyDetail);
            return ListKey;
        }

        /// <summary>
        /// 获取核心表的数据
        /// </summary>
        /// <returns></returns>
        public IList<GdsBuyDetail> SearchGdsBuyDetailByContent(IList<long> Ids)
        {
            IList<GdsBuyDetail> testObjs = SqlMapper.QueryForList<GdsBuyDetail>("GdsBuyDetail.SearchGdsBuyDetailByContent", Ids);
            return testObjs;
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <returns></returns>
        public int UpdateGdsBuyDetail(GdsBuyDetail _GdsBuyDetail)
        {
            // Returns the affected row count, which the transactional overload below expects to be
            // 1.
            return SqlMapper.Update("GdsBuyDetail.UpdateGdsBuyDetail", _GdsBuyDetail);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <returns></returns>
        public void InsertGdsBuyDetail(GdsBuyDetail _GdsBuyDetail)
        {
            SqlMapper.Insert("GdsBuyDetail.InsertGdsBuyDetail", _GdsBuyDetail);
        }

        /// <summary>
        /// 返回新增或更新的数量
        /// </summary>
        /// <returns></returns>
        public int SearchGdsBuyDetailCount(IList<long> Ids)
        {
            // Counts the rows whose Id is in the list. GdsBuyDAO runs this same statement inside
            // its transactions to confirm detail inserts.
            return SqlMapper.QueryForObject<int>("GdsBuyDetail.SearchGdsBuyDetailCount", Ids);
        }
        /// <summary>
        /// 根据ID查询多个对象(缓存)
        /// </summary>
        /// <returns></returns>
        public IList<GdsBuyDetail> SearchGdsBuyDetailById(IList<long> Ids)
        {
            IList<GdsBuyDetail> ListKey = SqlMapper.QueryForList<GdsBuyDetail>("GdsBuyDetail.SearchGdsBuyDetailById", Ids);
            return ListKey;
        }
        #endregion
        #region 其他方法
        /// <summary>
        /// 验证是否存在
        /// </summary>
        /// <returns></returns>
        public int CheckGdsBuyDetailExists(long Id, long BuyId, long ConfirmId, IList<int> ConfirmNumber, IList<short> Status)
        {
            // CheckGdsBuyDetailExists and GetGdsBuyDetailInfo build identical parameter sets, so
            // one filter set gives a count here and the matching rows there.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("BuyId", BuyId);
            param.Add("ConfirmId", ConfirmId);
            param.Add("ConfirmNumber", ConfirmNumber);
            param.Add("Status", Status);
            return SqlMapper.QueryForObject<int>("GdsBuyDetail.CheckGdsBuyDetailExists", param);
        }

        /// <summary>
        /// 查询医用器材采购单号
        /// </summary>
        /// <returns></returns>
        public IList<GdsBuyDetail> GetGdsBuyDetailInfo(long Id, long BuyId, long ConfirmId, IList<int> ConfirmNumber, IList<short> Status)
        {
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("BuyId", BuyId);
            param.Add("ConfirmId", ConfirmId);
            param.Add("ConfirmNumber", ConfirmNumber);
            param.Add("Status", Status);
            IList<GdsBuyDetail> ListKey= SqlMapper.QueryForList<GdsBuyDetail>("GdsBuyDetail.GetGdsBuyDetailInfo", param);
            return ListKey;
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <returns></returns>
        public int UpdateGdsBuyDetail(GdsBuy gdsBuy, GdsBuyDetail gdsBuyDetail)
        {
            // Codes: 1 when both updates touch exactly one row and are committed, -2 when the
            // header count is not 1, -3 when the detail count is not 1, -1 on exception. Example:
            // the header updates one row but the detail updates zero, so the header change is
            // rolled back too and -3 comes back.
            ISqlMapper mapper = SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession session = null;
            short returnValue=1;
            int result = 0;
            // With no session on the current thread a new connection is opened; otherwise the
            // existing session is reused.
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
                    // The header is updated first, so if its check fails the detail update never
                    // runs.
                    result += mapper.Update("GdsBuy.UpdateGdsBuy", gdsBuy);
                    if (!result.Equals(1))
                    {
                        session.RollBackTransaction(false);//相对不成功就回滚
                        returnValue = -2;
                    }
                }

                if (returnValue.Equals((short)1))
                {
                    result = 0;
                    result += mapper.Update("GdsBuyDetail.UpdateGdsBuyDetail", gdsBuyDetail);
                    if (!result.Equals(1))
                    {
                        session.RollBackTransaction(false);//相对不成功就回滚
                        returnValue = -3;
                    }
                }

                if (returnValue.Equals((short)1))
                {
                    session.CommitTransaction(false);//表明业务已成功处理
                }
            }
            catch (Exception e)
            {
                // The exception is swallowed, and the caller sees only -1.
                session.RollBackTransaction(false);//相对不成功就回滚
                returnValue = -1;
            }
            finally
            {
                // Complete ends the session on every path.
                session.Complete();
            }
            return returnValue;
        }

        #endregion
    }
}
