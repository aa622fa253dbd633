/*
 * Maps calls on MachineNewsletter records onto the "MachineNewsletter.<name>" statements of the
 * "SqlMap.config" iBatis setup through the base DAO's SqlMapper. Filtered searches return PageKey
 * rows, and id lists load full entities. The check and info methods pack the same four filter
 * lists into a Hashtable: one returns a count and the other the matching rows. No method opens a
 * session or transaction.
 */
using IBatisNet.DataMapper;
using System;
using System.Collections;
using System.Collections.Generic;
namespace Data.DAO
{
    /// <summary>
    /// MachineNewsletter dao
    /// </summary>
    public class MachineNewsletterDAO : Common.BaseIBatisDao
    {
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public MachineNewsletterDAO()
            : base("SqlMap.config") { }

        #region 获取单条小包
        /// <summary>
        /// 获取单条小包
        /// </summary>
        /// <param name="Id">编号</param>
        /// <returns>IList</returns>
        public IList<Model.MachineNewsletter> SearchSingleMachineNewsletter(long Id)
        {
            // This lookup uses QueryForList, so every row the statement returns for the id comes
            // back, and the list is empty when none match.
            return SqlMapper.QueryForList<Model.MachineNewsletter>("MachineNewsletter.SearchSingleMachineNewsletter", Id);
        }
        #endregion

        #region 根据查询条件查询
        /// <summary>
        /// 根据查询条件查询
        /// </summary>
        /// <param name="_MachineNewsletter"></param>
        /// <returns></returns>
        public IList<Common.PageKey> SearchMachineNewsletterByWhere(Model.MachineNewsletter _MachineNewsletter)
        {
            // Filter fields come from the entity's properties, and the result holds PageKey rows,
            // not full MachineNewsletter objects.
            return SqlMapper.QueryForList<Common.PageKey>("MachineNewsletter.SearchMachineNewsletterByWhere", _MachineNewsletter);
        }
        #endregion

        #region 获取小包列表数据
        /// <summary>
        /// 获取小包列表数据
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<Model.MachineNewsletter> SearchMachineNewsletterByContent(IList<long> Ids)
        {
            // The id list is passed as the parameter object as a whole.
            return SqlMapper.QueryForList<Model.MachineNewsletter>("MachineNewsletter.SearchMachineNewsletterByContent", Ids);
        }
        #endregion

        #region 更新小包
        /// <summary>
        /// 更新小包
        /// </summary>
        /// <param name="_MachineNewsletter">小包实体</param>
        /// <returns>int</returns>
        public int UpdateMachineNewsletter(Model.MachineNewsletter _MachineNewsletter)
        {
            // Returns the affected row count from the mapper's Update.
            return SqlMapper.Update("MachineNewsletter.UpdateMachineNewsletter", _MachineNewsletter);
        }
        #endregion

        #region 新建小包
        /// <summary>
        /// 新建小包
        /// </summary>
        /// <param name="_MachineNewsletter">小包实体</param>
        public void InsertMachineNewsletter(Model.MachineNewsletter _MachineNewsletter)
        {
            // Nothing is returned, so a caller can confirm saved rows only through
            // SearchMachineNewsletterCount.
            SqlMapper.Insert("MachineNewsletter.InsertMachineNewsletter", _MachineNewsletter);
        }
        #endregion

        #region
        /// <summary>
        /// 判断小包是否成功保存
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public int SearchMachineNewsletterCount(IList<long> Ids)
        {
            // Yields one int for the id list, which a caller can compare with how many entities it
            // inserted.
            return SqlMapper.QueryForObject<int>("MachineNewsletter.SearchMachineNewsletterCount", Ids);
        }
        #endregion

        #region
        /// <summary>
        /// 获取小包列表数据
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<Model.MachineNewsletter> SearchMachineNewsletterById(IList<long> Ids)
        {
            // Takes the same input as SearchMachineNewsletterByContent but runs the ById
            // statement.
            return SqlMapper.QueryForList<Model.MachineNewsletter>("MachineNewsletter.SearchMachineNewsletterById", Ids);
        }
        #endregion

        #region
        /// <summary>
        /// 判断数据库中是否存在记录
        /// </summary>
        /// <returns>记录数</returns>
        public int CheckMachineNewsletterExists(IList<Int32> MachineId, IList<short> Type, IList<short> FlagServer, IList<short> DcType)
        {
            // The keys name the parameters inside the mapped statement and must match its
            // spelling. Each list is stored as one value.
            IDictionary Pram = new Hashtable();
            Pram.Add("MachineId", MachineId);
            Pram.Add("Type", Type);
            Pram.Add("FlagServer", FlagServer);
            Pram.Add("DcType", DcType);
            return SqlMapper.QueryForObject<int>("MachineNewsletter.CheckMachineNewsletterExists", Pram);
        }
        #endregion

        #region
        /// <summary>
        /// 获取小包列表数据
        /// </summary>
        /// <returns></returns>
        public IList<Model.MachineNewsletter> GetMachineNewsletterInfo(IList<Int32> MachineId, IList<short> Type, IList<short> FlagServer, IList<short> DcType)
        {
            // Built with the same four keys as CheckMachineNewsletterExists, so both statements
            // receive identical parameters; this one returns entities rather than a count.
            IDictionary Pram = new Hashtable();
            Pram.Add("MachineId", MachineId);
            Pram.Add("Type", Type);
            Pram.Add("FlagServer", FlagServer);
            Pram.Add("DcType", DcType);
            return SqlMapper.QueryForList<Model.MachineNewsletter>("MachineNewsletter.GetMachineNewsletterInfo", Pram);
        }
        #endregion

    }
}
