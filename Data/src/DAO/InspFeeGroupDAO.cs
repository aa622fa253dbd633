/*
 * Maintains the links between inspection fee items and department groups through the InspFeeGroup
 * statements of the shared SqlMapper. Most methods are single-statement searches, inserts and
 * updates. UpdateFeeGroup is the transactional batch: for the given fee ids it resets status
 * first, then inserts and updates group rows, and checks counts after each batch. It returns 1,
 * -3, -4 or -1. GetGroupInfoByFeeId can rewrite the fee ids it receives through BasCommon before
 * querying.
 */
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using System.Linq;
using IBatisNet.Common;
using System;
using System.Collections;

namespace Data.DAO
{
    public class InspFeeGroupDAO : BaseIBatisDao
    {
        public InspFeeGroupDAO()
            : base("SqlMap.config")
        { }

        public IList<InspFeeGroup> SearchInspFeeGroup()
        {
            IList<InspFeeGroup> _InspFeeGroupList;
            _InspFeeGroupList = this.SqlMapper.QueryForList<InspFeeGroup>("InspFeeGroup.SearchInspFeeGroup", null);
            return _InspFeeGroupList;
        }
        public IList<PageKey> SearchInspFeeGroupByWhere(InspFeeGroupByDepId _InspFeeGroup)
        {
            IList<PageKey> _InspFeeGroupList;
            // The filter object is InspFeeGroupByDepId, not InspFeeGroup, so the statement reads
            // that type's properties.
            _InspFeeGroupList = this.SqlMapper.QueryForList<PageKey>("InspFeeGroup.SearchInspFeeGroupByWhere", _InspFeeGroup);
            return _InspFeeGroupList;
        }
        public IList<InspFeeGroupList> SearchInspFeeGroupByContent(IList<long> Ids)
        {
            IList<InspFeeGroupList> _InspFeeGroupList;
            _InspFeeGroupList = this.SqlMapper.QueryForList<InspFeeGroupList>("InspFeeGroup.SearchInspFeeGroupByContent", Ids);
            return _InspFeeGroupList;
        }
        public int UpdateInspFeeGroup(InspFeeGroup _InspFeeGroup)
        {
            return this.SqlMapper.Update("InspFeeGroup.UpdateInspFeeGroup", _InspFeeGroup);

        }
        public void InsertInspFeeGroup(InspFeeGroup _InspFeeGroup)
        {
            this.SqlMapper.Insert("InspFeeGroup.InsertInspFeeGroup", _InspFeeGroup);
        }

        /// <summary>
        /// 项目组合对应比较
        /// </summary>
        public IList<ComparerM> CompareFeeAndGroup(long FeeId, int DepId)
        {
            IDictionary Parameter;
            Parameter = new System.Collections.Hashtable();
            Parameter.Add("FeeId", FeeId);
            Parameter.Add("DepId", DepId);
            // FeeId and DepId are passed together as named keys for the comparison query.
            return this.SqlMapper.QueryForList<ComparerM>("InspFeeGroup.CompareFeeAndGroup", Parameter);
        }
        /// <summary>
        /// 操作项目组合
        /// </summary>
        public int UpdateFeeGroup(IList<InspFeeGroup> InsertInspFeeGroup, IList<InspFeeGroup> UpdateInspFeeGroup, IList<long> FeeId)
        {
            IBatisNet.DataMapper.ISqlMapSession tran = null;
            short flag = 1;
            int count = 0;
            // As in the other batch writers, true is passed only when no local session exists yet,
            // so an outer session is reused.
            if (this.SqlMapper.LocalSession == null)
            {
                tran = this.SqlMapper.BeginTransaction(true);
            }
            else
            {
                tran = this.SqlMapper.BeginTransaction(false);
            }
            try
            {
                // Status reset runs first for every listed FeeId, inside the same transaction, so
                // a later failure also undoes the reset.
                if (FeeId != null && FeeId.Count > 0)
                {
                    count = 0;
                    foreach (long item in FeeId)
                    {
                        count += this.SqlMapper.Update("InspFeeGroup.UpdateStatus0ByFeeId", item);
                    }
                }
                // Unlike FeeId, InsertInspFeeGroup is not null-checked. A null list throws here
                // and the method returns -1.
                if ((flag.Equals((short)1)) && (InsertInspFeeGroup.Count > 0))
                {
                    count = 0;
                    foreach (InspFeeGroup item in InsertInspFeeGroup)
                    {
                        this.SqlMapper.Insert("InspFeeGroup.InsertInspFeeGroup", item);
                    }
                    //查询新增的条数是否正确
                    var _Id = InsertInspFeeGroup.Select(key => key.Id).ToList();
                    // Each group's Id is collected after insertion, so the ids must be set by then
                    // for the count to match.
                    count = this.SqlMapper.QueryForObject<int>("InspFeeGroup.SearchInspFeeGroupCount", _Id);
                    // Example: 2 inserted but 1 found by id rolls back with -3, and the update
                    // stage is skipped.
                    if (!count.Equals(InsertInspFeeGroup.Count))
                    {
                        tran.RollBackTransaction(false);
                        flag = -3;
                    }
                }
                if ((flag.Equals((short)1)) && (!UpdateInspFeeGroup.Count.Equals(0)))
                {
                    count = 0;
                    foreach (InspFeeGroup item in UpdateInspFeeGroup)
                    {
                        count += this.SqlMapper.Update("InspFeeGroup.UpdateInspFeeGroup", item);
                    }
                    // Each update must touch exactly one row; any other total rolls back with -4.
                    if (!count.Equals(UpdateInspFeeGroup.Count))
                    {
                        tran.RollBackTransaction(false);
                        flag = -4;
                    }
                }
                if (flag.Equals((short)1))
                {
                    tran.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                tran.RollBackTransaction(false);
                flag = -1;
            }
            finally
            {
                tran.Complete();
            }
            // The result is 1 on commit, -3 or -4 on a count mismatch, and -1 on any exception,
            // returned through an int although flag is a short.
            return flag;
        }

        /// <summary>
        /// 查询
        /// </summary>
        public IList<ComparerM> SearchFeeGroupComparer(long feeId)
        {
            IList<ComparerM> _EntityList;
            // The statement lives in the DictGroupItem map, not InspFeeGroup.
            _EntityList = this.SqlMapper.QueryForList<ComparerM>("DictGroupItem.SearchGroupItemComparer", feeId);
            return _EntityList;
        }

        /// <summary>
        /// 查询
        /// </summary>
        public int SearchFeeGroupDepGroupList(InspFeeGroupDepGroup feeId)
        {
            int _EntityList;
            // The whole InspFeeGroupDepGroup object is the parameter, and the single integer it
            // selects is returned.
            _EntityList = this.SqlMapper.QueryForObject<int>("InspFeeGroup.SearchFeeGroupDepGroupList", feeId);
            return _EntityList;
        }
        /// <summary>
        /// 获取项目组合
        /// </summary>
        public IList<InspFeeGroup> GetInspFeeGroupInfo(long Id, long FeeId, long DepGroup, IList<short> Status)
        {
            IDictionary Parameter;
            Parameter = new System.Collections.Hashtable();
            Parameter.Add("Id", Id);
            Parameter.Add("FeeId", FeeId);
            Parameter.Add("DepGroup", DepGroup);
            Parameter.Add("Status", Status);
            return this.SqlMapper.QueryForList<InspFeeGroup>("InspFeeGroup.GetInspFeeGroupInfo", Parameter);
        }
        public int UpdateInspFeeGroup(long FeeId)
        {
            // This runs the same status reset as UpdateFeeGroup but for one FeeId and outside any
            // transaction; it returns the affected row count.
            return this.SqlMapper.Update("InspFeeGroup.UpdateStatus0ByFeeId", FeeId);
        }
        public IList<GetFeeItemInfo> GetFeeItemInfo(IList<long> FeeId)
        {
            return this.SqlMapper.QueryForList<GetFeeItemInfo>("InspFeeGroup.GetFeeItemInfo", FeeId);
        }
        /// <summary>
        /// Merge数据源调用
        /// </summary>
        public IList<GetGroupInfoByFeeId> GetGroupInfoByFeeId(IList<long> FeeId, int CenterHspId, IList<int> GroupId = null)
        {
            IDictionary Parameter;
            // A CenterHspId of -1 leaves the ids untouched. Any other value rewrites each entry of
            // the caller's own list in place through BasCommon.GetCenterFeeId, so the caller sees
            // the changed ids afterwards.
            if (!CenterHspId.Equals(-1))
            {
                for (int i = 0; i < FeeId.Count; i++)
                {
                    FeeId[i] = BasCommon.GetCenterFeeId(FeeId[i], CenterHspId);
                }
            }
            Parameter = new System.Collections.Hashtable();
            Parameter.Add("FeeId", FeeId);
            Parameter.Add("GroupId", GroupId);
            return this.SqlMapper.QueryForList<GetGroupInfoByFeeId>("InspFeeGroup.GetGroupInfoByFeeId", Parameter);
        }
    }
}
