/*
 * Handles method group records (item groups) through the inherited iBATIS.NET SqlMapper. Reads
 * pass a scalar, an id list or a Hashtable as the statement parameter. Inserts and updates first
 * pass the entity through FilterHelper.ObjTrimString, then copy eleven of its properties into a
 * Hashtable under fixed keys, so the mapped statements see only those names. InsertDictGroup
 * reports success as 1 and any failure as 0 instead of throwing. UpdateDictGroup returns the
 * changed-row count and lets exceptions reach the caller.
 */
namespace Data.DAO
{
    using Data.Common;
    using Data.Model;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Linq;

    public class DictGroupDAO : BaseIBatisDao
    {
        #region DictGroupDAO

        /// <summary>
        /// The base constructor binds the DAO to the "SqlMap.config" configuration.
        /// </summary>
        public DictGroupDAO() : base("SqlMap.config") { }

        #endregion
        #region SearchDictGroup

        /// <summary>
        /// 按条件从数据库查询项目字典分组记录
        /// </summary>
        /// <returns>实体类列表</returns>
        public IList<DictGroup> SearchDictGroup()
        {
            // This takes no parameter and returns every row the statement selects.
            IList<DictGroup> _DictGroupList = SqlMapper.QueryForList<DictGroup>("DictGroup.SearchDictGroup", null);

            return _DictGroupList;
        }
        #endregion SearchDictGroup
        #region SearchSingleDictGroup

        /// <summary>
        ///  按条件从数据库查询项目字典分组记录
        /// </summary>
        /// <param name="Id">检验项目分组id</param>
        /// <returns>查询出来的项目字典分组记录实例</returns>
        public DictGroup SearchSingleDictGroup(long Id)
        {
            // The id is the only parameter, and the row is mapped to DictGroup.
            DictGroup _DictGroup = SqlMapper.QueryForObject<DictGroup>("DictGroup.SearchSingleDictGroup", Id);

            return _DictGroup;
        }
        #endregion SearchSingleDictGroup
        #region UpdateDictGroup

        /// <summary>
        /// 更新项目字典分组记录
        /// </summary>
        /// <param name="_DictGroup">项目字典分组实体类</param>
        /// <returns>更新的条数</returns>
        public int UpdateDictGroup(DictGroup _DictGroup)
        {
            // The Hashtable is filled only after the trim below, so it holds the values read from
            // the object that ObjTrimString returns.
            Hashtable htResult = new Hashtable();

            _DictGroup = FilterHelper.ObjTrimString<DictGroup>(_DictGroup);
            // Exactly these eleven keys reach "DictGroup.EditDictGroup". Any DictGroup property
            // not copied here is never sent, so a new field needs a key both here and in
            // InsertDictGroup.
            htResult.Add("Id", _DictGroup.Id);
            htResult.Add("Name", _DictGroup.Name);
            htResult.Add("WbCode", _DictGroup.WbCode);
            htResult.Add("PyCode", _DictGroup.PyCode);
            htResult.Add("Status", _DictGroup.Status);
            htResult.Add("EngName", _DictGroup.EngName);
            htResult.Add("Order", _DictGroup.Order);
            htResult.Add("UseFlag", _DictGroup.UseFlag);
            htResult.Add("Type", _DictGroup.Type);
            htResult.Add("SubType", _DictGroup.SubType);
            htResult.Add("MethodId", _DictGroup.MethodId);

            // The statement id "EditDictGroup" differs from the method name. The result is the
            // number of rows that statement changed.
            return SqlMapper.Update("DictGroup.EditDictGroup", htResult);
        }
        #endregion UpdateDictGroup
        #region InsertDictGroup

        /// <summary>
        /// 插入项目字典分组记录
        /// </summary>
        /// <param name="_DictGroup">项目字典分组实体类</param>
        /// <returns>插入的条数</returns>
        public int InsertDictGroup(DictGroup _DictGroup)
        {
            // The entity is trimmed first, so the Hashtable built next is filled from the object
            // ObjTrimString returns.
            _DictGroup = FilterHelper.ObjTrimString<DictGroup>(_DictGroup);
            Hashtable htResult = new Hashtable();
            // These are the same eleven keys as in UpdateDictGroup, and Id is sent as well.
            htResult.Add("Id", _DictGroup.Id);
            htResult.Add("Name", _DictGroup.Name);
            htResult.Add("WbCode", _DictGroup.WbCode);
            htResult.Add("PyCode", _DictGroup.PyCode);
            htResult.Add("Status", _DictGroup.Status);
            htResult.Add("EngName", _DictGroup.EngName);
            htResult.Add("Order", _DictGroup.Order);
            htResult.Add("UseFlag", _DictGroup.UseFlag);
            htResult.Add("Type", _DictGroup.Type);
            htResult.Add("SubType", _DictGroup.SubType);
            htResult.Add("MethodId", _DictGroup.MethodId);

            // Any exception from the insert is caught and becomes 0, so callers see only 1 or 0
            // and never the cause.
            try
            {
                SqlMapper.Insert("DictGroup.AddGroup", htResult);

                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        #endregion InsertDictGroup
        #region AccordingFeefindGroup
        /// <summary>
        /// 根据费用ID找项目方法组
        /// </summary>
        /// <param name="FeeId">费用ID</param>
        /// <returns>满足条件的项目方法组</returns>
        public IList<DictGroup> AccordingFeefindGroup(long FeeId)
        {

            // The fee id is the only parameter. The statement id string is spelled
            // "AccoedingFeeFindGroup" and must match the mapping exactly.
            return SqlMapper.QueryForList<DictGroup>("DictGroup.AccoedingFeeFindGroup", FeeId);
        }
        #endregion AccordingFeefindGroup

        #region SearGroupAccordingSemp
        /// <summary>
        /// 根据检验样本Id，查询项目方法组信息
        /// </summary>
        /// <param name="SampleId">检验样本Id</param>
        /// <returns>项目方法组信息集合</returns>
        public IList<DictGroup> SearGroupAccordingSemp(int SampleId)
        {
            // The sample id is passed as the scalar parameter, and every matching group row is
            // returned.
            return SqlMapper.QueryForList<DictGroup>("DictGroup.SearGroupAccordingSemp", SampleId);
        }
        #endregion SearGroupAccordingSemp

        #region SearchGroupList
        /// <summary>
        /// 按字典项目方法组编码查询
        /// </summary>
        /// <param name="groupId">项目方法组Id</param>
        /// <returns>字典项目方法组实体</returns>
        public DictGroup SearchGroupList(long groupId)
        {
            // QueryForObject returns a single DictGroup for this id.
            return SqlMapper.QueryForObject<DictGroup>("DictGroup.SearchGroupList", groupId);
        }
        #endregion SearchGroupList

        #region GetDictGroup
        /// <summary>
        /// 项目方法组信息
        /// </summary>
        /// <param name="MachineId">仪器编码</param>
        /// <returns>项目方法组集合</returns>
        public IList<GetDictGroup> GetDictGroup(int MachineId = -1)
        {
            // Calling without an argument sends -1 under the "MachineId" key.
            IDictionary ht = new Hashtable();
            ht.Add("MachineId", MachineId);

            return SqlMapper.QueryForList<GetDictGroup>("DictGroup.GetDictGroup", ht);
        }
        #endregion GetDictGroup
        #region GroupList
        /// <summary>
        /// 项目方法组信息
        /// </summary>
        /// <param name="Status">状态</param>
        /// <returns>项目方法组集合</returns>
        public IList<DictGroup> GroupList(short Status = -1)
        {
            // Omitting Status sends -1 under the "Status" key.
            IDictionary ht = new Hashtable();
            ht.Add("Status", Status);

            return SqlMapper.QueryForList<DictGroup>("DictGroup.GroupList", ht);
        }
        #endregion GroupList
        #region GetGroupPurpose
        /// <summary>
        /// 方法组对应用途
        /// </summary>
        /// <returns>方法组对应用途集合</returns>
        public IList<GetGroupPurpose> GetGroupPurpose()
        {
            // This takes no parameter, and the rows are mapped to the GetGroupPurpose result type.
            return SqlMapper.QueryForList<GetGroupPurpose>("DictGroup.GetGroupPurpose", null);
        }
        #endregion GetGroupPurpose
        
        #region CheckDictGroupExists

        /// <summary>
        /// 检查项目方法组是否存在数据库中
        /// </summary>
        /// <param name="Id">编号</param>
        /// <param name="Status">状态</param>
        /// <param name="Type">项目方法组</param>
        /// <param name="Order">项目方法组</param>
        /// <param name="UseFlag">启用标志</param>
        /// <param name="SubType">分支方法组</param>
        /// <param name="NotId">不等于的编号</param>
        /// <param name="Name">组名</param>
        /// <param name="MethodId">方法编码</param>
        /// <returns>存在记录数</returns>
        public int CheckDictGroupExists(long Id,
                                        IList<short> Status,
                                        IList<short> Type,
                                        IList<int> Order,
                                        IList<short> UseFlag,
                                        IList<short> SubType,
                                        IList<long> NotId,
                                        string Name,
                                        int MethodId)
        {
            // Nine values go in under their own names. Id, Name and MethodId are single values,
            // while NotId and the others are lists, so the statement must read each key by its
            // kind.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("Status", Status);
            ht.Add("Type", Type);
            ht.Add("Order", Order);
            ht.Add("UseFlag", UseFlag);
            ht.Add("SubType", SubType);
            ht.Add("NotId", NotId);
            ht.Add("Name", Name);
            ht.Add("MethodId", MethodId);

            // The int returned is the count the statement computes.
            return SqlMapper.QueryForObject<int>("DictGroup.CheckDictGroupExists", ht);
        }
        #endregion CheckDictGroupExists

        #region SearchDictGroupByContent

        /// <summary>
        /// 按条件从数据库查询项目方法组记录
        /// </summary>
        /// <param name="Ids">编号列表</param>
        /// <returns>实体类列表</returns>
        public IList<DictGroup> SearchDictGroupByContent(IList<long> Ids)
        {
            // The id list is the parameter, and the rows come back as DictGroup.
            IList<DictGroup> _DictGroupList = SqlMapper.QueryForList<DictGroup>("DictGroup.SearchDictGroupByContent", Ids);

            return _DictGroupList;
        }
        #endregion SearchDictGroupByContent
    }
}
