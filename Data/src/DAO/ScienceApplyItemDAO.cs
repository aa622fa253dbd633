/*
 * Reads and writes ScienceApplyItem rows, the detail lines of an application, through the
 * iBATIS.NET mapper that SqlMap.config sets up. Lookups by key pass the id directly. Lookups by
 * application build a Hashtable with ApplyId and, where needed, ItemId or Status as keys the
 * statement reads by name. Deletion can target one row by its id or all rows sharing an ApplyId.
 */
using Data.Common;
using Data.Model;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace Data.DAO
{
    /// <summary>
    /// ScienceApplyItem  核心-申请表-明细表
    /// 功 能： N/A
    /// 类 名： ScienceApplyItemDAO
    /// </summary>
    public class ScienceApplyItemDAO : BaseIBatisDao
    {
        #region 构造函数
        public ScienceApplyItemDAO() : base("SqlMap.config")
        {
        }
        #endregion

        #region 查询单条数据
        /// <summary>
        /// 查询单条数据
        /// </summary>
        public ScienceApplyItem SearchSingleScienceApplyItem(long id)
        {
            // A single long is the whole parameter object for the ById statement.
            return SqlMapper.QueryForObject<ScienceApplyItem>("ScienceApplyItem.SearchSingleScienceApplyItemById", id);
        }
        /// <summary>
        /// 根据检测项目和申请单id查询
        /// </summary>
        public ScienceApplyItem SearchSingleScienceApplyItemByApplyAndItem(long ItemId,long ApplyId)
        {
            // The parameters are ItemId then ApplyId, and both are long, so the compiler cannot
            // catch swapped arguments. The Hashtable keys, not the argument order, decide what the
            // statement receives.
            IDictionary filter = new Hashtable();
            filter.Add("ApplyId", ApplyId);
            filter.Add("ItemId", ItemId);
            return SqlMapper.QueryForObject<ScienceApplyItem>("ScienceApplyItem.SearchSingleScienceApplyItemByApplyAndItem", filter);
        }
        #endregion

        #region 根据筛选条件返回信息
        /// <summary>
        /// 根据筛选条件返回信息
        /// </summary>
        public IList<ScienceApplyItem> SearchScienceApplyItemList(long ApplyId, short Status)
        {
            IDictionary filter = new Hashtable();
            filter.Add("ApplyId", ApplyId);
            filter.Add("Status", Status);
            // Returns full ScienceApplyItem entities for the ApplyId and Status pair.
            return SqlMapper.QueryForList<ScienceApplyItem>("ScienceApplyItem.SearchScienceApplyItemList", filter);
        }
        /// <summary>
        /// 根据申请单ID查询
        /// </summary>
        public IList<ScienceApplyItemView> SearchScienceApplyItemViewList(long ApplyId, short Status)
        {
            // Uses the same two-key filter as SearchScienceApplyItemList but maps rows to
            // ScienceApplyItemView through a different statement.
            IDictionary filter = new Hashtable();
            filter.Add("ApplyId", ApplyId);
            filter.Add("Status", Status);
            return SqlMapper.QueryForList<ScienceApplyItemView>("ScienceApplyItem.SearchScienceApplyItemViewList", filter);
        }
        #endregion

        #region 插入接口
        /// <summary>
        /// 插入接口
        /// </summary>
        public void InsertScienceApplyItem(ScienceApplyItem obj)
        {
            SqlMapper.Insert("ScienceApplyItem.InsertScienceApplyItem", obj);
        }
        #endregion

        #region 编辑
        /// <summary>
        /// 编辑
        /// </summary>
        public int UpdateScienceApplyItem(ScienceApplyItem obj)
        {
            // Returns the number of rows the statement changed.
            return SqlMapper.Update("ScienceApplyItem.UpdateScienceApplyItem", obj);
        }
        /// <summary>
        /// 根据主键删除
        /// </summary>
        public int DeleteScienceApplyItem(long Id)
        {
            // Returns the number of rows deleted for this one Id.
            return SqlMapper.Delete("ScienceApplyItem.DeleteScienceApplyItemById", Id);
        }
        /// <summary>
        /// 根据ApplyId删除
        /// </summary>
        public int DeleteScienceApplyItemByApplyId(long ApplyId)
        {
            // Removes every item whose ApplyId matches and returns how many went, so a caller can
            // clear an application's lines in one call.
            return SqlMapper.Delete("ScienceApplyItem.DeleteScienceApplyItemByApplyId", ApplyId);
        }
        #endregion
    }
}
