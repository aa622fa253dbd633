/*
 * Stores and queries Jasper report records through mapped statements in the InfoJasper namespace.
 * Simple methods pass an Id, an Id list or the entity directly to the mapper. The existence check
 * and the info query share a dictionary holding Id and the WgpId list. The batch overload of
 * UpdateInfoJasper inserts, updates and deletes inside one transaction, checks each phase's row
 * count, and commits only when all three match, returning 1, a phase code or -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
namespace Data.DAO
{
    /// <summary>
    /// 功能:InfoJasper(Jasper报表信息)  
    /// </summary>
    public class InfoJasperDAO: BaseIBatisDao
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public InfoJasperDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 方法功能： 获得InfoJasper（Jasper报表信息）实体对象（根据字段查询）
        /// </summary>
        /// <param name="">语句Id是对应的实体类名。返回类型是单个实体对象</param>
        /// <returns>返回InfoJasper</returns>
        public InfoJasper SearchSingleInfoJasper(long Id)
        {
            // The Id is the only parameter object, so a missing report yields no mapped object.
            InfoJasper _InfoJasper = SqlMapper.QueryForObject<InfoJasper>("InfoJasper.SearchSingleInfoJasper", Id);
            return _InfoJasper;
            
        }
        /// <summary>
        /// 方法功能： 多条件查询InfoJasper（Jasper报表信息）实体对象得到总数，用于分页
        /// </summary>
        ///  <param name="_InfoJasper">InfoJasper（Jasper报表信息）实体对象</param>
        ///<param name="">语句Id是对应的实体类名Search加By+类属性名。返回类型是IList<PageKey></param>
        /// <returns>返回IList<PageKey></returns>
        public IList<PageKey> SearchInfoJasperByWhere(InfoJasper _InfoJasper)
        {
            // The entity's properties serve as the query conditions and only PageKey rows are
            // returned.
            IList<PageKey> _PageKey = SqlMapper.QueryForList<PageKey>("InfoJasper.SearchInfoJasperByWhere", _InfoJasper);
            return _PageKey;
            
        }


        /// <summary>
        /// 方法功能： 获得InfoJasper（Jasper报表信息）实体对象（返回实体对象）
        /// </summary>
        /// <param name="">语句Id是对应的实体类名Search加By+类属性名。返回类型是实体对象</param>
        ///<param name="">语句Id是对应的实体类名Search加By+类属性名。返回类型是IList<PageKey></param>
        /// <returns>返回IList<InfoJasper></returns>
        public IList<InfoJasper> SearchInfoJasperByContent(IList<long> Ids)
        {
            IList<InfoJasper> _InfoJasper = SqlMapper.QueryForList<InfoJasper>("InfoJasper.SearchInfoJasperByContent", Ids);
                return _InfoJasper;
        }

        /// <summary>
        /// 方法功能： 修改InfoJasper（Jasper报表信息）实体对象
        /// </summary>
        /// <param name="_InfoJasper">InfoJasper 实体对象</param>
        /// <param name="">语句Id是对应的实体类名Update加By+类属性名。返回类型是void</param>
        public int UpdateInfoJasper(InfoJasper _InfoJasper)
        {
            
            // Returns the affected-row count; the batch overload sums these counts to verify its
            // update phase.
            return SqlMapper.Update("InfoJasper.UpdateInfoJasper", _InfoJasper);
        }

        /// <summary>
        /// 方法功能： 插入InfoJasper（Jasper报表信息）实体对象
        /// </summary>
        /// <param name="">语句Id是对应的实体类名Insert加By+类属性名。返回类型是void</param>
        public void InsertInfoJasper(InfoJasper _InfoJasper)
        {
            // The insert result is discarded; the batch overload confirms its inserts with
            // SearchInfoJasperCount instead.
            SqlMapper.Insert("InfoJasper.InsertInfoJasper", _InfoJasper);
        }


        /// <summary>
        /// 方法功能： 根据主键对应的实体类集合得到记录数用于验证。
        /// </summary>
        ///  <param name="">语句Id是对应的实体类名Search加By+类属性名+Count。返回类型是int</param>
        /// <returns>返回int</returns>
        public int SearchInfoJasperCount(IList<long> Ids)
        {
            // The count over a key list is what the batch overload compares with the number of
            // entities it inserted.
            return SqlMapper.QueryForObject<int>("InfoJasper.SearchInfoJasperCount", Ids);
        }

        /// <summary>
        /// 方法功能： 根据主键对应的实体类集合 得到实体类集合
        /// </summary>
        ///  <param name="">语句Id是对应的实体类名Search加By+类属性名。返回类型是</param>
        /// <returns>返回IList<InfoJasper></returns>
        public IList<InfoJasper> SearchInfoJasperById(IList<long> Ids)
        {
            IList<InfoJasper> _InfoJasper = SqlMapper.QueryForList<InfoJasper>("InfoJasper.SearchInfoJasperById", Ids);
            return _InfoJasper;

        }






        /// <summary>
        /// 判断该报表id是否已添加该机构名称、省名
        /// </summary>
        /// <param name="WgpId">机构名称Id</param>
        /// <returns>存在，返回1；不存在返回0</returns>
        public int CheckInfoJasperExists(long Id, IList<int> WgpId)
        {
            IDictionary<string, object> _ID = new Dictionary<string, object>();
            _ID.Add("Id", Id);
            _ID.Add("WgpId", WgpId);
            // Id goes in as a single value and WgpId as a list under fixed key names that the
            // mapped statement reads.
            return SqlMapper.QueryForObject<int>("InfoJasper.CheckInfoJasperExists", _ID);
        }


        /// <summary>
        /// 查询Jasper报表信息
        /// </summary>
        public IList<InfoJasper> GetInfoJasperInfo(long Id, IList<int> WgpId)
        {
            IDictionary<string, object> _ID = new Dictionary<string, object>();
            _ID.Add("Id", Id);
            _ID.Add("WgpId", WgpId);
            return SqlMapper.QueryForList<InfoJasper>("InfoJasper.GetInfoJasperInfo", _ID);
        }






        /// <summary>
        /// 保存
        /// </summary>
        /// <returns>失败：-1</returns>
        public int UpdateInfoJasper(IList<InfoJasper> listInsert, IList<InfoJasper> listUpdate, IList<long> DelId)
        {
            ISqlMapper mapper = this.SqlMapper;
            short PRE_RESULT = 1;
            int Nums = 0;//新增

            // Unlike the hospital transactions, this calls the parameterless BeginTransaction
            // without first checking for an existing local session.
            ISqlMapSession session = mapper.BeginTransaction();

            try
            {
                // A phase with an empty list is skipped, and a null list throws on Count inside
                // the try and ends as -1.
                if (PRE_RESULT.Equals((short)1) && listInsert.Count > 0)
                {
                    Nums = 0;
                    foreach (InfoJasper _Model in listInsert)
                    {
                        mapper.Insert("InfoJasper.InsertInfoJasper", _Model);
                    }
                    IList<long> SearchIds = listInsert.Select(key => key.Id).ToList();
                    // The count over the new entities' Ids must equal the list length, otherwise
                    // the batch rolls back with -2.
                    Nums = mapper.QueryForObject<int>("InfoJasper.SearchInfoJasperCount", SearchIds);
                    if (Nums.Equals(listInsert.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        PRE_RESULT = -2;
                    }
                }

                if (PRE_RESULT.Equals((short)1) && listUpdate.Count > 0)
                {
                    Nums = 0;
                    foreach (InfoJasper _Model in listUpdate)
                    {
                        // Summed update counts must equal listUpdate.Count; for two entities where
                        // one matches no row the sum is 1 and the result is -3.
                        Nums += mapper.Update("InfoJasper.UpdateInfoJasper", _Model);
                    }
                    if (Nums.Equals(listUpdate.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        PRE_RESULT = -3;
                    }
                }

                if (PRE_RESULT.Equals((short)1) && DelId.Count > 0)
                {
                    Nums = 0;
                    // A single delete statement takes the whole Id list, and its row count must
                    // equal DelId.Count: with DelId {5, 7} and only 5 present it returns 1, so the
                    // result is -4.
                    Nums = mapper.Delete("InfoJasper.DeleteInfoJasperById", DelId);
                    if (Nums.Equals(DelId.Count) == false)
                    {
                        session.RollBackTransaction(false);
                        PRE_RESULT = -4;
                    }
                }
                // Commit happens only if all three phases kept the result at 1, so a partial batch
                // is never committed.
                if (PRE_RESULT.Equals((short)1))
                    session.CommitTransaction(false);
            }
            catch (Exception)
            {
                // Nothing is logged here, unlike the hospital transactions, so the caller sees
                // only -1.
                session.RollBackTransaction(false);
                PRE_RESULT = -1;
            }
            finally
            {
                // Complete runs after a commit, a rollback or an exception, closing out the
                // session begun above.
                session.Complete();
            }

            // The short result widens to int: 1 for success, -2 to -4 for the failing phase, -1
            // for an exception.
            return PRE_RESULT;
        }

        /// <summary>
        /// 查询Jasper报表信息ByUserId
        /// </summary>
        /// <param name="UserId">用户id</param>
        public IList<InfoJasper> GetInfoJasperInfoByUserId(long UserId)
        {
            // UserId is passed directly as the parameter object and a list of report entities
            // comes back.
            return SqlMapper.QueryForList<InfoJasper>("InfoJasper.GetInfoJasperInfoByUserId", UserId);
        }
    }
}
