/*
 * Exposes the "MachineScoreComments.<name>" statements from the "SqlMap.config" iBatis setup as
 * typed methods. Each method hands its argument, or a Hashtable of filters, to the SqlMapper of
 * the base DAO. Lookups by one id, by id list and by entity filter return model objects or PageKey
 * rows, while update and insert write one entity. The exists and info methods share four filter
 * keys and differ only in returning a count or rows. No transaction is started here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace Data.DAO
{
    /// <summary>
    /// MachineScoreComments dao
    /// </summary>
    public class MachineScoreCommentsDAO : Common.BaseIBatisDao
    {
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public MachineScoreCommentsDAO()
            : base("SqlMap.config") { }

        #region 获取单条机器菌落特征
        /// <summary>
        /// 获取单条机器菌落特征
        /// </summary>
        /// <param name="Id">编号</param>
        /// <returns>Model.MachineScoreComments</returns>
        public Model.MachineScoreComments SearchSingleMachineScoreComments(long Id)
        {
            // The single id is the whole parameter, and QueryForObject maps the result row onto
            // one entity.
            return SqlMapper.QueryForObject<Model.MachineScoreComments>("MachineScoreComments.SearchSingleMachineScoreComments", Id);
        }
        #endregion

        #region 根据查询条件查询
        /// <summary>
        /// 根据查询条件查询
        /// </summary>
        /// <param name="_MachineScoreComments"></param>
        /// <returns></returns>
        public IList<Common.PageKey> SearchMachineScoreCommentsByWhere(Model.MachineScoreComments _MachineScoreComments)
        {
            // Only PageKey rows come back; the id-list queries load full entities.
            return SqlMapper.QueryForList<Common.PageKey>("MachineScoreComments.SearchMachineScoreCommentsByWhere", _MachineScoreComments);
        }
        #endregion

        #region 获取机器菌落特征列表数据
        /// <summary>
        /// 获取机器菌落特征列表数据
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<Model.MachineScoreComments> SearchMachineScoreCommentsByContent(IList<long> Ids)
        {
            // Passes the list itself as the parameter object.
            return SqlMapper.QueryForList<Model.MachineScoreComments>("MachineScoreComments.SearchMachineScoreCommentsByContent", Ids);
        }
        #endregion

        #region 更新机器菌落特征
        /// <summary>
        /// 更新机器菌落特征
        /// </summary>
        /// <param name="_MachineScoreComments">机器菌落特征实体</param>
        /// <returns>int</returns>
        public int UpdateMachineScoreComments(Model.MachineScoreComments _MachineScoreComments)
        {
            // The mapper reports how many rows the update changed.
            return SqlMapper.Update("MachineScoreComments.UpdateMachineScoreComments", _MachineScoreComments);
        }
        #endregion

        #region 新建机器菌落特征
        /// <summary>
        /// 新建机器菌落特征
        /// </summary>
        /// <param name="_MachineScoreComments">机器菌落特征实体</param>
        public void InsertMachineScoreComments(Model.MachineScoreComments _MachineScoreComments)
        {
            // No result is passed back to the caller.
            SqlMapper.Insert("MachineScoreComments.InsertMachineScoreComments", _MachineScoreComments);
        }
        #endregion

        #region
        /// <summary>
        /// 判断机器菌落特征是否成功保存
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public int SearchMachineScoreCommentsCount(IList<long> Ids)
        {
            // Returns one int for the given ids, which a caller can use to confirm that a batch of
            // inserts all landed.
            return SqlMapper.QueryForObject<int>("MachineScoreComments.SearchMachineScoreCommentsCount", Ids);
        }
        #endregion

        #region
        /// <summary>
        /// 获取机器菌落特征列表数据
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<Model.MachineScoreComments> SearchMachineScoreCommentsById(IList<long> Ids)
        {
            // Takes the same input as the ByContent query but runs a different statement.
            return SqlMapper.QueryForList<Model.MachineScoreComments>("MachineScoreComments.SearchMachineScoreCommentsById", Ids);
        }
        #endregion

        #region
        /// <summary>
        /// 判断数据库中是否存在记录
        /// </summary>
        /// <returns>记录数</returns>
        public int CheckMachineScoreCommentsExists(IList<Int32> Id, long GroupId, long ScoreCommentsId, IList<short> Status)
        {
            // Id and Status are lists, while GroupId and ScoreCommentsId are single longs. Key
            // spelling must match the statement's parameter names.
            IDictionary Pram = new Hashtable();
            Pram.Add("Id", Id);
            Pram.Add("GroupId", GroupId);
            Pram.Add("ScoreCommentsId", ScoreCommentsId);
            Pram.Add("Status", Status);
            return SqlMapper.QueryForObject<int>("MachineScoreComments.CheckMachineScoreCommentsExists", Pram);
        }
        #endregion

        #region
        /// <summary>
        /// 获取机器菌落特征列表数据
        /// </summary>
        /// <returns></returns>
        public IList<Model.MachineScoreComments> GetMachineScoreCommentsInfo(IList<Int32> Id, long GroupId, long ScoreCommentsId, IList<short> Status)
        {
            // Uses keys identical to CheckMachineScoreCommentsExists but returns rows instead of a
            // count.
            IDictionary Pram = new Hashtable();
            Pram.Add("Id", Id);
            Pram.Add("GroupId", GroupId);
            Pram.Add("ScoreCommentsId", ScoreCommentsId);
            Pram.Add("Status", Status);
            return SqlMapper.QueryForList<Model.MachineScoreComments>("MachineScoreComments.GetMachineScoreCommentsInfo", Pram);
        }
        #endregion

    }
}
