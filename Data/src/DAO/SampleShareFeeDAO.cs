/*
 * Exposes the SampleShareFee statements of the iBATIS map in SqlMap.config as typed methods,
 * mostly single calls that pass an id, an id list, the entity or a Hashtable to the SqlMapper. Two
 * methods add logic of their own. The batch UpdateSampleShareFee overload loops over an insert
 * list and an update list by calling the single-row methods. GetShareFeeSimpleInfo may first
 * rewrite the caller's fee ids through BasCommon.GetCenterFeeId before it queries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// 所属模块：数据库持久层实现
    /// 文件名：SampleShareFeeDAO.cs
    /// 创建时间：2015-04-09
    ///  样本分发项目类持久层实现类
    /// </summary>
    public class SampleShareFeeDAO : BaseIBatisDao
    {
        #region Method
        /// <summary>
        /// Passes the map configuration name to the base constructor, which supplies the SqlMapper
        /// used below.
        /// </summary>
        public SampleShareFeeDAO()
            : base("SqlMap.config")
        { 
        }

        #region 接口中的方法
        /// <summary>
        /// 按主键检索单个样品分发项目配置
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public SampleShareFee SearchSingleSampleShareFee(long Id)
        {
            // Takes the primary key itself as the parameter object and returns at most one mapped
            // record.
            SampleShareFee _SampleShareFee = SqlMapper.QueryForObject<SampleShareFee>("SampleShareFee.SearchSingleSampleShareFee", Id);
            return _SampleShareFee;
        }
        /// <summary>
        /// 按条件检索配置样品分发项目清单
        /// </summary>
        /// <param name="_SampleShareFee"></param>
        /// <returns></returns>
        public IList<PageKey> SearchSampleShareFeeByWhere(SampleShareFee _SampleShareFee)
        {
            // The whole entity is the parameter object, and the result is PageKey rows rather than
            // full records.
            IList<PageKey> _SampleShareFeeList = SqlMapper.QueryForList<PageKey>("SampleShareFee.SearchSampleShareFeeByWhere", _SampleShareFee);
            return _SampleShareFeeList;
        }
        public IList<SampleShareFee> SearchSampleShareFeeByContent(IList<long> Ids)
        {
            // The id list is passed directly as the parameter object.
            IList<SampleShareFee> _SampleShareFeeList = SqlMapper.QueryForList<SampleShareFee>("SampleShareFee.SearchSampleShareFeeByContent", Ids);
            return _SampleShareFeeList;
        }
        /// <summary>
        /// 按主键更新指定的样品分发项目配置
        /// </summary>
        /// <param name="_SampleShareFee"></param>
        /// <returns></returns>
        public int UpdateSampleShareFee(SampleShareFee _SampleShareFee)
        {
            // Returns the affected-row count; the batch overload below calls this for each update.
            return SqlMapper.Update("SampleShareFee.UpdateSampleShareFee", _SampleShareFee);
        }
        /// <summary>
        /// 新增样品分发项目配置
        /// </summary>
        /// <param name="_SampleShareFee"></param>
        /// <returns></returns>
        public void InsertSampleShareFee(SampleShareFee _SampleShareFee)
        {
            // Any value Insert returns is discarded, which is why the batch overload cannot report
            // inserted ids.
            SqlMapper.Insert("SampleShareFee.InsertSampleShareFee", _SampleShareFee);
        }
        /// <summary>
        /// 查询样品分发项目配置的精确数据量
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public int SearchSampleShareFeeCount(IList<long> Ids)
        {
            // Returns the single int the count statement yields for the given ids.
            int DataCount = SqlMapper.QueryForObject<int>("SampleShareFee.SearchSampleShareFeeCount", Ids);
            return DataCount;
        }

        /// <summary>
        /// 从数组样品分发项目配置批量检索配置信息清单
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<SampleShareFee> SearchSampleShareFeeById(IList<long> Ids)
        {
            IList<SampleShareFee> _SampleShareFeeList = SqlMapper.QueryForList<SampleShareFee>("SampleShareFee.SearchSampleShareFeeById", Ids);
            return _SampleShareFeeList;
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="ShareId"></param>
        /// <param name="FeeId"></param>
        /// <param name="Status"></param>
        /// <returns></returns>
        public int CheckSampleShareFeeExists(long Id, long ShareId, long FeeId, IList<short> Status)
        {
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("ShareId", ShareId);
            param.Add("FeeId", FeeId);
            param.Add("Status", Status);
            // Status is a list while Id, ShareId and FeeId are single values; the statement
            // returns one int.
            return SqlMapper.QueryForObject<int>("SampleShareFee.CheckSampleShareFeeExists", param);
        }

        /// <summary>
        /// 查询样品分发项目配置信息
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="ShareId"></param>
        /// <param name="FeeId"></param>
        /// <param name="Status"></param>
        /// <returns></returns>
        public IList<SampleShareFee> GetSampleShareFeeInfo(long Id, long ShareId, long FeeId, IList<short> Status)
        {
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("ShareId", ShareId);
            param.Add("FeeId", FeeId);
            param.Add("Status", Status);
            // Uses the same four keys as CheckSampleShareFeeExists but returns the matching
            // records instead of an int.
            return SqlMapper.QueryForList<SampleShareFee>("SampleShareFee.GetSampleShareFeeInfo", param);
        }

        /// <summary>
        /// 2019-05-07
        /// </summary>
        /// <param name="ShareId"></param>
        /// <returns></returns>
        public IList<ComparerM> GetComparerShareGroup(long ShareId)
        {
            // The share id itself is the parameter object, and the rows map to ComparerM.
            return SqlMapper.QueryForList<ComparerM>("SampleShareFee.GetComparerShareGroup",ShareId);
        }
        /// <summary>
        /// Runs every insert first, then every update, each through the single-row methods above,
        /// and always returns 1 once both loops finish. It starts no transaction, so if a call
        /// throws, rows written before it are not undone by this method. The return value ignores
        /// how many rows the updates touched, and a null list throws NullReferenceException in its
        /// loop.
        /// </summary>
        public int UpdateSampleShareFee(IList<SampleShareFee> Insert, IList<SampleShareFee> Update)
        {
            foreach (SampleShareFee _Insert in Insert)
            {
                InsertSampleShareFee(_Insert);
            }
            foreach (SampleShareFee _Update in Update)
            {
                UpdateSampleShareFee(_Update);
            }
            return 1;
        }

        /// <summary>
        /// 2019-06-18 根据科室和项目Id查询样本分发配置信息
        /// </summary>
        /// <param name="DepId"></param>
        /// <param name="FeeId"></param>
        /// <returns></returns>
        public IList<GetShareFeeInfo> GetShareFeeInfo(int DepId, long FeeId)
        {
            IDictionary param = new Hashtable();
            param.Add("DepId", DepId);
            param.Add("FeeId", FeeId);
            return SqlMapper.QueryForList<GetShareFeeInfo>("SampleShareFee.GetShareFeeInfo", param);
        }

        /// <summary>
        /// 获取分发组项目信息
        /// </summary>
        /// <param name="HspId"></param>
        /// <param name="listFeeId"></param>
        /// <returns></returns>
        public IList<GetShareFeeSimpleInfo> GetShareFeeSimpleInfo(int HspId, IList<long> listFeeId,int CenterHspId=-1,long ShareId=-1)
        {
            // The remap applies only when a center id is given, that is, not the default -1, and
            // HspId differs from it. Example: with CenterHspId 5, HspId 3 and the list [10, 11],
            // each entry becomes GetCenterFeeId(entry, 5). With HspId 5 or CenterHspId -1, the
            // list is used unchanged.
            if (!CenterHspId.Equals(-1))//如果是中心检验科
            {
                if (!HspId.Equals(CenterHspId))//如果送检科室不是中心检验科
                {
                    if (listFeeId != null)
                    {
                        for (int i = 0; i < listFeeId.Count; i++)
                        {
                            // Overwrites the entries of the caller's list in place, so the caller
                            // sees the remapped ids after the call returns.
                            listFeeId[i] = Data.Common.BasCommon.GetCenterFeeId(listFeeId[i], CenterHspId);//查询中心检验科的项目Id
                        }
                    }
                }
            }
            #region 赋值
            IDictionary param = new Hashtable();
            param.Add("FeeId", listFeeId);
            // ShareId is sent even at its default of -1, and FeeId may be null when no list was
            // given.
            param.Add("ShareId", ShareId);
            #endregion
            return SqlMapper.QueryForList<GetShareFeeSimpleInfo>("SampleShareFee.GetShareFeeSimpleInfo", param);
        }
        #endregion
        #endregion
    }
}
