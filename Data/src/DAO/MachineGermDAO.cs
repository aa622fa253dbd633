/*
 * Reads and writes the relation between machines and germs through the MachineGerm statements.
 * Single-record, key-then-content and count methods each make one mapper call. The existence check
 * and GetMachineGermInfo filter by an Id plus four lists passed in one Hashtable. A second
 * UpdateMachineGerm overload applies a batch of updates and then inserts with no transaction of
 * its own and no check of affected rows.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Newtonsoft.Json;

using Data.Model;
using Data.Common;

using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common;

namespace Data.DAO
{
    public class MachineGermDAO : BaseIBatisDao
    {
        /// <summary>
        /// Every method here uses the inherited SqlMapper; only the configuration file name is set
        /// up here.
        /// </summary>
        public MachineGermDAO()
            : base("SqlMap.config")
        { }
        /// <summary>
        /// 通过Id查询仪器细菌关系
        /// </summary>
        /// <param name="Id">查询条件</param>
        /// <returns>仪器细菌关系信息</returns>
        public MachineGerm SearchSingleMachineGerm(Int64 Id)
        {
            MachineGerm rea = SqlMapper.QueryForObject<MachineGerm>
              ("MachineGerm.SearchSingleMachineGerm", Id);
            return rea;
        }
        /// <summary>
        /// 通过条件查询仪器细菌关系
        /// </summary>
        /// <param name="_MachineGerm">查询条件</param>
        /// <returns>仪器细菌关系信息</returns>
        public IList<PageKey> SearchMachineGermByWhere(MachineGerm _MachineGerm)
        {
            // Only keys come back; the model's properties act as the statement's conditions.
            IList<PageKey> rea = SqlMapper.QueryForList<PageKey>
              ("MachineGerm.SearchMachineGermByWhere", _MachineGerm);
            return rea;
        }
        /// <summary>
        /// 通过条件查询仪器细菌关系
        /// </summary>
        /// <param name="Ids">查询条件</param>
        /// <returns>仪器细菌关系信息</returns>
        public IList<MachineGerm> SearchMachineGermByContent(IList<Int64> Ids)
        {
            IList<MachineGerm> rea = SqlMapper.QueryForList<MachineGerm>
              ("MachineGerm.SearchMachineGermByContent", Ids);
            return rea;
        }
        /// <summary>
        /// 更新仪器细菌关系操作
        /// </summary>
        /// <param name="_MachineGerm">需要修改的仪器细菌关系信息</param>
        /// <returns>返回受影响数量</returns>
        public int UpdateMachineGerm(MachineGerm _MachineGerm)
        {
            // Returns the mapper's affected-row count, so 0 means nothing was updated.
            return SqlMapper.Update("MachineGerm.UpdateMachineGerm", _MachineGerm);
        }
        /// <summary>
        /// 插入仪器细菌关系操作
        /// </summary>
        /// <param name="_MachineGerm">需要插入的仪器细菌关系信息</param>
        public void InsertMachineGerm(MachineGerm _MachineGerm)
        {
            SqlMapper.Insert("MachineGerm.InsertMachineGerm", _MachineGerm);
        }
        /// <summary>
        ///  通过id串查询有效的仪器细菌关系数量
        /// </summary>
        public int SearchMachineGermCount(IList<Int64> Ids)
        {
            // Returns the single integer the count statement selects for the given id list.
            return SqlMapper.QueryForObject<int>("MachineGerm.SearchMachineGermCount", Ids);
        }
        /// <summary>
        /// 通过条件查询仪器细菌关系
        /// </summary>
        /// <param name="Ids">查询条件</param>
        /// <returns>仪器细菌关系信息</returns>
        public IList<MachineGerm> SearchMachineGermById(IList<Int64> Ids)
        {
            IList<MachineGerm> rea = SqlMapper.QueryForList<MachineGerm>
              ("MachineGerm.SearchMachineGermById", Ids);
            return rea;
        }
        /// <summary>
        /// 查询操作
        /// </summary>
        public int CheckMachineGermExists(Int64 Id, IList<int> MachineId, IList<int> GermId, IList<short> Status, IList<int> Order)
        {
            // The scalar Id and four lists (MachineId, GermId, Status and Order) are each stored
            // under their own key, so the statement receives every list whole.
            IDictionary dic = new Hashtable();
            dic.Add("Id", Id);
            dic.Add("MachineId", MachineId);
            dic.Add("GermId", GermId);
            dic.Add("Status", Status);
            dic.Add("Order", Order);
            return SqlMapper.QueryForObject<int>("MachineGerm.CheckMachineGermExists", dic);
        }
        /// <summary>
        /// Builds the same five keys as CheckMachineGermExists, but returns GetMachineGermInfo rows
        /// instead of an integer.
        /// </summary>
        public IList<GetMachineGermInfo> GetMachineGermInfo(Int64 Id, IList<int> MachineId, IList<int> GermId, IList<short> Status, IList<int> Order)
        {
            IDictionary dic = new Hashtable();
            dic.Add("Id", Id);
            dic.Add("MachineId", MachineId);
            dic.Add("GermId", GermId);
            dic.Add("Status", Status);
            dic.Add("Order", Order);
            return SqlMapper.QueryForList<GetMachineGermInfo>
              ("MachineGerm.GetMachineGermInfo", dic);
        }

        /// <summary>
        /// 仪器阴阳性关系
        /// </summary>
        /// <param name="Insert">需要插入的仪器细菌关系信息</param>
        /// <param name="Update">需要修改的仪器细菌关系信息</param>
        /// <returns>返回受影响数量</returns>
        public int UpdateMachineGerm(IList<MachineGerm> Insert, IList<MachineGerm> Update)
        {

            // Updates run before inserts, each as its own statement. No transaction is opened
            // here, so an exception from any statement reaches the caller after the earlier
            // statements have already run. Both lists must be non-null for the loops to run.
            foreach (MachineGerm mg in Update)
            {

                // The affected-row count of each update is not kept, so a model that matches no
                // row goes unnoticed.
                SqlMapper.Update("MachineGerm.UpdateMachineGerm", mg);
            }
            foreach (MachineGerm mg in Insert)
            {
                SqlMapper.Insert("MachineGerm.InsertMachineGerm", mg);
            }
            // Returns 1 whatever the statements affected; a failure shows only as an exception.
            return 1;
        }
    }
}
