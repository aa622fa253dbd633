/*
 * Forwards reads and writes of MachineScoreAdditional records to the
 * "MachineScoreAdditional.<name>" statements of the "SqlMap.config" iBatis setup via the inherited
 * SqlMapper. Single-id and id-list lookups pass their argument straight through. The existence
 * check and the info query pack the same four filters into a Hashtable; one returns a count and
 * the other the matching rows. Nothing here opens a session, so each call runs on whatever session
 * the mapper holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace Data.DAO
{
    /// <summary>
    /// MachineScoreAdditional dao
    /// </summary>
    public class MachineScoreAdditionalDAO : Common.BaseIBatisDao
    {
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public MachineScoreAdditionalDAO()
            : base("SqlMap.config") { }

        #region 获取单条机器培养折算
        /// <summary>
        /// 获取单条机器培养折算
        /// </summary>
        /// <param name="Id">编号</param>
        /// <returns>Model.MachineScoreAdditional</returns>
        public Model.MachineScoreAdditional SearchSingleMachineScoreAdditional(long Id)
        {
            // Maps the result row for the id onto one MachineScoreAdditional.
            return SqlMapper.QueryForObject<Model.MachineScoreAdditional>("MachineScoreAdditional.SearchSingleMachineScoreAdditional", Id);
        }
        #endregion

        #region 根据查询条件查询
        /// <summary>
        /// 根据查询条件查询
        /// </summary>
        /// <param name="_MachineScoreAdditional"></param>
        /// <returns></returns>
        public IList<Common.PageKey> SearchMachineScoreAdditionalByWhere(Model.MachineScoreAdditional _MachineScoreAdditional)
        {
            // Returns PageKey rows for the entity's filter fields; complete records come from the
            // id-list queries.
            return SqlMapper.QueryForList<Common.PageKey>("MachineScoreAdditional.SearchMachineScoreAdditionalByWhere", _MachineScoreAdditional);
        }
        #endregion

        #region 获取机器培养折算列表数据
        /// <summary>
        /// 获取机器培养折算列表数据
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<Model.MachineScoreAdditional> SearchMachineScoreAdditionalByContent(IList<long> Ids)
        {
            // The id list goes in as the whole parameter object.
            return SqlMapper.QueryForList<Model.MachineScoreAdditional>("MachineScoreAdditional.SearchMachineScoreAdditionalByContent", Ids);
        }
        #endregion

        #region 更新机器培养折算
        /// <summary>
        /// 更新机器培养折算
        /// </summary>
        /// <param name="_MachineScoreAdditional">机器培养折算实体</param>
        /// <returns>int</returns>
        public int UpdateMachineScoreAdditional(Model.MachineScoreAdditional _MachineScoreAdditional)
        {
            // Returns the affected row count from the mapper's Update.
            return SqlMapper.Update("MachineScoreAdditional.UpdateMachineScoreAdditional", _MachineScoreAdditional);
        }
        #endregion

        #region 新建机器培养折算
        /// <summary>
        /// 新建机器培养折算
        /// </summary>
        /// <param name="_MachineScoreAdditional">机器培养折算实体</param>
        public void InsertMachineScoreAdditional(Model.MachineScoreAdditional _MachineScoreAdditional)
        {
            // Insert's return value is not kept.
            SqlMapper.Insert("MachineScoreAdditional.InsertMachineScoreAdditional", _MachineScoreAdditional);
        }
        #endregion

        #region
        /// <summary>
        /// 判断机器培养折算是否成功保存
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public int SearchMachineScoreAdditionalCount(IList<long> Ids)
        {
            // Gives one count for the id list, which a caller can compare with how many entities
            // were written.
            return SqlMapper.QueryForObject<int>("MachineScoreAdditional.SearchMachineScoreAdditionalCount", Ids);
        }
        #endregion

        #region
        /// <summary>
        /// 获取机器培养折算列表数据
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<Model.MachineScoreAdditional> SearchMachineScoreAdditionalById(IList<long> Ids)
        {
            // Takes the same id list as SearchMachineScoreAdditionalByContent but runs the ById
            // statement.
            return SqlMapper.QueryForList<Model.MachineScoreAdditional>("MachineScoreAdditional.SearchMachineScoreAdditionalById", Ids);
        }
        #endregion

        #region
        /// <summary>
        /// 判断数据库中是否存在记录
        /// </summary>
        /// <returns>记录数</returns>
        public int CheckMachineScoreAdditionalExists(IList<Int32> Id, long GroupId, long ScoreAdditionalId, IList<short> Status)
        {
            // Id and Status are lists here, while GroupId and ScoreAdditionalId are single long
            // values. The keys must match the names used in the statement.
            IDictionary Pram = new Hashtable();
            Pram.Add("Id", Id);
            Pram.Add("GroupId", GroupId);
            Pram.Add("ScoreAdditionalId", ScoreAdditionalId);
            Pram.Add("Status", Status);
            return SqlMapper.QueryForObject<int>("MachineScoreAdditional.CheckMachineScoreAdditionalExists", Pram);
        }
        #endregion

        #region
        /// <summary>
        /// 获取机器培养折算列表数据
        /// </summary>
        /// <returns></returns>
        public IList<Model.MachineScoreAdditional> GetMachineScoreAdditionalInfo(IList<Int32> Id, long GroupId, long ScoreAdditionalId, IList<short> Status)
        {
            // Uses the same four keys as CheckMachineScoreAdditionalExists but returns the
            // entities instead of a count.
            IDictionary Pram = new Hashtable();
            Pram.Add("Id", Id);
            Pram.Add("GroupId", GroupId);
            Pram.Add("ScoreAdditionalId", ScoreAdditionalId);
            Pram.Add("Status", Status);
            return SqlMapper.QueryForList<Model.MachineScoreAdditional>("MachineScoreAdditional.GetMachineScoreAdditionalInfo", Pram);
        }
        #endregion

    }
}
