/*
 * Reads and writes GdsBuyers records through the IBatisNet SqlMapper. Each method names a
 * GdsBuyers statement and passes an entity, a single Id, an Id list or a Hashtable of named
 * parameters. Most methods return the mapper's result unchanged. The two-argument InsertGdsBuyers
 * writes a GdsBuyers row and an InfBasRel row in one transaction and confirms each by counting its
 * new Id. It also logs any exception and returns a short status code.
 */
using System;
using System.Collections.Generic;
using Data.Model;
using IBatisNet.DataMapper;
using System.Collections;

namespace Data.DAO
{
    public class GdsBuyersDAO : Data.Common.BaseIBatisDao
    {
        public GdsBuyersDAO()
            : base("SqlMap.config")
        {

        }

        #region 单表查询

        /// <summary>
        /// 查询1个对象
        /// </summary>
        /// <returns></returns>
        public GdsBuyers SearchSingleGdsBuyers(long Id)
        {
            // The bare Id is the parameter object, not a Hashtable as in the single-row lookups of
            // the other DAOs.
            GdsBuyers _GdsBuyers = SqlMapper.QueryForObject<GdsBuyers>("GdsBuyers.SearchSingleGdsBuyers", Id);
            return _GdsBuyers;
        }

        /// <summary>
        /// 查询多个对象
        /// </summary>
        /// <returns></returns>
        public IList<Data.Common.PageKey> SearchGdsBuyersByWhere(GdsBuyers _GdsBuyers)
        {
            IList<Data.Common.PageKey> ListKey = SqlMapper.QueryForList<Data.Common.PageKey>("GdsBuyers.SearchGdsBuyersByWhere", _GdsBuyers);
            return ListKey;
        }

        /// <summary>
        /// 获取核心表的数据
        /// </summary>
        /// <returns></returns>
        public IList<GdsBuyers> SearchGdsBuyersByContent(IList<long> Ids)
        {
            IList<GdsBuyers> testObjs = SqlMapper.QueryForList<GdsBuyers>("GdsBuyers.SearchGdsBuyersByContent", Ids);
            return testObjs;
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <returns></returns>
        public int UpdateGdsBuyers(GdsBuyers _GdsBuyers)
        {
            // Returns the affected row count.
            return SqlMapper.Update("GdsBuyers.UpdateGdsBuyers", _GdsBuyers);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <returns></returns>
        public void InsertGdsBuyers(GdsBuyers _GdsBuyers)
        {
            SqlMapper.Insert("GdsBuyers.InsertGdsBuyers", _GdsBuyers);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <returns></returns>
        public short InsertGdsBuyers(GdsBuyers _GdsBuyers, InfBasRel _InfBasRel)
        {
            // Codes: 1 when both rows are confirmed and committed, -2 when the GdsBuyers count for
            // the new Id is not 1, -3 when the InfBasRel count is not 1, -1 on exception.
            ISqlMapper mapper = SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession session = null;
            short returnValue = 1;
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
                    mapper.Insert("GdsBuyers.InsertGdsBuyers", _GdsBuyers);
                    // The one-element Id list is built after the insert from _GdsBuyers.Id. The
                    // count therefore checks that Id within the same transaction.
                    IList<Int64> Ids =new List<Int64> {_GdsBuyers.Id};
                    result = mapper.QueryForObject<int>("GdsBuyers.SearchGdsBuyersCount", Ids);
                    if (!result.Equals(1))
                    {
                        session.RollBackTransaction(false);//相对不成功就回滚
                        returnValue = -2;
                    }
                }


                if (returnValue.Equals((short)1))
                {
                    result = 0;
                    // This runs only when the GdsBuyers check passed. A failure here rolls back
                    // that first insert as well.
                    mapper.Insert("InfBasRel.InsertInfBasRel", _InfBasRel);
                    IList<Int64> Ids = new List<Int64> { _InfBasRel.Id };
                    result = mapper.QueryForObject<int>("InfBasRel.SearchInfBasRelCount", Ids);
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
            catch (Exception ex)
            {
                session.RollBackTransaction(false);//相对不成功就回滚
                returnValue = -1;
                // The message, source and stack trace are joined with carriage returns and written
                // to the error log under the SynchGdsBuyer name, while the caller receives -1.
                Data.Common.LogUtil.WriteErrorLog(ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace, "SynchGdsBuyer");
            }
            finally
            {
                // Complete runs after a commit, a rollback or an exception alike.
                session.Complete();
            }
            return returnValue;
        }

        /// <summary>
        /// 返回新增或更新的数量
        /// </summary>
        /// <returns></returns>
        public int SearchGdsBuyersCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("GdsBuyers.SearchGdsBuyersCount", Ids);
        }
        /// <summary>
        /// 根据ID查询多个对象(缓存)
        /// </summary>
        /// <returns></returns>
        public IList<GdsBuyers> SearchGdsBuyersById(IList<long> Ids)
        {
            IList<GdsBuyers> ListKey = SqlMapper.QueryForList<GdsBuyers>("GdsBuyers.SearchGdsBuyersById", Ids);
            return ListKey;
        }
        #endregion
        #region 其他方法
        /// <summary>
        /// 验证是否存在
        /// </summary>
        /// <returns></returns>
        public int CheckGdsBuyersExists(long Id, long BuyersId, IList<short> Status, IList<int> GdsBasisId, IList<int> Size, IList<short> Unit, IList<int> Factory,IList<int> DepId)
        {
            // CheckGdsBuyersExists and GetGdsBuyersInfo send the same eight keys, so one filter
            // set yields a count here and rows there.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("BuyersId", BuyersId);
            param.Add("Status", Status);
            param.Add("GdsBasisId", GdsBasisId);
            param.Add("Size", Size);
            param.Add("Unit", Unit);
            param.Add("Factory", Factory);
            param.Add("DepId", DepId);
            return SqlMapper.QueryForObject<int>("GdsBuyers.CheckGdsBuyersExists", param);
        }

        /// <summary>
        /// 查询维护信息
        /// </summary>
        /// <returns></returns>
        public IList<GdsBuyers> GetGdsBuyersInfo(long Id, long BuyersId, IList<short> Status, IList<int> GdsBasisId, IList<int> Size, IList<short> Unit, IList<int> Factory, IList<int> DepId)
        {
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("BuyersId", BuyersId);
            param.Add("Status", Status);
            param.Add("GdsBasisId", GdsBasisId);
            param.Add("Size", Size);
            param.Add("Unit", Unit);
            param.Add("Factory", Factory);
            param.Add("DepId", DepId);
            IList<GdsBuyers> ListKey = SqlMapper.QueryForList<GdsBuyers>("GdsBuyers.GetGdsBuyersInfo", param);
            return ListKey;
        }

        /// <summary>
        /// 查询维护信息
        /// </summary>
        /// <returns></returns>
        public IList<GetGdsBuyersAllInfo> GetGdsBuyersAllInfo(long BuyersId, IList<int> DepId, IList<int> GdsBasisId=null, IList<short> Status=null, long Id=-1)
        {
            // Only BuyersId and DepId must be given. GdsBasisId and Status default to null and Id
            // to -1, and all of them are still added as keys.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("BuyersId", BuyersId);
            param.Add("GdsBasisId", GdsBasisId);
            param.Add("Status", Status);
            param.Add("DepId", DepId);
            IList<GetGdsBuyersAllInfo> ListKey = SqlMapper.QueryForList<GetGdsBuyersAllInfo>("GdsBuyers.GetGdsBuyersAllInfo", param);
            return ListKey;
        }

        public int DeletetGdsBuyersInfo(long Id)
        {
            // Returns the number of rows the delete statement removed for this Id.
            return SqlMapper.Delete("GdsBuyers.DeletetGdsBuyersInfo",Id);
        }

        /// <summary>
        /// 查询采购人员信息
        /// </summary>
        /// <returns></returns>
        public IList<GetBuyerInfoByKey> GetBuyerInfoByKey(string BuyerName, string GdsName, string SizeName, string UnitName, string TypeName, string FactoryName, int DepId)
        {
            // The six name filters are passed as strings exactly as given. DepId is the only
            // numeric filter.
            IDictionary param = new Hashtable();
            param.Add("BuyerName", BuyerName);
            param.Add("GdsName", GdsName);
            param.Add("SizeName", SizeName);
            param.Add("UnitName", UnitName);
            param.Add("TypeName", TypeName);
            param.Add("FactoryName", FactoryName);
            param.Add("DepId", DepId);
            IList<GetBuyerInfoByKey> ListKey = SqlMapper.QueryForList<GetBuyerInfoByKey>("GdsBuyers.GetBuyerInfoByKey", param);
            return ListKey;
        }
        #endregion
    }
}
