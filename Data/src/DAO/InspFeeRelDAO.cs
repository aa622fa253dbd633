/*
 * Reads and writes fee relationship records, each linking a main fee item to the item it belongs
 * to, through iBATIS mapped statements in the InspFeeRel namespace. The query methods pass the
 * statement one of four things: a single id, a list of ids, the entity itself, or a Hashtable of
 * filters. They return what the mapper yields without further processing. The batch
 * UpdateInspFeeRel overload writes all updates and then all inserts inside one transaction, so the
 * set commits or rolls back as a whole.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class InspFeeRelDAO:BaseIBatisDao
    {

        /// <summary>
        /// Only hands the configuration name SqlMap.config to BaseIBatisDao; no other setup happens
        /// here.
        /// </summary>
        public InspFeeRelDAO()
            : base("SqlMap.config")
        {
           
        }

        public InspFeeRel SearchSingleInspFeeRel(long Id)
        {
            InspFeeRel _InspFeeRel = SqlMapper.QueryForObject<InspFeeRel>("InspFeeRel.SearchSingleInspFeeRel", Id);
            return _InspFeeRel;
        }

        public IList<PageKey> SearchInspFeeRelByWhere(InspFeeRel _InspFeeRel)
        {
            // Returns keys rather than full rows; the full records for a chosen list of ids come
            // from SearchInspFeeRelByContent.
            IList<PageKey> _InspFeeRelKeys = SqlMapper.QueryForList<PageKey>("InspFeeRel.SearchInspFeeRelByWhere", _InspFeeRel);
            return _InspFeeRelKeys;
        }

        public IList<InspFeeRel> SearchInspFeeRelByContent(IList<long> Ids)
        {
            IList<InspFeeRel> _InspFeeRels = SqlMapper.QueryForList<InspFeeRel>("InspFeeRel.SearchInspFeeRelByContent", Ids);
            return _InspFeeRels;
        }

        public int UpdateInspFeeRel(InspFeeRel _InspFeeRel)
        {
            return SqlMapper.Update("InspFeeRel.UpdateInspFeeRel", _InspFeeRel);
        }

        public void InsertInspFeeRel(InspFeeRel _InspFeeRel)
        {
            SqlMapper.Insert("InspFeeRel.InsertInspFeeRel", _InspFeeRel);
        }

        public int SearchInspFeeRelCount(IList<long> Ids)
        {
            // Counts rows for the same kind of id list that SearchInspFeeRelById loads.
            return SqlMapper.QueryForObject<int>("InspFeeRel.SearchInspFeeRelCount", Ids);
        }

        public IList<InspFeeRel> SearchInspFeeRelById(IList<long> Ids)
        {
            IList<InspFeeRel> _InspFeeRels = SqlMapper.QueryForList<InspFeeRel>("InspFeeRel.SearchInspFeeRelById", Ids);
            return _InspFeeRels;
        }

        /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <param name="Id">0-忽略、>0-根据Id判断是否存在</param>
        /// <param name="MainFee">0-忽略、>0-主项目Id</param>
        /// <param name="BelongFee">0-忽略、>0-所属项目Id</param>
        /// <param name="HspId"></param>
        /// <param name="Status"></param>
        /// <returns>大于0存在，否则不存在</returns>
        public int CheckInspFeeRelExists(long Id, long MainFee, long BelongFee, IList<int> HspId, IList<short> Status)
        {
            // The Hashtable keys must match the parameter names the mapped statement reads. The
            // zero-means-ignore rule is applied there, not here, and null HspId or Status lists
            // are passed through unchanged.
            IDictionary where = new Hashtable();
            where.Add("Id", Id);
            where.Add("MainFee", MainFee);
            where.Add("BelongFee", BelongFee);
            where.Add("HspId", HspId);
            where.Add("Status", Status);

            return SqlMapper.QueryForObject<int>("InspFeeRel.CheckInspFeeRelExists", where);
        }

        /// <summary>
        /// 获取项目缴费关系
        /// </summary>
        /// <param name="Id">0-忽略、>0-根据Id判断是否存在</param>
        /// <param name="MainFee">0-忽略、>0-主项目Id</param>
        /// <param name="BelongFee">0-忽略、>0-所属项目Id</param>
        /// <param name="HspId"></param>
        /// <param name="Status"></param>
        /// <param name="MainFees">空值-忽略、非空-根据主项目Id查找</param>
        /// <returns></returns>
        public IList<InspFeeRel> GetInspFeeRelInfo(long Id, long MainFee, long BelongFee, IList<int> HspId, IList<short> Status, IList<long> MainFees=null)
        {
            // Same filter map as CheckInspFeeRelExists plus MainFees, which is added even when
            // null, so the statement always sees the key.
            IDictionary where = new Hashtable();
            where.Add("Id", Id);
            where.Add("MainFee", MainFee);
            where.Add("BelongFee", BelongFee);
            where.Add("HspId", HspId);
            where.Add("Status", Status);
            where.Add("MainFees", MainFees);

            return SqlMapper.QueryForList<InspFeeRel>("InspFeeRel.GetInspFeeRelInfo", where);
        }

        /// <summary>
        /// 根据主项目FeeID获取关系
        /// </summary>
        /// <param name="MainFee"></param>
        /// <returns></returns>
        public IList<ComparerM> GetInspFeeRelByMain(long MainFee)
        {
           // Maps rows into ComparerM instead of InspFeeRel, so the statement's result map must
           // target that type.
           return SqlMapper.QueryForList<ComparerM>("InspFeeRel.GetInspFeeRelByMain", MainFee);
        }

        /// <summary>
        /// 更新或者新建缴费关系
        /// </summary>
        /// <param name="_Insert"></param>
        /// <param name="_Update"></param>
        /// <returns>1 成功，-1 失败（全部回滚）</returns>
        public int UpdateInspFeeRel(IList<InspFeeRel> _Insert, IList<InspFeeRel> _Update)
        {
            // With no session open, BeginTransaction(true) also opens a connection; otherwise the
            // existing session is reused without opening another.
            ISqlMapSession session = SqlMapper.LocalSession == null ? SqlMapper.BeginTransaction(true) : SqlMapper.BeginTransaction(false);
            try
            {
                // Updates run before inserts. A null list throws inside the try, so it is rolled
                // back and reported as -1 like any other failure, while empty lists simply commit
                // nothing.
                foreach (InspFeeRel _item in _Update)
                {
                    SqlMapper.Update("InspFeeRel.UpdateInspFeeRel", _item);
                }

                foreach (InspFeeRel _item in _Insert)
                {
                    SqlMapper.Insert("InspFeeRel.InsertInspFeeRel", _item);
                }
                session.CommitTransaction(false);
            }
            catch (Exception)
            {
                // The exception is swallowed, so callers learn only that the whole batch was
                // undone.
                session.RollBackTransaction(false);
                return -1;
            }
            finally
            {
                // Runs on success and failure alike, ending the session that was begun above.
                session.Complete();
            }

            return 1;
        }
    }
}
