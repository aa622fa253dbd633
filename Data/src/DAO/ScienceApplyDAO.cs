/*
 * Reads and writes ScienceApply records through the iBATIS.NET mapper that SqlMap.config sets up,
 * using statements in the ScienceApply map. Single-row reads and deletes take the key directly.
 * Range and machine queries build a Hashtable whose keys the mapped statement reads by name. The
 * two SearchMachineScienceApplyList overloads share a name but call different statements: one
 * filters by a time range and the other by one ApplyId. Dates are passed as strings without
 * parsing, so their format is whatever the statements compare against.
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
    /// ScienceApply  核心-申请表
    /// 功 能： N/A
    /// 类 名： ScienceApplyDAO
    /// </summary>
    public class ScienceApplyDAO : BaseIBatisDao
    {
        #region 构造函数
        public ScienceApplyDAO() : base("SqlMap.config")
        {
        }
        #endregion

        #region 查询单条数据
        /// <summary>
        /// 查询单条数据
        /// </summary>
        public ScienceApply SearchSingleScienceApply(long id)
        {
            // The statement id ends in ById, unlike the method name.
            return SqlMapper.QueryForObject<ScienceApply>("ScienceApply.SearchSingleScienceApplyById", id);
        }
        #endregion

        #region 根据筛选条件返回信息
        /// <summary>
        /// 根据筛选条件返回信息
        /// </summary>
        public IList<ScienceApply> SearchScienceApplyList(string BeginTime, string EndTime, long CreateId)
        {
            // BeginTime and EndTime are passed as strings without parsing or checks. An empty or
            // null value reaches the statement unchanged.
            IDictionary filter = new Hashtable();
            filter.Add("BeginTime", BeginTime);
            filter.Add("EndTime", EndTime);
            filter.Add("CreateId", CreateId);
            return SqlMapper.QueryForList<ScienceApply>("ScienceApply.SearchScienceApplyList", filter);
        }
        #endregion

        #region 产品（机器）+时间申请统计
        /// <summary>
        /// 产品（机器）+时间申请统计
        /// V3.1.1
        /// </summary>
        public IList<MachineScienceApply> SearchMachineScienceApplyList(string BeginTime, string EndTime, int MachineId, string PreText, IList<int> SampleIds, string ApplyType = "GeneralApply")
        {
            // If the caller omits ApplyType, the filter still gets the key with "GeneralApply".
            // PreText and the SampleIds list are passed unchanged.
            IDictionary filter = new Hashtable();
            filter.Add("BeginTime", BeginTime);
            filter.Add("EndTime", EndTime);
            filter.Add("MachineId", MachineId);
            filter.Add("PreText", PreText);
            filter.Add("SampleIds", SampleIds);
            filter.Add("ApplyType", ApplyType);
            return SqlMapper.QueryForList<MachineScienceApply>("ScienceApply.SearchScienceApplyInfoByMachine", filter);
        }
        /// <summary>
        /// 产品（机器）+申请单
        /// V3.1.1
        /// </summary>
        public IList<MachineScienceApply> SearchMachineScienceApplyList(long ApplyId, int MachineId, string ApplyType = "GeneralApply")
        {
            // This overload sends only MachineId, ApplyId and ApplyType to a different statement,
            // so the time-range keys from the overload above are absent here.
            IDictionary filter = new Hashtable();
            filter.Add("MachineId", MachineId);
            filter.Add("ApplyId", ApplyId);
            filter.Add("ApplyType", ApplyType);
            return SqlMapper.QueryForList<MachineScienceApply>("ScienceApply.SearchScienceApplyInfoByMachineAndId", filter);
        }
        #endregion

        #region 插入接口
        /// <summary>
        /// 插入接口
        /// </summary>
        public void InsertScienceApply(ScienceApply obj)
        {
            SqlMapper.Insert("ScienceApply.InsertScienceApply", obj);
        }
        #endregion

        #region 编辑
        /// <summary>
        /// 编辑
        /// </summary>
        public int UpdateScienceApply(ScienceApply obj)
        {
            // Returns the number of rows the statement changed.
            return SqlMapper.Update("ScienceApply.UpdateScienceApply", obj);
        }
        /// <summary>
        /// 根据主键删除
        /// </summary>
        public int DeleteScienceApply(long id)
        {
            // Returns the number of rows deleted, so 0 means the id did not match a row.
            return SqlMapper.Delete("ScienceApply.DeleteScienceApplyById", id);
        }
        #endregion

        #region 根据日期查询申请
        /// <summary>
        /// 根据日期查询申请
        /// </summary>
        public IList<ScienceApply> SearchScienceApplyListByStatusTime(string BeginTime, string EndTime)
        {
            // Only the two range keys are sent; unlike SearchScienceApplyList, no CreateId key is
            // included.
            IDictionary filter = new Hashtable();
            filter.Add("BeginTime", BeginTime);
            filter.Add("EndTime", EndTime);
            return SqlMapper.QueryForList<ScienceApply>("ScienceApply.SearchScienceApplyListByStatusTime", filter);
        }
        #endregion
    }
}
