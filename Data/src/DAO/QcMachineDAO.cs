/*
 * Wraps QcMachine persistence in thin methods that forward to named statements on the SqlMapper
 * inherited from BaseIBatisDao. Simple lookups pass the id or the entity straight through.
 * CheckQcMachineExists and SearchQcMachineInfo pack their arguments into a Hashtable whose keys
 * the statements bind by name. One method reads from the MachineItem statement namespace rather
 * than QcMachine.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    public class QcMachineDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the configuration file name to the base class, whose SqlMapper every method uses.
        /// </summary>
        public QcMachineDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 查询单个QcMachine
        /// </summary>
        /// <param name="Id">获取条件</param>
        /// <returns>所有结果</returns>
        public QcMachine SearchSingleQcMachine(int Id)
        {
            // Takes an int id, whereas the single lookups in the sibling DAOs take long. The
            // result is null when no row matches.
            QcMachine result = this.SqlMapper.QueryForObject<QcMachine>("QcMachine.SearchSingleQcMachine", Id);

            return result;
        }

        /// <summary>
        /// 查询QcMachine
        /// </summary>
        /// <param name="_QcMachine">参数</param>
        /// <returns>所有结果</returns>
        public IList<PageKey> SearchQcMachineByWhere(QcMachine _QcMachine)
        {
            IList<PageKey> result = this.SqlMapper.QueryForList<PageKey>("QcMachine.SearchQcMachineByWhere", _QcMachine);

            return result;
        }

        /// <summary>
        /// 查询QcMachine
        /// </summary>
        /// <param name="Ids">获取条件</param>
        /// <returns>所有结果</returns>
        public IList<QcMachine> SearchQcMachineByContent(IList<long> Ids)
        {
            IList<QcMachine> result = this.SqlMapper.QueryForList<QcMachine>("QcMachine.SearchQcMachineByContent", Ids);

            return result;
        }

        /// <summary>
        /// 更新对象
        /// </summary>
        /// <param name="_QcMachine">更新对象</param>
        public int UpdateQcMachine(QcMachine _QcMachine)
        {
            // Returns the number of rows the update affected.
            return this.SqlMapper.Update("QcMachine.UpdateQcMachine", _QcMachine);
        }

        /// <summary>
        /// 新增对象
        /// </summary>
        /// <param name="_QcMachine">新增对象</param>
        public void InsertQcMachine(QcMachine _QcMachine)
        {
            this.SqlMapper.Insert("QcMachine.InsertQcMachine", _QcMachine);
        }

        /// <summary>
        /// 查询QcMachine行数
        /// </summary>
        /// <param name="Ids">获取条件</param>
        /// <returns>所有结果</returns>
        public int SearchQcMachineCount(IList<long> Ids)
        {
            int result = this.SqlMapper.QueryForObject<int>("QcMachine.SearchQcMachineCount", Ids);

            return result;
        }

        /// <summary>
        /// 查询QcMachine
        /// </summary>
        /// <param name="Ids">获取条件</param>
        /// <returns>所有结果</returns>
        public IList<QcMachine> SearchQcMachineById(IList<long> Ids)
        {
            IList<QcMachine> result = this.SqlMapper.QueryForList<QcMachine>("QcMachine.SearchQcMachineById", Ids);

            return result;
        }

        /// <summary>
        /// 根据条件判断是否存在
        /// </summary>
        public int CheckQcMachineExists(IList<int> MachineId, IList<short> Status)
        {
            // Both lists go into the map as list objects, and a null argument reaches the
            // statement as a null value.
            IDictionary ht = new Hashtable();
            ht.Add("MachineId", MachineId);
            ht.Add("Status", Status);
            return this.SqlMapper.QueryForObject<int>("QcMachine.CheckQcMachineExists", ht);
        }


        /// <summary>
        /// 通过设备ID查询质控方式所对应的项目列表
        /// </summary>
        public IList<MachineItemInfo> MachineItemInfoList(long machineId)
        {
            // The statement id lives in the MachineItem namespace, not under QcMachine, and
            // machineId is passed directly as a boxed long.
            return SqlMapper.QueryForList<MachineItemInfo>("MachineItem.SearchMachineItemInfoList", machineId);
        }


        /// <summary>
        /// 查询设备质控方式
        /// </summary>
        /// <returns>所有结果</returns>
        public IList<QcMachineInfo> SearchQcMachineInfo(int HspId, int InspDep, int InspPro)
        {
            // Three int filters are keyed HspId, InspDep and InspPro. Those spellings must match
            // the statement's parameter names exactly, since Hashtable lookups are case-sensitive.
            IDictionary ht = new Hashtable();
            ht.Add("HspId", HspId);
            ht.Add("InspDep", InspDep);
            ht.Add("InspPro", InspPro);
            return this.SqlMapper.QueryForList<QcMachineInfo>("QcMachine.SearchQcMachineInfo", ht);
        }
    }
}
