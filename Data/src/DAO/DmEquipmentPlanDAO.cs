/*
 * Handles database access for equipment plans through the SqlMap.config mapper from BaseIBatisDao,
 * with each method naming one "DmEquipmentPlan.*" statement. Most methods pass their single
 * argument straight to the mapper. The existence check and the equipment-and-period search first
 * pack their inputs into a new Hashtable whose keys are the parameter names the statement binds.
 * Results are the mapper's mapped objects, lists, counts or affected-row totals, and nothing is
 * cached between calls.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Model;

using Data.Common;
using System.Security;
using System.Security.Cryptography;

using IBatisNet.DataMapper;
using System.Data.SqlClient;


namespace Data.DAO
{
    /// <summary>
    /// 数据访问类
    /// 本文件由程序成自动生成 
    /// 创建时间;2017/4/11 9:56:13
    /// </summary>
    public class DmEquipmentPlanDAO : BaseIBatisDao
    {
        /// <summary>
        /// 配置路径
        /// </summary>
        public DmEquipmentPlanDAO()
              :base("SqlMap.config")
        {
        }

 

        /// <summary>
        /// 获取DmEquipmentPlan
        /// 创建时间:2017-04-11
        /// </summary>
        /// <returns>DmEquipmentPlan 对象</returns>
        public DmEquipmentPlan SearchSingleDmEquipmentPlan(long Id)
        {
            // The Id alone is the parameter, and one DmEquipmentPlan is mapped from the
            // statement's row.
            DmEquipmentPlan item = SqlMapper.QueryForObject<DmEquipmentPlan>("DmEquipmentPlan.SearchSingleDmEquipmentPlan", Id);
            return item;
        }

        /// <summary>
        /// 分页获取DmEquipmentPlan 列表信息
        /// 创建时间:2017-04-11
        /// </summary>
        /// <param name="_DmEquipmentPlan">DmEquipmentPlan 对象</param>
        /// <returns>DmEquipmentPlan 列表</returns>
        public IList<PageKey> SearchDmEquipmentPlanByWhere(DmEquipmentPlan _DmEquipmentPlan)
        {
            // The plan object acts as the filter, and the paged rows come back typed as PageKey.
            IList <PageKey> list = SqlMapper.QueryForList<PageKey>("DmEquipmentPlan.SearchDmEquipmentPlanByWhere", _DmEquipmentPlan);
            return list;
        }

         

        /// <summary>
        /// 通过DmEquipmentPlan获取列表信息
        /// 创建时间:2017-04-11
        /// </summary>
        /// <param name="Ids">Ids 列表</param>
        /// <returns>DmEquipmentPlan 列表</returns>
        public IList<DmEquipmentPlan> SearchDmEquipmentPlanByContent(IList<long> Ids)
        {
            IList<DmEquipmentPlan> list = SqlMapper.QueryForList<DmEquipmentPlan>("DmEquipmentPlan.SearchDmEquipmentPlanByContent",Ids);
            return list;
        }


        /// <summary>
        /// 修改 DmEquipmentPlan 内容
        /// 创建时间:2017-04-11
        /// </summary>
        /// <param name="_DmEquipmentPlan">DmEquipmentPlan对象</param>
        /// <returns>int 影响行数</returns>
        public int UpdateDmEquipmentPlan(DmEquipmentPlan  _DmEquipmentPlan)
        {
           

            // The affected-row count from the mapper is returned, so 0 signals that no row was
            // changed.
            int result =  SqlMapper.Update("DmEquipmentPlan.UpdateDmEquipmentPlan", _DmEquipmentPlan);
            return result;
        }

        /// <summary>
        /// 写入 DmEquipmentPlan 
        /// 创建时间:2017-04-11
        /// </summary>
        /// <param name="_DmEquipmentPlan">DmEquipmentPlan对象</param>
        public void InsertDmEquipmentPlan(DmEquipmentPlan _DmEquipmentPlan)
        { 
            // The result of Insert is not kept, so a caller gets nothing back from this method.
            SqlMapper.Insert("DmEquipmentPlan.InsertDmEquipmentPlan", _DmEquipmentPlan);
        }


        /// <summary>
        /// 获取DmEquipmentPlan个数信息
        /// 创建时间:2017-04-11
        /// </summary>
        /// <param name="Ids">Ids 列表</param>
        /// <returns>int 个数</returns>
        public int SearchDmEquipmentPlanCount(IList<long> Ids)
        {
            // The statement's single int result for the given id list is returned unchanged.
            return SqlMapper.QueryForObject<int>("DmEquipmentPlan.SearchDmEquipmentPlanCount", Ids);
        }


        /// <summary>
        /// 获取DmEquipmentPlan列表信息
        /// 创建时间:2017-04-11
        /// </summary>
        /// <param name="Ids">Ids 列表</param>
        /// <returns>DmEquipmentPlan 列表</returns>
        public IList<DmEquipmentPlan> SearchDmEquipmentPlanById(IList<long> Ids)
        {
            IList<DmEquipmentPlan> list = SqlMapper.QueryForList<DmEquipmentPlan>("DmEquipmentPlan.SearchDmEquipmentPlanById", Ids);
            return list;
        }

        public int CheckDmEquipmentPlanExists(long Id, long EquipmentId, IList<short> PlanStatus, IList<int> PlanLevel, IList<int> PlanType, IList<short> CycleUnit, long UserId, long OperaId, IList<int> OperaDepId)
        {
            // Nine inputs go into the table: four scalar ids (Id, EquipmentId, UserId, OperaId)
            // and five lists, each stored whole under its own key.
            IDictionary filter = new Hashtable();

            filter.Add("Id", Id);
            filter.Add("EquipmentId", EquipmentId);
            filter.Add("PlanStatus", PlanStatus);
            filter.Add("PlanLevel", PlanLevel);
            filter.Add("PlanType", PlanType);
            filter.Add("CycleUnit", CycleUnit);
            filter.Add("UserId", UserId);
            filter.Add("OperaId", OperaId);
            filter.Add("OperaDepId", OperaDepId);
            // The check hands back the statement's int as-is, and how the nine values combine into
            // a match lies in the mapped statement.
            return SqlMapper.QueryForObject<int>("DmEquipmentPlan.CheckDmEquipmentPlanExists", filter);
        }


        public IList<DmEquipmentPlan> SearchDmEquipmentPlanByEquipmentId(long EquipmentId,string BeginTime,string EndTime)
        {
            IDictionary filter = new Hashtable();
            filter.Add("EquipmentId", EquipmentId);
            // BeginTime and EndTime are passed as unparsed strings, so nothing here checks their
            // format, their order or whether either is null.
            filter.Add("BeginTime", BeginTime);
            filter.Add("EndTime", EndTime);
            // Each row matching the equipment id and time bounds is mapped to one DmEquipmentPlan.
            IList<DmEquipmentPlan> list =SqlMapper.QueryForList<DmEquipmentPlan>("DmEquipmentPlan.SearchDmEquipmentPlanByEquipmentId", filter);
            return list;
        }
    } //end class DmEquipmentPlanDAO
   
} //end namespace DAO
