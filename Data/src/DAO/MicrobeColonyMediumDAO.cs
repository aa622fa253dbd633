/*
 * Wraps the "MicrobeColonyMedium.<name>" statements of the "SqlMap.config" iBatis setup, passing
 * arguments or a Hashtable of filters to the inherited SqlMapper. Besides single, filtered and
 * id-list lookups, it offers a batch overload of UpdateMicrobeColonyMedium that applies updates
 * and then inserts without opening a transaction. GetColonyId turns one MediumId into a list of
 * colony ids. Each method is a thin pass-through with no state of its own.
 */
using IBatisNet.DataMapper;
using System.Collections;
using System.Collections.Generic;
namespace Data.DAO
{
    /// <summary>
    /// MicrobeColonyMedium dao
    /// </summary>
    public class MicrobeColonyMediumDAO : Common.BaseIBatisDao
    {
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public MicrobeColonyMediumDAO()
            : base("SqlMap.config") { }

        #region 获取单条菌群小包
        /// <summary>
        /// 获取单条菌群小包
        /// </summary>
        /// <param name="Id">编号</param>
        /// <returns>Model.MicrobeColonyMedium</returns>
        public Model.MicrobeColonyMedium SearchSingleMicrobeColonyMedium(long Id)
        {
            // Maps the result row for the id onto one MicrobeColonyMedium.
            return SqlMapper.QueryForObject<Model.MicrobeColonyMedium>("MicrobeColonyMedium.SearchSingleMicrobeColonyMedium", Id);
        }
        #endregion

        #region 根据查询条件查询
        /// <summary>
        /// 根据查询条件查询
        /// </summary>
        /// <param name="_MicrobeColonyMedium"></param>
        /// <returns></returns>
        public IList<Common.PageKey> SearchMicrobeColonyMediumByWhere(Model.MicrobeColonyMedium _MicrobeColonyMedium)
        {
            // Returns PageKey rows for the entity's set fields; the id-list queries fetch the full
            // records.
            return SqlMapper.QueryForList<Common.PageKey>("MicrobeColonyMedium.SearchMicrobeColonyMediumByWhere", _MicrobeColonyMedium);
        }
        #endregion

        #region 获取菌群小包列表数据
        /// <summary>
        /// 获取菌群小包列表数据
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<Model.MicrobeColonyMedium> SearchMicrobeColonyMediumByContent(IList<long> Ids)
        {
            // Passes the whole list as the parameter object.
            return SqlMapper.QueryForList<Model.MicrobeColonyMedium>("MicrobeColonyMedium.SearchMicrobeColonyMediumByContent", Ids);
        }
        #endregion

        #region 更新菌落小包
        /// <summary>
        /// 更新菌群小包
        /// </summary>
        /// <param name="_MicrobeColonyMedium">菌群小包实体</param>
        /// <returns>int</returns>
        public int UpdateMicrobeColonyMedium(Model.MicrobeColonyMedium _MicrobeColonyMedium)
        {
            // Returns the count of rows changed. The batch overload below reuses this statement
            // but ignores the count.
            return SqlMapper.Update("MicrobeColonyMedium.UpdateMicrobeColonyMedium", _MicrobeColonyMedium);
        }
        #endregion

        #region 新建菌落小包
        /// <summary>
        /// 新建菌群小包
        /// </summary>
        /// <param name="_MicrobeColonyMedium">菌群小包实体</param>
        public void InsertMicrobeColonyMedium(Model.MicrobeColonyMedium _MicrobeColonyMedium)
        {
            // No value is returned, and the batch overload below reuses this same statement.
            SqlMapper.Insert("MicrobeColonyMedium.InsertMicrobeColonyMedium", _MicrobeColonyMedium);
        }
        #endregion

        #region
        /// <summary>
        /// 判断菌群小包是否成功保存
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public int SearchMicrobeColonyMediumCount(IList<long> Ids)
        {
            // Returns one int for the given ids, which a caller can compare with the number of
            // entities inserted.
            return SqlMapper.QueryForObject<int>("MicrobeColonyMedium.SearchMicrobeColonyMediumCount", Ids);
        }
        #endregion

        #region
        /// <summary>
        /// 获取菌落小包列表数据
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<Model.MicrobeColonyMedium> SearchMicrobeColonyMediumById(IList<long> Ids)
        {
            // Takes the same input as SearchMicrobeColonyMediumByContent but runs a different
            // statement.
            return SqlMapper.QueryForList<Model.MicrobeColonyMedium>("MicrobeColonyMedium.SearchMicrobeColonyMediumById", Ids);
        }
        #endregion

        #region
        /// <summary>
        /// 判断数据库中是否存在记录
        /// </summary>
        /// <returns>记录数</returns>
        public int CheckMicrobeColonyMediumExists(long Id, IList<long> MediumId, IList<short> Status, long ColonyId)
        {
            // Id and ColonyId are single longs, while MediumId and Status are lists. Keys must
            // match the statement's parameter names.
            IDictionary Pram = new Hashtable();
            Pram.Add("Id", Id);
            Pram.Add("MediumId", MediumId);
            Pram.Add("Status", Status);
            Pram.Add("ColonyId", ColonyId);
            return SqlMapper.QueryForObject<int>("MicrobeColonyMedium.CheckMicrobeColonyMediumExists", Pram);
        }
        #endregion

        #region
        /// <summary>
        /// 获取菌落小包列表数据
        /// </summary>
        /// <returns></returns>
        public IList<Model.MicrobeColonyMedium> GetMicrobeColonyMediumInfo(long Id, IList<long> MediumId, IList<short> Status, long ColonyId)
        {
            // Uses the same four keys as CheckMicrobeColonyMediumExists but returns entities
            // instead of a count.
            IDictionary Pram = new Hashtable();
            Pram.Add("Id", Id);
            Pram.Add("MediumId", MediumId);
            Pram.Add("Status", Status);
            Pram.Add("ColonyId", ColonyId);
            return SqlMapper.QueryForList<Model.MicrobeColonyMedium>("MicrobeColonyMedium.GetMicrobeColonyMediumInfo", Pram);
        }
        #endregion

        #region
        /// <summary>
        /// 更新菌群小包
        /// </summary>
        /// <param name="Insert">新建的菌群小包实体</param>
        /// <param name="Update">更新的菌群小包实体</param>
        /// <returns>int</returns>
        public int UpdateMicrobeColonyMedium(IList<Model.MicrobeColonyMedium> Insert, IList<Model.MicrobeColonyMedium> Update)
        {
            // Updates run first, then inserts, one statement per entity on whatever session the
            // mapper holds. A null list throws when enumerated, and two empty lists write nothing.
            foreach (Model.MicrobeColonyMedium _MicrobeColonyMedium in Update)
            {
                SqlMapper.Update("MicrobeColonyMedium.UpdateMicrobeColonyMedium", _MicrobeColonyMedium);
            }
            foreach (Model.MicrobeColonyMedium _MicrobeColonyMedium in Insert)
            {
                SqlMapper.Insert("MicrobeColonyMedium.InsertMicrobeColonyMedium", _MicrobeColonyMedium);
            }
            // Returns 1 whenever no exception escaped, regardless of how many rows changed.
            return 1;
        }
        #endregion

        #region
        /// <summary>
        /// 根据培养基获取菌群Id
        /// </summary>
        /// <returns>菌群Id列表</returns>
        public IList<long> GetColonyId(long MediumId)
        {
            // Each result row is mapped to a long, so the list holds one id per row returned for
            // the MediumId and is empty when none match.
            return SqlMapper.QueryForList<long>("MicrobeColonyMedium.GetColonyId", MediumId);
        }
        #endregion

    }
}
