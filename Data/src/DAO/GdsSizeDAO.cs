/*
 * Runs named statements from the iBATIS SQL map configured by SqlMap.config, all under the GdsSize
 * prefix, to read and write size records tied to goods. Most methods hand their argument straight
 * to one mapped statement and return its result unchanged. CheckGdsSizeExists first packs four
 * lists into a hashtable keyed by name for a single count query. UpdateGdsSizeList is the only
 * method that groups several writes in one transaction, running every update before any insert and
 * reporting 1 or -1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data.Model;
using Data.Common;
using IBatisNet.DataMapper;

namespace Data.DAO
{
    /// <summary>
    /// 商品警戒线尺码
    ///</summary>
    public class GdsSizeDAO : BaseIBatisDao
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public GdsSizeDAO() : base("SqlMap.config") { }

        #region 领域方法

        /// <summary>
        /// 根据ID查询出单个商品警戒线尺码数据
        /// </summary>
        /// <param name="Id">ID</param>
        /// <returns>商品警戒线尺码实体</returns>
        public GdsSize SearchSingleGdsSize(long Id)
        {
            //调用基类方法
            GdsSize _GdsSize = SqlMapper.QueryForObject<GdsSize>("GdsSize.SearchSingleGdsSize", Id);
            //返回处理结果
            return _GdsSize;
        }

        /// <summary>
        /// 根据条件分页获取商品警戒线尺码数据
        /// </summary>
        /// <param name="_GdsSize">查询条件</param>
        /// <returns>商品警戒线尺码数据集合</returns>
        public IList<PageKey> SearchGdsSizeByWhere(GdsSize _GdsSize)
        {
            //调用基类方法
            IList<PageKey> _GdsSizelist = SqlMapper.QueryForList<PageKey>("GdsSize.SearchGdsSizeByWhere", _GdsSize);
            //返回处理结果
            return _GdsSizelist;
        }

        /// <summary>
        /// 根据ID分页获取商品警戒线尺码数据
        /// </summary>
        /// <param name="Ids">ID查询条件</param>
        /// <returns>商品警戒线尺码数据集合</returns>
        public IList<GdsSize> SearchGdsSizeByContent(IList<long> Ids)
        {
            //调用基类方法
            IList<GdsSize> _GdsSizelist = SqlMapper.QueryForList<GdsSize>("GdsSize.SearchGdsSizeByContent", Ids);
            //返回处理结果
            return _GdsSizelist;
        }

        /// <summary>
        /// 更新商品警戒线尺码
        /// </summary>
        /// <param name="_GdsSize">商品警戒线尺码实体</param>
        /// <returns>影响行数</returns>
        public int UpdateGdsSize(GdsSize _GdsSize)
        {
            //调用基类方法
            int result = SqlMapper.Update("GdsSize.UpdateGdsSize", _GdsSize);
            //返回处理结果
            return result;
        }

        #endregion

        #region 待开发领域方法

        /// <summary>
        /// 插入商品警戒线尺码
        /// </summary>
        /// <param name="_GdsSize">商品警戒线尺码实体</param>
        public void InsertGdsSize(GdsSize _GdsSize)
        {
            //调用基类方法
            SqlMapper.Insert("GdsSize.InsertGdsSize", _GdsSize);
        }

        /// <summary>
        /// 根据ID验证商品警戒线尺码是否存在
        /// </summary>
        /// <param name="Ids">ID</param>
        /// <returns>数量</returns>
        public int SearchGdsSizeCount(IList<long> Ids)
        {
            //调用基类方法
            int result = SqlMapper.QueryForObject<int>("GdsSize.SearchGdsSizeCount", Ids);
            //返回处理结果
            return result;
        }

        /// <summary>
        /// 根据ID查询商品警戒线尺码
        /// </summary>
        /// <param name="Ids">ID集</param>
        /// <returns>商品警戒线尺码实体集</returns>
        public IList<GdsSize> SearchGdsSizeById(IList<long> Ids)
        {
            //调用基类方法
            IList<GdsSize> _GdsSizelist = SqlMapper.QueryForList<GdsSize>("GdsSize.SearchGdsSizeById", Ids);
            //返回处理结果
            return _GdsSizelist;
        }

        #endregion

        #region 业务领域逻辑方法

        /// <summary>
        /// 验证商品尺码是否已经存在
        /// </summary>
        /// <param name="Id">ID</param>
        /// <param name="SizeId">商品尺码</param>
        /// <param name="GdsBasisId">商品ID</param>
        /// <param name="Status">状态</param>
        /// <returns>数量</returns>
        public int CheckGdsSizeExists(IList<int> Id, IList<int> SizeId, IList<int> GdsBasisId, IList<Int16> Status)
        {
            //获取参数
            IDictionary _DataParms = new System.Collections.Hashtable();
            // The mapped statement reads each list by these exact key names; Hashtable accepts a
            // null value, so a null list is still added under its key.
            _DataParms.Add("Id", Id);
            _DataParms.Add("SizeId", SizeId);
            _DataParms.Add("GdsBasisId", GdsBasisId);
            _DataParms.Add("Status", Status);
            //调用基类方法
            int result = SqlMapper.QueryForObject<int>("GdsSize.CheckGdsSizeExists", _DataParms);
            //返回处理结果
            return result;
        }
        /// <summary>
        /// 根据ID查询商品尺码
        /// </summary>
        /// <param name="GdsBasisId">产品ID</param>
        /// <returns></returns>
        public IList<ComparerM> BasGdsSizeByGdsBasisId(int GdsBasisId)
        {
            //调用基类方法
            IList<ComparerM> _GdsSizelist = SqlMapper.QueryForList<ComparerM>("GdsSize.BasGdsSizeByGdsBasisId", GdsBasisId);
            //返回处理结果
            return _GdsSizelist;
        }

        /// <summary>
        /// 尺码
        /// </summary>
        /// <param name="_Insert">插入数据</param>
        /// <param name="_Update">修改数据</param>
        /// <returns></returns>
        public int UpdateGdsSizeList(IList<GdsSize> _Insert, IList<GdsSize> _Update)
        {
            // Running sum of affected-row counts from the updates below.
            int iTmp = 0;//临时结果
            // With no session open on this thread, BeginTransaction(true) also opens a connection;
            // otherwise false starts the transaction on the connection already held.
            ISqlMapSession session = SqlMapper.LocalSession == null ? SqlMapper.BeginTransaction(true) : SqlMapper.BeginTransaction(false);
            try
            {
                // Each update's affected-row count is added, so three updates that each match one
                // row give iTmp = 3.
                foreach (GdsSize _GdsSize in _Update)
                    iTmp = iTmp + SqlMapper.Update("GdsSize.UpdateGdsSize", _GdsSize);
                // A mismatch, e.g. one of three entities matching no row so iTmp = 2, undoes every
                // update and skips all inserts; an empty _Update gives 0 = 0 and carries on.
                if (!iTmp.Equals(_Update.Count))
                {
                    // False keeps the connection open here; it is released by Complete in the
                    // finally block.
                    session.RollBackTransaction(false);
                    // The early return still passes through finally, so the session is completed.
                    return -1;
                }
                // Inserts run only after every update matched exactly one row on average; their
                // results are not counted.
                foreach (GdsSize _GdsSize in _Insert)
                    SqlMapper.Insert("GdsSize.InsertGdsSize", _GdsSize);
                // Updates and inserts become visible together only at this commit.
                session.CommitTransaction(false);
            }
            catch (Exception)
            {
                // Any exception from an update, an insert or a null list is caught, everything is
                // rolled back, and the caller sees only -1 with no exception detail.
                session.RollBackTransaction(false);
                return -1;
            }
            finally
            {
                // Runs on every path, success, mismatch or exception, to end the session.
                session.Complete();
            }
            // 1 means all updates matched and all inserts were committed; actual counts are not
            // returned.
            return 1;
        }

        /// <summary>
        /// 查询商品产品尺码
        /// </summary>
        /// <param name="GdsBasisId">商品产品ID</param>
        /// <returns></returns>
        public IList<int> GetSizeByGdsBasisId(int GdsBasisId)
        {
            //调用基类方法
            IList<int> _GdsSizelist = SqlMapper.QueryForList<int>("GdsSize.GetSizeByGdsBasisId", GdsBasisId);
            //返回处理结果
            return _GdsSizelist;
        }
        #endregion
    }
}
