/*
 * Reads and writes the items that belong to method groups through the inherited iBATIS.NET
 * SqlMapper. Lookups pass no parameter, an entity, an id list, a single group id or a Hashtable.
 * Some map their rows to result types other than DictGroupItem. UpdateDictGroupItem applies a
 * batch: it runs every update, then every insert, one statement per item, with no transaction or
 * error handling of its own.
 */
namespace Data.DAO
{
    using Data.Common;
    using Data.Model;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.Common;

    public class DictGroupItemDAO : BaseIBatisDao
    {
        #region DictGroupItemDAO

        /// <summary>
        /// The base constructor binds the DAO to the "SqlMap.config" configuration.
        /// </summary>
        public DictGroupItemDAO() : base("SqlMap.config") { }
        #endregion

        #region SearchDictGroupItem
        /// <summary>
        /// 按条件从数据库查询项目方法组项目记录
        /// </summary>
        /// <returns>实体类列表</returns>
        public IList<DictGroupItem> SearchDictGroupItem()
        {
            // This takes no parameter and returns every row as DictGroupItem.
            IList<DictGroupItem> _DictGroupItemList = SqlMapper.QueryForList<DictGroupItem>("DictGroupItem.SearchDictGroupItem", null);

            return _DictGroupItemList;
        }
        #endregion SearchDictGroupItem
        #region SearchDictGroupItemByWhere

        /// <summary>
        /// 按条件从数据库查询项目方法组项目记录
        /// </summary>
        /// <param name="_DictGroupItem">项目方法组项目实体类</param>
        /// <returns>实体类列表</returns>
        public IList<PageKey> SearchDictGroupItemByWhere(DictGroupItem _DictGroupItem)
        {
            // The entity is the filter parameter, and the rows are mapped to PageKey.
            IList<PageKey> _DictGroupItemList = SqlMapper.QueryForList<PageKey>("DictGroupItem.SearchDictGroupItemByWhere", _DictGroupItem);

            return _DictGroupItemList;
        }
        #endregion SearchDictGroupItemByWhere
        #region SearchDictGroupItemByContent
        /// <summary>
        /// 按条件从数据库查询项目方法组项目记录
        /// </summary>
        /// <param name="Ids">编号列表</param>
        /// <returns>实体类列表</returns>
        public IList<DictGroup> SearchDictGroupItemByContent(IList<long> Ids)
        {
            // The rows come from a DictGroupItem statement but are mapped to DictGroup here, not
            // to DictGroupItem.
            IList<DictGroup> _DictGroupItemList = SqlMapper.QueryForList<DictGroup>("DictGroupItem.SearchDictGroupItemByContent", Ids);

            return _DictGroupItemList;
        }
        #endregion SearchDictGroupItemByContent
        #region UpdateDictGroupItem
        /// <summary>
        /// 修改项目方法组项目信息
        /// </summary>
        /// <param name="InsertDictGroup">需要添加的项</param>
        /// <param name="UpdateDictGroup">需要修改的项</param>
        /// <returns>1：执行正确</returns>
        public int UpdateDictGroupItem(IList<DictGroupItem> InsertDictGroup, IList<DictGroupItem> UpdateDictGroup)
        {

            ////需要修改项
            foreach (DictGroupItem UpdateItem in UpdateDictGroup)
            {
                // Updates run before inserts, one statement per item. The per-row counts that
                // Update returns are ignored.
                SqlMapper.Update("DictGroupItem.UpdateDictGroupItem", UpdateItem);
            }
            ////添加项
            foreach (DictGroupItem InsertItem in InsertDictGroup)
            {
                // The method opens no transaction and catches nothing. A failing statement
                // therefore stops the loop and propagates after the statements already run have
                // been issued.
                SqlMapper.Insert("DictGroupItem.InsertDictGroupItem", InsertItem);
            }
            // It returns 1 whenever both loops finish, including when both lists are empty and no
            // statement runs. A null list throws instead.
            return 1;
        }
        #endregion UpdateDictGroupItem
        #region InsertDictGroupItem
        /// <summary>
        /// 插入检验项目方法组记录
        /// </summary>
        /// <param name="_DictGroupItem">检验项目方法组实体类</param>
        public void InsertDictGroupItem(DictGroupItem _DictGroupItem)
        {
            // Insert's return value is discarded.
            SqlMapper.Insert("DictGroupItem.InsertDictGroupItem", _DictGroupItem);
        }
        #endregion InsertDictGroupItem

        #region SearchGroupItemComparer
        /// <summary>
        /// 查询项目方法组内容
        /// </summary>
        /// <param name="groupId">项目方法组编码</param>
        /// <returns>项目方法组内容列表</returns>
        public IList<ComparerM> SearchGroupItemComparer(long groupId)
        {
            // The group id is the scalar parameter, and the rows are mapped to ComparerM.
            IList<ComparerM> _DictGroupsItemList = SqlMapper.QueryForList<ComparerM>("DictGroupItem.SearchGroupItemComparer", groupId);

            return _DictGroupsItemList;
        }
        #endregion SearchGroupItemComparer

        #region SearchGroupItemDatabyGroupId
        /// <summary>
        /// 按项目方法组编码Id查询项目方法组项目
        /// </summary>
        /// <param name="MachineId">仪器Id,必须和方法组Id列表将匹配否则无数据</param>
        /// <param name="GroupIds">方法组Id列表,必须和仪器Id匹配否则无数据</param>
        /// <returns>项目方法组项目实体</returns>
        public IList<GroupItemDatabyGroupId> SearchGroupItemDatabyGroupId(int MachineId, IList<int> GroupIds)
        {
            // The list goes under the key "GroupId" even though the parameter is named GroupIds.
            // The statement reads that key together with "MachineId".
            IDictionary ht = new Hashtable();
            ht.Add("MachineId", MachineId);
            ht.Add("GroupId", GroupIds);

            // The rows are mapped to the GroupItemDatabyGroupId result type.
            return SqlMapper.QueryForList<GroupItemDatabyGroupId>("DictGroupItem.SearchGroupItemDatabyGroupId", ht);
        }
        #endregion SearchGroupItemDatabyGroupId

        #region SearchGroupItemByGroupId
        /// <summary>
        /// 按项目方法组编码查询
        /// </summary>
        /// <param name="GroupId">项目方法组编码</param>
        /// <returns>项目方法组项目实体</returns>
        public IList<DictGroupItem> SearchGroupItemByGroupId(int GroupId)
        {
            // The group id is the scalar parameter, and every item row for it comes back as
            // DictGroupItem.
            IList<DictGroupItem> dtiList = SqlMapper.QueryForList<DictGroupItem>("DictGroupItem.SearchGroupItemByGroupId", GroupId);

            return dtiList;
        }
        #endregion SearchGroupItemByGroupId
    }
}
