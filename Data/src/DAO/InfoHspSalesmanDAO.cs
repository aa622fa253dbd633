/*
 * Wraps named IBatisNet mapped statements for the hospital–salesman relation table. Each method
 * forwards its argument to SqlMapper under an "InfoHspSalesman." statement id and returns the
 * mapper's result unchanged. The constructor hands "SqlMap.config" to the base class, which
 * supplies SqlMapper to every method. Single-entity calls run on their own, while the list
 * overload of UpdateInfoHspSalesman groups its updates and inserts in one transaction so that
 * either all apply or none do. Queries with several arguments pack them into a dictionary as the
 * parameter object.
 */
using System;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
namespace Data.DAO
{
    /// <summary>
    /// 功能:InfoHspSalesman(医院-销售员的关系信息表)  
    /// </summary>
    public class InfoHspSalesmanDAO: BaseIBatisDao
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public InfoHspSalesmanDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 方法功能： 获得InfoHspSalesman（医院-销售员的关系信息表）实体对象（根据字段查询）
        /// </summary>
        /// <param name="">语句Id是对应的实体类名。返回类型是单个实体对象</param>
        /// <returns>返回InfoHspSalesman</returns>
        public InfoHspSalesman SearchSingleInfoHspSalesman(long Id)
        {
            InfoHspSalesman _InfoHspSalesman = SqlMapper.QueryForObject<InfoHspSalesman>("InfoHspSalesman.SearchSingleInfoHspSalesman", Id);
            return _InfoHspSalesman;
            
        }
        /// <summary>
        /// 方法功能： 多条件查询InfoHspSalesman（医院-销售员的关系信息表）实体对象得到总数，用于分页
        /// </summary>
        ///  <param name="_InfoHspSalesman">InfoHspSalesman（医院-销售员的关系信息表）实体对象</param>
        ///<param name="">语句Id是对应的实体类名Search加By+类属性名。返回类型是IList<PageKey></param>
        /// <returns>返回IList<PageKey></returns>
        public IList<PageKey> SearchInfoHspSalesmanByWhere(InfoHspSalesman _InfoHspSalesman)
        {
            // Returns PageKey rows, not entities, for paging. The filter entity itself is the
            // parameter object, so its properties feed the query.
            IList<PageKey> _PageKey = SqlMapper.QueryForList<PageKey>("InfoHspSalesman.SearchInfoHspSalesmanByWhere", _InfoHspSalesman);
            return _PageKey;
            
        }


        /// <summary>
        /// 方法功能： 获得InfoHspSalesman（医院-销售员的关系信息表）实体对象（返回实体对象）
        /// </summary>
        /// <param name="">语句Id是对应的实体类名Search加By+类属性名。返回类型是实体对象</param>
        ///<param name="">语句Id是对应的实体类名Search加By+类属性名。返回类型是IList<PageKey></param>
        /// <returns>返回IList<InfoHspSalesman></returns>
        public IList<InfoHspSalesman> SearchInfoHspSalesmanByContent(IList<long> Ids)
        {
            // The whole id list is passed as one parameter object rather than queried id by id.
            IList<InfoHspSalesman> _InfoHspSalesman = SqlMapper.QueryForList<InfoHspSalesman>("InfoHspSalesman.SearchInfoHspSalesmanByContent", Ids);
                return _InfoHspSalesman;
        }

        /// <summary>
        /// 方法功能： 修改InfoHspSalesman（医院-销售员的关系信息表）实体对象
        /// </summary>
        /// <param name="_InfoHspSalesman">InfoHspSalesman 实体对象</param>
        /// <param name="">语句Id是对应的实体类名Update加By+类属性名。返回类型是void</param>
        public int UpdateInfoHspSalesman(InfoHspSalesman _InfoHspSalesman)
        {
            
            // Returns the mapper's affected-row count, which the list overload below sums to check
            // its updates.
            return SqlMapper.Update("InfoHspSalesman.UpdateInfoHspSalesman", _InfoHspSalesman);
        }

        /// <summary>
        /// 方法功能： 插入InfoHspSalesman（医院-销售员的关系信息表）实体对象
        /// </summary>
        /// <param name="">语句Id是对应的实体类名Insert加By+类属性名。返回类型是void</param>
        public void InsertInfoHspSalesman(InfoHspSalesman _InfoHspSalesman)
        {
            SqlMapper.Insert("InfoHspSalesman.InsertInfoHspSalesman", _InfoHspSalesman);
        }


        /// <summary>
        /// 方法功能： 根据主键对应的实体类集合得到记录数用于验证。
        /// </summary>
        ///  <param name="">语句Id是对应的实体类名Search加By+类属性名+Count。返回类型是int</param>
        /// <returns>返回int</returns>
        public int SearchInfoHspSalesmanCount(IList<long> Ids)
        {
            // Reads the statement result as a single int, a count for the given id list.
            return SqlMapper.QueryForObject<int>("InfoHspSalesman.SearchInfoHspSalesmanCount", Ids);
        }

        /// <summary>
        /// 方法功能： 根据主键对应的实体类集合 得到实体类集合
        /// </summary>
        ///  <param name="">语句Id是对应的实体类名Search加By+类属性名。返回类型是</param>
        /// <returns>返回IList<InfoHspSalesman></returns>
        public IList<InfoHspSalesman> SearchInfoHspSalesmanById(IList<long> Ids)
        {
            IList<InfoHspSalesman> _InfoHspSalesman = SqlMapper.QueryForList<InfoHspSalesman>("InfoHspSalesman.SearchInfoHspSalesmanById", Ids);
            return _InfoHspSalesman;

        }






        /// <summary>
        /// 判断相同医院和登录用户、审核状态申请中，重复
        /// </summary>
        /// <param name="Status">审核状态</param>
        /// <param name="HspId">医院</param>
        /// <param name="UserId">申请用户</param>
        /// <returns>存在，返回1；不存在返回0</returns>
        public int CheckInfoHspSalesmanExists(long Id, IList<short> Status, IList<int> HspId, long UserId)
        {
            // The keys become the named parameters of the mapped statement, so renaming one must
            // be matched in the statement map. Status and HspId go in as lists, Id and UserId as
            // scalars.
            IDictionary<string, object> _ID = new Dictionary<string, object>();
            _ID.Add("Id", Id);
            _ID.Add("Status", Status);
            _ID.Add("HspId", HspId);
            _ID.Add("UserId", UserId);
            return SqlMapper.QueryForObject<int>("InfoHspSalesman.CheckInfoHspSalesmanExists", _ID);
        }


        /// <summary>
        /// 查询医院-销售员的关系信息表
        /// </summary>
        public IList<GetInfoHspSalesmanInfo> GetInfoHspSalesmanInfo(long Id, IList<short> Status, IList<int> HspId, long UserId,string ApplyHspName = "", string ApplyHspCode = "", string ApplyHspPyName = "")
        {
            // The three name filters default to empty strings rather than null, so the dictionary
            // always carries all seven keys.
            IDictionary<string, object> _ID = new Dictionary<string, object>();
            _ID.Add("Id", Id);
            _ID.Add("Status", Status);
            _ID.Add("HspId", HspId);
            _ID.Add("UserId", UserId);
            _ID.Add("ApplyHspName", ApplyHspName);
            _ID.Add("ApplyHspCode", ApplyHspCode);
            _ID.Add("ApplyHspPyName", ApplyHspPyName);
            return SqlMapper.QueryForList<GetInfoHspSalesmanInfo>("InfoHspSalesman.GetInfoHspSalesmanInfo", _ID);
        }






        /// <summary>
        /// 审核
        /// </summary>
        /// <returns>1 成功，-1 失败（全部回滚）</returns>
        public int UpdateInfoHspSalesman(IList<InfoHspSalesman> _Insert, IList<InfoHspSalesman> _Update)
        {
            int iTmp = 0;
            // Passes true to BeginTransaction only when SqlMapper has no local session yet;
            // otherwise it passes false.
            ISqlMapSession session = SqlMapper.LocalSession == null ? SqlMapper.BeginTransaction(true) : SqlMapper.BeginTransaction(false);
            try
            {
                // Sums the affected rows across all updates before any insert runs.
                foreach(InfoHspSalesman _Model in _Update)
                {
                    iTmp = iTmp + SqlMapper.Update("InfoHspSalesman.UpdateInfoHspSalesman", _Model);
                }
                // The total must equal the number of models. With 3 models where one matches no
                // row, iTmp is 2, not 3, so everything rolls back and -1 is returned before any
                // insert. An empty _Update gives 0 == 0 and proceeds.
                if (!iTmp.Equals(_Update.Count))
                {
                    session.RollBackTransaction(false);
                    return -1;
                }

                // Inserts run only after the update check has passed, inside the same transaction.
                foreach (InfoHspSalesman _Model in _Insert)
                {
                    SqlMapper.Insert("InfoHspSalesman.InsertInfoHspSalesman", _Model);
                }
                // Commits only after every update and insert has returned without throwing.
                session.CommitTransaction(false);
            }
            catch (Exception)
            {
                // Any exception, including a null list reaching a foreach, rolls back all work
                // done so far and yields -1 instead of propagating.
                session.RollBackTransaction(false);
                return -1;
            }
            finally
            {
                // Runs on every exit path, including both -1 returns, to complete the session
                // begun above.
                session.Complete();
            }
            return 1;
        }

    }
}
