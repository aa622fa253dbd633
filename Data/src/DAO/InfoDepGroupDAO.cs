/*
 * Reads and writes department-group records, which carry department, group and method ids, through
 * statements in the InfoDepGroup map, plus one clean-up statement from the InspFeeGroup map. Query
 * methods forward a single key, a list or a Hashtable of named filters to one statement each and
 * return the mapper's output unchanged. UpdateDepGroup is the only multi-step writer. It applies
 * updates, then inserts, then the clean-up statement, opens no transaction itself and always
 * returns 1 when nothing throws.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using System.Collections;
using Data.Model;
using Data.Common;
using Newtonsoft.Json.Linq;

namespace Data.DAO
{
    /// <summary>
    /// The class holds no fields; each method is one or more calls on the inherited SqlMapper.
    /// </summary>
    public class InfoDepGroupDAO : BaseIBatisDao
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public InfoDepGroupDAO()
            : base("SqlMap.config")
        { }
        
        /// <summary>
        /// 查询单个sql映射表(InfoDepGroup)
        /// </summary>
        /// <returns></returns>
        public new Data.Model.InfoDepGroup SearchSingleInfoDepGroup(long Id)
        {
            // A long Id is the bare parameter, and a single InfoDepGroup is expected back.
            Data.Model.InfoDepGroup item = SqlMapper.QueryForObject<Data.Model.InfoDepGroup>("InfoDepGroup.SearchSingleInfoDepGroup", Id);
            return item;
        }

        /// <summary>
        /// 查询全部数据
        /// </summary>
        /// <returns></returns>
        public IList<Data.Model.InfoDepGroup> SearchInfoDepGroup()
        {
            // Runs with a null parameter, so every row the statement selects is returned.
            IList<Data.Model.InfoDepGroup> List = SqlMapper.QueryForList<Data.Model.InfoDepGroup>("InfoDepGroup.SearchInfoDepGroup", null);
            return List;
        }

       
        /// <summary>
        /// 根据检索条件查询数据
        /// </summary>
        /// <returns></returns>
        public IList<PageKey> SearchInfoDepGroupByWhere(Data.Model.InfoDepGroup _InfoDepGroup)
        {
            // The filter entity is the parameter, and PageKey rows come back instead of entities.
            IList<PageKey> List = SqlMapper.QueryForList<PageKey>("InfoDepGroup.SearchInfoDepGroupByWhere", _InfoDepGroup);
            return List;
        }

        /// <summary>
        /// 根据ID List<long>查询数据
        /// </summary>
        /// <returns></returns>
        public IList<Data.Model.InfoDepGroupM> SearchInfoDepGroupByContent(IList<long> Ids)
        {
            // Returns InfoDepGroupM objects, not InfoDepGroup, for the given ids.
            IList<Data.Model.InfoDepGroupM> List = SqlMapper.QueryForList<Data.Model.InfoDepGroupM>("InfoDepGroup.SearchInfoDepGroupByContent", Ids);
            return List;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <returns></returns>
        public new int UpdateInfoDepGroup(Data.Model.InfoDepGroup _InfoDepGroup)
        {
            // Returns the number of rows the mapper reports as updated.
            int results = SqlMapper.Update("InfoDepGroup.UpdateInfoDepGroup", _InfoDepGroup);
            return results;
        }

        /// <summary>
        /// 批量更新
        /// </summary>
        /// <returns></returns>
        public int UpdateDepGroup(IList<Data.Model.InfoDepGroup> InsertInfoDepGroup,
            IList<Data.Model.InfoDepGroup> UpdateInfoDepGroup)
        {
            //更新数据
            foreach (InfoDepGroup item in UpdateInfoDepGroup)
            {
                // Updates run before inserts. Each update's row count is ignored, so an entity
                // that matches no row goes unnoticed here.
                SqlMapper.Update("InfoDepGroup.UpdateInfoDepGroup", item);
            }
            //添加数据
            foreach (InfoDepGroup item in InsertInfoDepGroup)
            {
                // Inserts run after all the updates, one statement per entity.
                SqlMapper.Insert("InfoDepGroup.InsertInfoDepGroup", item);
            }

            // Runs ClearDepGroup0 from the InspFeeGroup map with no parameter once both lists are
            // written, even when both lists are empty.
            SqlMapper.Update("InspFeeGroup.ClearDepGroup0", null);

            // The method returns 1 whenever no exception is thrown. Failures reach the caller as
            // exceptions, and a null list throws at its foreach.
            return 1;

        }


        /// <summary>
        /// 添加
        /// </summary>
        /// <returns></returns>
        public new void InsertInfoDepGroup(Data.Model.InfoDepGroup _InfoDepGroup)
        {
            // The insert result is discarded.
            SqlMapper.Insert("InfoDepGroup.InsertInfoDepGroup", _InfoDepGroup);
        }
       
        /// <summary>
		/// 查询医院分申请时间表
		/// </summary>
        public IList<SearchInfoDepGroup> GetAllDepGroup(int HspId, int DepId)
        {
            Hashtable map = new Hashtable();
            map.Add("HspId", HspId);
            map.Add("DepId", DepId);
            // HspId and DepId go under keys of the same names that the statement reads.
            return SqlMapper.QueryForList<SearchInfoDepGroup>("InfoDepGroup.GetAllDepGroup", map);
        }

        /// <summary>
		/// 查询医院分申请时间表
		/// </summary>
        public IList<SearchAllDepGroup> SearchAllDepGroup()
        {
            // Runs with a null parameter and maps rows to SearchAllDepGroup.
            return SqlMapper.QueryForList<SearchAllDepGroup>("InfoDepGroup.SearchAllDepGroup", null);
        }

        /// <summary>
        /// 根据ID检查获取医院分申请时间
        /// </summary>
        /// <returns></returns>
        public IList<Data.Common.ComparerMV2> SearchDepGroupComparer()
        {
            // Rows are mapped to ComparerMV2 from Data.Common rather than to a model type.
            return SqlMapper.QueryForList<Data.Common.ComparerMV2>("InfoDepGroup.SearchDepGroupComparer", null);
        }

        /// <summary>
        /// 查询执行科室
        /// </summary>
        /// <param name="HspId"></param>
        /// <returns></returns>
        public IList<int> GetExcuteDepIdByHspId(int HspId)
        {
            // Returns ids only for the given HspId.
            return SqlMapper.QueryForList<int>("InfoDepGroup.GetExcuteDepIdByHspId", HspId);
        }

        /// <summary>
        /// 通过医学项目获取执行科室
        /// </summary>
        /// <param name="FeeId"></param>
        /// <returns></returns>
        public IList<Data.Model.GetExcuteDepByFeeId> GetExcuteDepByFeeId(long FeeId)
        {
            // FeeId is the bare parameter.
            return SqlMapper.QueryForList<Data.Model.GetExcuteDepByFeeId>("InfoDepGroup.GetExcuteDepByFeeId", FeeId);
        }

        /// <summary>
        /// 根据核算代码查询项目、科室信息--常用设备申请使用
        /// </summary>
        /// <param name="DictFee"></param>
        /// <param name="HspId"></param>
        /// <returns></returns>
        public IList<Data.Model.GetItemInfoByDictFee> GetItemInfoByDictFee(IList<long> DictFee, int HspId)
        {
            IDictionary map = new Hashtable();
            map.Add("DictFee", DictFee);
            map.Add("HspId", HspId);
            // DictFee is a list and HspId a single value; both go into the map.
            return SqlMapper.QueryForList<Data.Model.GetItemInfoByDictFee>("InfoDepGroup.GetItemInfoByDictFee", map);
        }

        /// <summary>
        /// 根据Id DepId List<int> GroupId MethodId List<int> Status List<short>查询
        /// </summary>
        /// <returns></returns>
        public IList<Data.Model.InfoDepGroup> GetInfoDepGroupInfo(long Id, IList<int> DepId, long GroupId, IList<int> MethodId, IList<short> Status)
        {
            IDictionary map = new Hashtable();
            map.Add("Id", Id);
            map.Add("DepId", DepId);
            map.Add("GroupId", GroupId);
            map.Add("MethodId", MethodId);
            map.Add("Status", Status);
            // Id and GroupId are single longs while DepId, MethodId and Status are lists, all
            // passed under their own key names.
            return SqlMapper.QueryForList<Data.Model.InfoDepGroup>("InfoDepGroup.GetInfoDepGroupInfo", map);
        }
    }
}
