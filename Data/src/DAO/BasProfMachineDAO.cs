using System;
using Data.Common;
using Data.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using IBatisNet.DataMapper.Exceptions;
using System.Collections;

namespace Data.DAO
{
    /// <summary>
    /// Class 0: 數據库操作
    /// </summary>
    public class BasProfMachineDAO : BaseIBatisDao
    {
        /// <summary>
        /// Constructor 0:數據庫操作
        /// </summary>
        public BasProfMachineDAO() : base("SqlMap.config") { }
        /// <summary>
        /// Public Method 0:查找模板内部分析仪串
        /// </summary>
        /// <returns></returns>
        public IList<BasProfMachine> SearchBasProfMachine()
        {
            IList<BasProfMachine> res = SqlMapper.QueryForList<BasProfMachine>("BasProfMachine.SearchBasProfMachine", null);
            return res;
        }

        /// <summary>
        /// Public Method 1:根据条件查找模板内部分析仪串
        /// </summary>
        /// <param name="_BasProfMachine">参数：实体类M</param>
        /// <returns></returns>
        public IList<PageKey> SearchBasProfMachineByWhere(BasProfMachine _BasProfMachine)
        {
            IList<PageKey> res = SqlMapper.QueryForList<PageKey>("BasProfMachine.SearchBasProfMachineByWhere", _BasProfMachine);
            return res;
        }

        /// <summary>
        /// Public Method 2:根据ID详细内容查找模板内部分析仪串
        /// </summary>
        /// <param name="Ids">參數：ID列表</param>
        /// <returns></returns>
        public IList<BasProfMachine> SearchBasProfMachineByContent(IList<long> Ids)
        {
            IList<BasProfMachine> res = SqlMapper.QueryForList<BasProfMachine>("BasProfMachine.SearchBasProfMachineByContent", Ids);
            return res;
        }

        /// <summary>
        /// Public Method 3:修改模板内部分析仪串
        /// </summary>
        /// <param name="_BasProfMachine">參數：實體类</param>
        /// <returns></returns>
        public int UpdateBasProfMachine(BasProfMachine _BasProfMachine)
        {
            return SqlMapper.Update("BasProfMachine.UpdateBasProfMachine", _BasProfMachine);
        }

        /// <summary>
        /// Public Method 4:插入模板内部分析仪串
        /// </summary>
        /// <param name="_BasProfMachine">參數：實體类</param>
        public void InsertBasProfMachine(BasProfMachine _BasProfMachine)
        {
            SqlMapper.Insert("BasProfMachine.InsertBasProfMachine", _BasProfMachine);
        }


        /// <summary>
        /// Public Method 5:比较该专业组是否存在关联的分析仪器
        /// </summary>
        /// <param name="ProfId"></param>
        /// <returns></returns>
        public IList<ComparerM> CompareHasExists(int ProfId)
        {
            return SqlMapper.QueryForList<ComparerM>("BasProfMachine.CompareHasExists", ProfId);
        }

        /// <summary>
        /// Public Method 6:在业务表id基础上修改
        /// </summary>
        /// <param name="InserMachineItem">参数：insert实体类列表</param>
        /// <param name="UpdateMachinetem">参数：update实体类列表</param>
        /// <returns></returns>
        public int UpdateBasProfMachine(IList<BasProfMachine> InserMachineItem, IList<BasProfMachine> UpdateMachinetem)
        {
            #region 循环语句插入
            foreach (var item in InserMachineItem)
            {
                SqlMapper.Insert("BasProfMachine.InsertBasProfMachine", item);
            }
            foreach (var item in UpdateMachinetem)
            {
                SqlMapper.Update("BasProfMachine.UpdateBasProfMachine", item);
            }
            #endregion
            return 1;
        }

        /// <summary>
        /// Public Method 7:根据专业组查询所关联的仪器列表
        /// </summary>
        /// <param name="proid">参数：专业组id</param>
        /// <returns></returns>
        public IList<BasProfMachine> SerachProfMachineIdList(long proid)
        {
            return SqlMapper.QueryForList<BasProfMachine>("BasProfMachine.SerachProfMachineIdList", proid);
        }

        /// <summary>
        /// Public Method 8:获取科室对应的仪器
        /// </summary>
        /// <returns></returns>
        public IList<GetDepByMachineId> GetDepByMachineId()
        {
            return SqlMapper.QueryForList<GetDepByMachineId>("BasProfMachine.GetDepByMachineId", null);
        }

        /// <summary>
        /// Public Method 9:根据仪器id 获取专业组id
        /// </summary>
        /// <param name="MachineId">参数：仪器id</param>
        /// <returns></returns>
        public int GetProfId(int MachineId)
        {
            return SqlMapper.QueryForObject<int>("BasProfMachine.GetProfId", MachineId);
        }

        /// <summary>
        /// Public Method 10:获取模板内部分析仪串关联信息
        /// </summary>
        /// <param name="Id">参數：Id</param>
        /// <param name="ProfId">參數：</param>
        /// <param name="MachineId">參數：</param>
        /// <param name="Status">參數：</param>
        /// <returns></returns>
        public IList<BasProfMachine> GetBasProfMachineInfo(long Id, IList<int> ProfId, IList<int> MachineId, IList<Int16> Status)
        {
            IDictionary Hash = new Hashtable();
            Hash.Add("Id", Id);
            Hash.Add("ProfId", ProfId);
            Hash.Add("MachineId", MachineId);
            Hash.Add("Status", Status);
            IList<BasProfMachine> res = SqlMapper.QueryForList<BasProfMachine>("BasProfMachine.GetBasProfMachineInfo", Hash);
            return res;
        }
    }
}
