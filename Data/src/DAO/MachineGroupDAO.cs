/*
 * Data access for machine groups: every method packs its arguments into a parameter object and
 * runs a named "MachineGroup." statement through the SqlMapper that the base class supplies,
 * returning the mapper's result unchanged. Parameters go in as a single scalar, a list, a
 * MachineGroup entity, or a Hashtable whose keys name the statement's parameters. Entities pass
 * through FilterHelper.ObjTrimString before any Update or Insert. The two SearchMachineGroupDep
 * overloads first resolve a hospital id through InfoMachineDAO. They then rewrite the caller's fee
 * ids with BasCommon.GetCenterFeeId before querying. No state is kept between calls apart from
 * what the base class holds.
 */
using Data.Common;
using Data.DAO;
using Data.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    public class MachineGroupDAO : BaseIBatisDao
    {
        /// <summary>
        /// Every instance passes the same mapping configuration name to BaseIBatisDao, which
        /// provides the SqlMapper used by all methods below.
        /// </summary>
        public MachineGroupDAO() : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 查询仪器小组信息
        /// </summary>
        /// <param name="machineId">仪器Id</param>
        public IList<MachineGroupSearchResult> SearchMachineGroup(int machineId)
        {
            // The machine id itself is the parameter object, so the mapped statement reads it as a
            // single scalar value.
            var query = SqlMapper.QueryForList<MachineGroupSearchResult>("MachineGroup.SearchMachineGroup", machineId);
            return query;
        }

        /// <summary>
        /// 查
        /// </summary>
        public IList<PageKey> SearchMachineGroupByWhere(MachineGroup _MachineGroup)
        {
            // The whole MachineGroup is the parameter object, so the statement can filter on any
            // of its properties.
            var query = SqlMapper.QueryForList<PageKey>("MachineGroup.SearchMachineGroupByWhere", _MachineGroup);
            return query;
        }

        /// <summary>
        /// 查
        /// </summary>
        public IList<MachineGroupSearchResult> SearchMachineGroupByContent(IList<long> Ids)
        {
            // The list of ids is passed as-is; an empty or null list is handed to the statement
            // unchanged.
            var query = SqlMapper.QueryForList<MachineGroupSearchResult>("MachineGroup.SearchMachineGroupByContent", Ids);
            return query;
        }

        /// <summary>
        /// 改
        /// </summary>
        public int UpdateMachineGroup(MachineGroup _MachineGroup)
        {
            // The parameter is reassigned to whatever ObjTrimString returns, and that object, not
            // necessarily the caller's instance, is what gets written.
            _MachineGroup = FilterHelper.ObjTrimString<MachineGroup>(_MachineGroup);

            // Update returns the affected row count, which is passed straight back; 0 means no row
            // matched.
            var update = SqlMapper.Update("MachineGroup.UpdateMachineGroup", _MachineGroup);
            return update;
        }
        /// <summary>
        /// 修改机器小组名称
        /// </summary>
        public int UpdateMachineGroupMx(MachineGroup _MachineGroup)
        {
            _MachineGroup = FilterHelper.ObjTrimString<MachineGroup>(_MachineGroup);

            // Same flow as UpdateMachineGroup but through the UpdateMachineGroupMx statement.
            var update = SqlMapper.Update("MachineGroup.UpdateMachineGroupMx", _MachineGroup);
            return update;
        }
        /// <summary>
        /// 查询机器小组字典表
        /// </summary>
        /// <param name="machineId">仪器id</param>
        /// <returns>机器小组字典表</returns>
        public IList<MachineGroupDict> SearchMachineGroupDictList(int machineId)
        {
            var obj = SqlMapper.QueryForList<MachineGroupDict>("MachineGroup.SearchMachineGroupDictList", machineId);
            return obj;
        }

        /// <summary>
        /// 根据机器Id获取从仪器小组
        /// </summary>
        public IList<ComparerM> SearchMachineGroupId(int machineId)
        {
            var obj = SqlMapper.QueryForList<ComparerM>("MachineGroup.SearchMachineGroupId", machineId);
            return obj;
        }

        /// <summary>
        /// 仪器保存
        /// </summary>
        public int UpdateMachineGroupV2(IList<MachineGroup> _InsertMachineGroup, IList<MachineGroup> _UpdateMachineGroup)
        {
            // All updates run before any insert, each item going through ObjTrimString first;
            // per-row counts from Update and the keys returned by Insert are discarded.
            foreach (var _update in _UpdateMachineGroup)
            {
                SqlMapper.Update("MachineGroup.UpdateMachineGroup", FilterHelper.ObjTrimString<MachineGroup>(_update));
            }
            foreach (var _Insert in _InsertMachineGroup)
            {
                SqlMapper.Insert("MachineGroup.InsertMachineGroup", FilterHelper.ObjTrimString<MachineGroup>(_Insert));
            }
            // The result is 1 whatever happened, including when both lists are empty; a null list
            // throws when the loop starts.
            return 1;
        }

        /// <summary>
        /// 获取机器小组对应报告模板与打印模板
        /// </summary>
        /// <param name="MachineId">机器Id</param>
        /// <param name="GroupId">机器小组Id</param>
        public IList<LinkGroupAndPrintLayout> LinkGroupAndPrintLayout(int MachineId, long GroupId)
        {
            // The Hashtable keys must match the parameter names used inside the mapped statement.
            var _dat = new System.Collections.Hashtable();
            _dat.Add("MachineId", MachineId);
            _dat.Add("GroupId", GroupId);
            var Query = SqlMapper.QueryForList<LinkGroupAndPrintLayout>("MachineGroup.LinkGroupAndPrintLayout", _dat);
            return Query;
        }

        /// <summary>
        /// 根据仪器Id与his收费项目Id，查找仪器小组项目对应信息
        /// </summary>
        /// <param name="CenterHspId">机构中心编号，-1代表本院，其他代表中心编码</param>
        public IList<SearchMachineGroupDep> SearchMachineGroupDep(int MachineId, IList<long> FeeId, int CenterHspId,
            IList<long> SplitFeeId, out IList<long> RealSplitFeeId, IList<int> GroupId = null)
        {
            // Assigned first so the out parameter is set on every path, even when nothing matches.
            RealSplitFeeId = new List<long>();
            // -1 means the local hospital: the machine's own HspId replaces it, and the original
            // fee ids that also appear in SplitFeeId are collected.
            if (CenterHspId.Equals(-1))
            {
                CenterHspId = new InfoMachineDAO().SearchSingleInfoMachine(MachineId).HspId;
                // 取出当前消费项在SplitFeeId的子集
                var count = FeeId == null ? 0 : FeeId.Count;
                for (int i = 0; i < count; i++)
                {
                    if (SplitFeeId.Contains(FeeId[i]))
                    {
                        RealSplitFeeId.Add(FeeId[i]);
                    }
                }
            }
            // This check sees the updated CenterHspId, so after a lookup that returns anything but
            // -1 both blocks run. Example: FeeId [10], SplitFeeId [10], machine HspId 5 gives
            // RealSplitFeeId [10], plus GetCenterFeeId(10, 5) if that value is also in SplitFeeId.
            if (!CenterHspId.Equals(-1))
            {
                if (FeeId != null)
                {
                    var count = FeeId.Count;
                    for (int i = 0; i < count; i++)
                    {
                        // Each element of the caller's FeeId list is overwritten with the center
                        // fee id, so the caller sees the converted ids after the call returns.
                        FeeId[i] = BasCommon.GetCenterFeeId(FeeId[i], CenterHspId);
                        if (SplitFeeId.Contains(FeeId[i]))
                        {
                            RealSplitFeeId.Add(FeeId[i]);
                        }
                    }
                }
            }
            var _dat = new System.Collections.Hashtable();
            _dat.Add("MachineId", MachineId);
            // The converted list is what reaches the query; GroupId may be null when the caller
            // omits it.
            _dat.Add("FeeId", FeeId);
            _dat.Add("GroupId", GroupId);
            var Query = SqlMapper.QueryForList<SearchMachineGroupDep>("MachineGroup.SearchMachineGroupDep", _dat);
            return Query;
        }

        /// <summary>
        /// 根据仪器Id与hiss收费项目Id，查找仪器小组项目对应信息
        /// </summary>
        /// <param name="CenterHspId">机构中心编号，-1代表本院，其他代表中心编码</param>
        public IList<SearchMachineGroupDep> SearchMachineGroupDep(int MachineId, IList<long> FeeId, int CenterHspId, IList<int> GroupId = null)
        {
            // Same -1 resolution as the other overload, without tracking which fees are split.
            if (CenterHspId.Equals(-1))
            {

                CenterHspId = new InfoMachineDAO().SearchSingleInfoMachine(MachineId).HspId;

            }
            if (!CenterHspId.Equals(-1))
            {
                if (FeeId != null)
                {
                    var count = FeeId.Count;
                    for (int i = 0; i < count; i++)
                    {
                        // Converts in place, as in the other overload; a null FeeId skips
                        // conversion and null is passed to the query.
                        FeeId[i] = BasCommon.GetCenterFeeId(FeeId[i], CenterHspId);                        
                    }
                }
            }
            var _dat = new System.Collections.Hashtable();
            _dat.Add("MachineId", MachineId);
            _dat.Add("FeeId", FeeId);
            _dat.Add("GroupId", GroupId);
            var Query = SqlMapper.QueryForList<SearchMachineGroupDep>("MachineGroup.SearchMachineGroupDep", _dat);
            return Query;
        }

        /// <summary>
        /// 查询仪器小组隔离类型
        /// </summary>
        public IList<SearchMachineGroupPurpose> SearchMachineGroupPurpose()
        {
            // The statement takes no parameters, so null is given as the parameter object.
            var query = SqlMapper.QueryForList<SearchMachineGroupPurpose>("MachineGroup.SearchMachineGroupPurpose", null);
            return query;
        }

        public IList<SearchMachineGroupByMachineId> Grouplist(int MachineId)
        {
            // The statement id string must match the mapping file exactly, since the mapper looks
            // it up by name.
            var query = SqlMapper.QueryForList<SearchMachineGroupByMachineId>("MachineGroup.SerachMachineGroupByMachineId", MachineId);
            return query;
        }

        /// <summary>
        /// 根据MachineId和GroupId查询Id
        /// </summary>
        public IList<MachineGroupListId> SearchGroupInfo(int MachineId, long GroupId)
        {
            var _dat = new System.Collections.Hashtable();
            _dat.Add("MachineId", MachineId);
            _dat.Add("GroupId", GroupId);
            var result = SqlMapper.QueryForList<MachineGroupListId>("MachineGroup.SearchGroupInfo", _dat);
            return result;

        }

        /// <summary>
        /// 科室根据仪器小组获取价格
        /// </summary>
        /// <param name="ProfId">职称Id</param>
        public IList<GerGroupPriceByProf> GerGroupPriceByProf(int ProfId, int DepId)
        {
            // ProfId and DepId are the only two named parameters the statement receives.
            var _dat = new System.Collections.Hashtable();
            _dat.Add("ProfId", ProfId);
            _dat.Add("DepId", DepId);
            var Query = SqlMapper.QueryForList<GerGroupPriceByProf>("MachineGroup.GerGroupPriceByProf", _dat);
            return Query;

        }

        /// <summary>
        /// 查单个
        /// </summary>
        public MachineGroup SearchSingleMachineGroup(long Id)
        {
            // QueryForObject returns a single MachineGroup for the given Id rather than a list.
            var query = SqlMapper.QueryForObject<MachineGroup>("MachineGroup.SearchSingleMachineGroup", Id);
            return query;
        }

        /// <summary>
        /// 获取当前机器组别信息
        /// </summary>
        public IList<Model.GetMachineGroupSimpleInfo> GetMachineGroupSimpleInfo(int ProfId, IList<int> HspId, int MachineId, int DepId)
        {
            // HspId is a list, so the statement can match several hospitals at once, while the
            // other three keys are single values.
            IDictionary _dat = new System.Collections.Hashtable();
            _dat.Add("ProfId", ProfId);
            _dat.Add("HspId", HspId);
            _dat.Add("MachineId", MachineId);
            _dat.Add("DepId", DepId);
            var Query = SqlMapper.QueryForList<Model.GetMachineGroupSimpleInfo>("MachineGroup.GetMachineGroupSimpleInfo", _dat);
            return Query;
        }

        /// <summary>
        /// 获取机器小组通道信息
        /// </summary>
        /// <param name="MachineId">仪器编号</param>
        public IList<GetMachineGroupChannel> GetMachineGroupChannel(int MachineId)
        {
            var Query = SqlMapper.QueryForList<Model.GetMachineGroupChannel>("MachineGroup.GetMachineGroupChannel", MachineId);
            return Query;
        }

        /// <summary>
        /// 通用查总信息表
        /// </summary>
        public IList<Model.MachineGroup> GetMachineGroupInfo(long Id, IList<int> MachineId, long GroupId, IList<int> MethodId,
          IList<short> GroupReportId, IList<int> GroupOrder, IList<short> Status, IList<short> Type, IList<int> PrintOrder, IList<int> LeftCount)
        {
            // All ten filters are always added, even null or empty lists, so the mapped statement
            // decides which conditions apply.
            IDictionary _dat = new System.Collections.Hashtable();
            _dat.Add("Id", Id);
            _dat.Add("MachineId", MachineId);
            _dat.Add("GroupId", GroupId);
            _dat.Add("MethodId", MethodId);
            _dat.Add("GroupReportId", GroupReportId);
            _dat.Add("GroupOrder", GroupOrder);
            _dat.Add("Status", Status);
            _dat.Add("Type", Type);
            _dat.Add("PrintOrder", PrintOrder);
            _dat.Add("LeftCount", LeftCount);
            var Query = SqlMapper.QueryForList<Model.MachineGroup>("MachineGroup.GetMachineGroupInfo", _dat);
            return Query;
        }

        /// <summary>
        /// 根据仪器Id和组Id+不打印获取组数量
        /// </summary>
        public int CheckGroupIdByMachineIdNoPrint(int MachineId, long GroupId)
        {
            IDictionary _dat = new System.Collections.Hashtable();
            _dat.Add("MachineId", MachineId);
            _dat.Add("GroupId", GroupId);

            // The statement's scalar result is read as an int count of matching groups for this
            // machine and group id.
            var Query = SqlMapper.QueryForObject<int>("MachineGroup.CheckGroupIdByMachineIdNoPrint", _dat);
            return Query;

        }
    }
}
