/*
 * Maps MicrobeColony reads and writes onto "MicrobeColony.<name>" statements in the
 * "SqlMap.config" iBatis setup through the inherited SqlMapper. Every method is a single mapper
 * call. The exists and info methods first place one Id and a Status list into a Hashtable under
 * the names the statements read. No session or transaction is opened here.
 */
using IBatisNet.DataMapper;
using System.Collections;
using System.Collections.Generic;
namespace Data.DAO
{
    /// <summary>
    /// MicrobeColony dao
    /// </summary>
    public class MicrobeColonyDAO : Common.BaseIBatisDao
    {
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public MicrobeColonyDAO()
            : base("SqlMap.config") { }

        #region 获取单条菌群
        /// <summary>
        /// 获取单条菌群
        /// </summary>
        /// <param name="Id">编号</param>
        /// <returns>Model.MicrobeColony</returns>
        public Model.MicrobeColony SearchSingleMicrobeColony(long Id)
        {
            // Maps the result row for the id onto one MicrobeColony.
            return SqlMapper.QueryForObject<Model.MicrobeColony>("MicrobeColony.SearchSingleMicrobeColony", Id);
        }
        #endregion

        #region 根据查询条件查询
        /// <summary>
        /// 根据查询条件查询
        /// </summary>
        /// <param name="_MicrobeColony"></param>
        /// <returns></returns>
        public IList<Common.PageKey> SearchMicrobeColonyByWhere(Model.MicrobeColony _MicrobeColony)
        {
            // Returns PageKey rows for the filter fields that are set, rather than whole entities.
            return SqlMapper.QueryForList<Common.PageKey>("MicrobeColony.SearchMicrobeColonyByWhere", _MicrobeColony);
        }
        #endregion

        #region 获取菌群列表数据
        /// <summary>
        /// 获取菌群列表数据
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<Model.MicrobeColony> SearchMicrobeColonyByContent(IList<long> Ids)
        {
            // The id list itself is the parameter object.
            return SqlMapper.QueryForList<Model.MicrobeColony>("MicrobeColony.SearchMicrobeColonyByContent", Ids);
        }
        #endregion

        #region 更新菌群
        /// <summary>
        /// 更新菌群
        /// </summary>
        /// <param name="_MicrobeColony">菌群实体</param>
        /// <returns>int</returns>
        public int UpdateMicrobeColony(Model.MicrobeColony _MicrobeColony)
        {
            // Returns the affected row count.
            return SqlMapper.Update("MicrobeColony.UpdateMicrobeColony", _MicrobeColony);
        }
        #endregion

        #region 新建菌群
        /// <summary>
        /// 新建菌群
        /// </summary>
        /// <param name="_MicrobeColony">菌群实体</param>
        public void InsertMicrobeColony(Model.MicrobeColony _MicrobeColony)
        {
            // Insert's result is discarded.
            SqlMapper.Insert("MicrobeColony.InsertMicrobeColony", _MicrobeColony);
        }
        #endregion

        #region
        /// <summary>
        /// 判断菌群是否成功保存
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public int SearchMicrobeColonyCount(IList<long> Ids)
        {
            // Returns one int for the id list, which a caller can compare with the number of
            // inserted entities.
            return SqlMapper.QueryForObject<int>("MicrobeColony.SearchMicrobeColonyCount", Ids);
        }
        #endregion

        #region
        /// <summary>
        /// 获取菌群列表数据
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<Model.MicrobeColony> SearchMicrobeColonyById(IList<long> Ids)
        {
            // Takes the same id list as the ByContent query but runs a different statement.
            return SqlMapper.QueryForList<Model.MicrobeColony>("MicrobeColony.SearchMicrobeColonyById", Ids);
        }
        #endregion

        #region
        /// <summary>
        /// 判断数据库中是否存在记录
        /// </summary>
        /// <returns>记录数</returns>
        public int CheckMicrobeColonyExists(long Id, IList<short> Status)
        {
            // Id is a single long and Status is a list; both keys must match the statement's
            // names.
            IDictionary Pram = new Hashtable();
            Pram.Add("Id", Id);
            Pram.Add("Status", Status);
            return SqlMapper.QueryForObject<int>("MicrobeColony.CheckMicrobeColonyExists", Pram);
        }
        #endregion

        #region
        /// <summary>
        /// 获取菌群列表数据
        /// </summary>
        /// <returns></returns>
        public IList<Model.MicrobeColony> GetMicrobeColonyInfo(long Id, IList<short> Status)
        {
            // Uses the same two keys as CheckMicrobeColonyExists but returns rows instead of a
            // count.
            IDictionary Pram = new Hashtable();
            Pram.Add("Id", Id);
            Pram.Add("Status", Status);
            return SqlMapper.QueryForList<Model.MicrobeColony>("MicrobeColony.GetMicrobeColonyInfo", Pram);
        }
        #endregion

    }
}
