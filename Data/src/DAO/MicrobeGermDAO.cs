/*
 * Gives the program database access to MicrobeGerm records by passing each method's arguments to a
 * named IBatisNet statement on the SqlMapper that the BaseIBatisDao base class exposes. The SQL is
 * not in this class; each method names a statement by its "MicrobeGerm." identifier. Every method
 * makes exactly one mapper call and returns that call's result unchanged, so the methods share no
 * state but the mapper. The two filter queries at the end pack their arguments into a Hashtable,
 * and the statements read them by key.
 */
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    /// <summary>
    /// MicrobeGerm的数据访问接口类
    /// </summary>
    public class MicrobeGermDAO : BaseIBatisDao
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public MicrobeGermDAO() : base("SqlMap.config"){}

        #region 公用方法
        /// <summary>
        /// 根据ID列表取值
        /// </summary>
        public MicrobeGerm SearchSingleMicrobeGerm(long Id)
        {
            // The long is the statement's only parameter, and the mapper builds one MicrobeGerm
            // from the row that comes back.
            MicrobeGerm varItem = SqlMapper.QueryForObject<MicrobeGerm>("MicrobeGerm.SearchSingleMicrobeGerm", Id);
            return varItem;
        }
        /// <summary>
        /// The passed MicrobeGerm is the parameter object, so its properties act as the filter, but
        /// each row is mapped to a PageKey rather than a full entity.
        /// </summary>
        public IList<PageKey> SearchMicrobeGermByWhere(MicrobeGerm _MicrobeGerm)
        {
            IList<PageKey> varItem = SqlMapper.QueryForList<PageKey>("MicrobeGerm.SearchMicrobeGermByWhere", _MicrobeGerm);
            return varItem;
        }
        /// <summary>
        /// The whole id list is one parameter object, so any loop over the ids happens in the
        /// mapped statement, and an empty list is passed on as it is.
        /// </summary>
        public IList<MicrobeGerm> SearchMicrobeGermByContent(IList<long> Ids)
        {
            IList<MicrobeGerm> varItem = SqlMapper.QueryForList<MicrobeGerm>("MicrobeGerm.SearchMicrobeGermByContent", Ids);
            return varItem;
        }

        /// <summary>
        /// 根据对象修改数据
        /// </summary>
        public int UpdateMicrobeGerm(MicrobeGerm _MicrobeGerm)
        {
            // Returns the affected-row count from the mapper, so 0 means no row matched the
            // object.
            return SqlMapper.Update("MicrobeGerm.UpdateMicrobeGerm", _MicrobeGerm);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        public void InsertMicrobeGerm(MicrobeGerm _MicrobeGerm)
        {
            // The mapper's Insert result is thrown away, so this method hands no generated key
            // back to the caller.
            SqlMapper.Insert("MicrobeGerm.InsertMicrobeGerm", _MicrobeGerm);
        }
               /// <summary>
        /// 按照列表查询记录数
        /// </summary>
        public int SearchMicrobeGermCount(IList<long> Ids)
        {
            // Takes the same id-list parameter as the list lookups, but the single value the
            // statement selects is read as an int.
            return SqlMapper.QueryForObject<int>("MicrobeGerm.SearchMicrobeGermCount", Ids);
        }

        /// <summary>
        /// Like SearchMicrobeGermByContent, this passes the id list whole, so the two differ only
        /// in which mapped statement runs.
        /// </summary>
        public IList<MicrobeGerm> SearchMicrobeGermById(IList<long> Ids)
        {
            IList<MicrobeGerm> varItem = SqlMapper.QueryForList<MicrobeGerm>("MicrobeGerm.SearchMicrobeGermById", Ids);
            return varItem;
        }
        #endregion

        #region 业务员自写方法
            /// <summary>
            /// 检查检索条件是否存在
            /// </summary>
            public int CheckMicrobeGermExists(long Id, IList<short> Status)
            {
                // Hashtable keys are matched by name and are case-sensitive, so renaming "Id" or
                // "Status" needs the same change in the mapped statement. Status goes in as a list
                // object and is not expanded here.
                IDictionary _Map = new System.Collections.Hashtable(); 
                _Map.Add("Id", Id);
                _Map.Add("Status", Status);
            
                // The int the statement produces is returned without checks, so what counts as
                // "exists" depends entirely on the statement.
                return SqlMapper.QueryForObject<int>("MicrobeGerm.CheckMicrobeGermExists", _Map);
            }

            /// <summary>
            /// 获取菌种名称
            /// </summary>
            public IList<MicrobeGerm> GetMicrobeGermInfo(long Id, IList<short> Status)
            {
                // Builds the same two keys as CheckMicrobeGermExists, so the check and this fetch
                // can share the same parameter names.
                IDictionary _Map = new System.Collections.Hashtable(); 
                _Map.Add("Id", Id);
                _Map.Add("Status", Status);
            
                return SqlMapper.QueryForList<MicrobeGerm>("MicrobeGerm.GetMicrobeGermInfo", _Map);
            }
        #endregion
    }
    
}
