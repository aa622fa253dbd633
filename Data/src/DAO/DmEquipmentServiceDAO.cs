/*
 * Reads and changes equipment service records through iBATIS.NET. Each method hands its arguments
 * to the inherited SqlMapper under a statement id of the form "DmEquipmentService.<method name>",
 * and the mapped SQL decides what is matched. An id, an entity or an id list goes in directly as
 * the parameter object, while calls with several criteria first pack them into a Hashtable keyed
 * by name. The class holds no state between calls.
 */
using System.Collections.Generic;
using System.Collections;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class DmEquipmentServiceDAO : BaseIBatisDao
    {
        /// <summary>
        /// Hands the map configuration name to the base class, which supplies the SqlMapper every
        /// method here uses.
        /// </summary>
        public DmEquipmentServiceDAO() : base("SqlMap.config")
        { }

        #region Search

        /// <summary>
        /// 查询单条设备服务记录
        /// </summary>
        public DmEquipmentService SearchSingleDmEquipmentService(long Id)
        {
            var ret = SqlMapper.QueryForObject<DmEquipmentService>("DmEquipmentService.SearchSingleDmEquipmentService", Id);
            return ret;
        }
        /// <summary>
        /// 根据条件获取设备服务表所有记录
        /// </summary>
        public IList<PageKey> SearchDmEquipmentServiceByWhere(DmEquipmentService _DmEquipmentService)
        {
            // The whole entity is the parameter object, so its property values feed the statement,
            // and the rows come back shaped as PageKey rather than as full records.
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("DmEquipmentService.SearchDmEquipmentServiceByWhere", _DmEquipmentService);
            return list;
        }

        /// <summary>
        /// 根据条件获取设备服务表记录
        /// </summary>
        public IList<DmEquipmentService> SearchDmEquipmentServiceByContent(IList<long> Ids)
        {
            // The id list itself is the parameter object, so the statement has to iterate it.
            IList<DmEquipmentService> list = SqlMapper.QueryForList<DmEquipmentService>("DmEquipmentService.SearchDmEquipmentServiceByContent", Ids);
            return list;
        }

        /// <summary>
        /// 修改设备服务表
        /// </summary>
        public int UpdateDmEquipmentService(DmEquipmentService _DmEquipmentService)
        {
            // Returns the number of rows the update changed, so 0 means nothing was written.
            return SqlMapper.Update("DmEquipmentService.UpdateDmEquipmentService", _DmEquipmentService);
        }

        /// <summary>
        /// 插入设备服务表
        /// </summary>
        public void InsertDmEquipmentService(DmEquipmentService _DmEquipmentService)
        {
            // Any value Insert returns is discarded, so callers get no key back from this method.
            SqlMapper.Insert("DmEquipmentService.InsertDmEquipmentService", _DmEquipmentService);
        }


        /// <summary>
        /// 根据条件获取设备服务表总条数
        /// </summary>
        public int SearchDmEquipmentServiceCount(IList<long> Ids)
        {
            int num = SqlMapper.QueryForObject<int>("DmEquipmentService.SearchDmEquipmentServiceCount", Ids);
            return num;
        }

        /// <summary>
        /// 根据Id获取设备服务表记录
        /// </summary>
        public IList<DmEquipmentService> SearchDmEquipmentServiceById(IList<long> Ids)
        {
            IList<DmEquipmentService> list = SqlMapper.QueryForList<DmEquipmentService>("DmEquipmentService.SearchDmEquipmentServiceById", Ids);
            return list;
        }

        /// <summary>
        /// 根据条件获取设备服务表匹配条数
        /// </summary>
        public int CheckDmEquipmentServiceExists(long Id, long EquipmentId, IList<short> RepairType, long UserId, IList<short> Stataus, long OperaId, IList<int> OperaDepId)
        {
            // Every argument goes in under a key that must match the name the statement reads,
            // including the spelling "Stataus"; zero ids and null lists are still added, so any
            // skipping is left to the SQL.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("EquipmentId", EquipmentId);
            ht.Add("RepairType", RepairType);
            ht.Add("UserId", UserId);
            ht.Add("Stataus", Stataus);
            ht.Add("OperaId", OperaId);
            ht.Add("OperaDepId", OperaDepId);
            // The statement yields one integer, the number of matching rows, which callers can
            // compare with 0 to test for existence.
            int num = SqlMapper.QueryForObject<int>("DmEquipmentService.CheckDmEquipmentServiceExists", ht);

            return num;
        }

        /// <summary>
        /// 删除设备服务表记录
        /// </summary>
        public int DeleteDmEquipmentService(long EquipmentId, long Id)
        {
            IDictionary ht = new Hashtable();
            ht.Add("EquipmentId", EquipmentId);
            ht.Add("Id", Id);
            // Returns the number of rows the delete removed.
            return SqlMapper.Delete("DmEquipmentService.DeleteDmEquipmentService", ht);
        }

        /// <summary>
        /// 设备服务列表
        /// </summary>
        public IList<DmEquipmentService> ServiceList(long EquipmentId)
        {
            IDictionary ht = new Hashtable();
            ht.Add("EquipmentId", EquipmentId);           
            IList<DmEquipmentService> list = SqlMapper.QueryForList<DmEquipmentService>("DmEquipmentService.ServiceList", ht);            
            return list;
        }
        #endregion
    }
}
