/*
 * Reads and writes size (尺码) records through GdsSizeInfo mapped statements, using the SqlMapper
 * from BaseIBatisDao. Most methods pass an Id, a name, an entity, an Id list or a small Hashtable
 * straight to one statement and return its result. The list overload of UpdateGdsSizeInfo inserts
 * and updates batches in one transaction and confirms the inserts by counting their Ids. It
 * returns 1 on commit, -2 or -3 for a failed step, or -1 on exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data.Model;
using Data.Common;
using System.Data.SqlClient;

namespace Data.DAO
{
    /// <summary>
    /// 商品尺码信息
    ///</summary>
    public class GdsSizeInfoDAO : BaseIBatisDao
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public GdsSizeInfoDAO() : base("SqlMap.config") { }

        #region 领域方法

        /// <summary>
        /// 根据ID查询出单个商品尺码信息数据
        /// </summary>
        /// <param name="Id">ID</param>
        /// <returns>商品尺码信息实体</returns>
        public GdsSizeInfo SearchSingleGdsSizeInfo(long Id)
        {
            //调用基类方法
            GdsSizeInfo _GdsSizeInfo = SqlMapper.QueryForObject<GdsSizeInfo>("GdsSizeInfo.SearchSingleGdsSizeInfo", Id);
            //返回处理结果
            return _GdsSizeInfo;
        }

        /// <summary>
        /// 获取商品尺码信息
        /// </summary>
        /// <param name="Name">商品尺码名称</param>
        /// <returns>商品尺码ID</returns>
        public int GetGdsSizeId(string Name)
        {
            //调用基类方法
            int _GdsSizeInfo = SqlMapper.QueryForObject<int>("GdsSizeInfo.GetGdsSizeId", Name);
            //返回处理结果
            return _GdsSizeInfo;
        }

        /// <summary>
        /// 根据条件分页获取商品尺码信息数据
        /// </summary>
        /// <param name="_GdsSizeInfo">查询条件</param>
        /// <returns>商品尺码信息数据集合</returns>
        public IList<PageKey> SearchGdsSizeInfoByWhere(GdsSizeInfo _GdsSizeInfo)
        {
            //调用基类方法
            IList<PageKey> _GdsSizeInfolist = SqlMapper.QueryForList<PageKey>("GdsSizeInfo.SearchGdsSizeInfoByWhere", _GdsSizeInfo);
            //返回处理结果
            return _GdsSizeInfolist;
        }

        /// <summary>
        /// 根据ID分页获取商品尺码信息数据
        /// </summary>
        /// <param name="Ids">ID查询条件</param>
        /// <returns>商品尺码信息数据集合</returns>
        public IList<GdsSizeInfo> SearchGdsSizeInfoByContent(IList<long> Ids)
        {
            //调用基类方法
            IList<GdsSizeInfo> _GdsSizeInfolist = SqlMapper.QueryForList<GdsSizeInfo>("GdsSizeInfo.SearchGdsSizeInfoByContent", Ids);
            //返回处理结果
            return _GdsSizeInfolist;
        }

        /// <summary>
        /// 更新商品尺码信息
        /// </summary>
        /// <param name="_GdsSizeInfo">商品尺码信息实体</param>
        /// <returns>影响行数</returns>
        public int UpdateGdsSizeInfo(GdsSizeInfo _GdsSizeInfo)
        {
            //调用基类方法
            int result = SqlMapper.Update("GdsSizeInfo.UpdateGdsSizeInfo", _GdsSizeInfo);
            //返回处理结果
            return result;
        }

        #endregion

        #region 待开发领域方法

        /// <summary>
        /// 插入商品尺码信息
        /// </summary>
        /// <param name="_GdsSizeInfo">商品尺码信息实体</param>
        public void InsertGdsSizeInfo(GdsSizeInfo _GdsSizeInfo)
        {
            //调用基类方法
            SqlMapper.Insert("GdsSizeInfo.InsertGdsSizeInfo", _GdsSizeInfo);
        }

        /// <summary>
        /// 根据ID验证商品尺码信息是否存在
        /// </summary>
        /// <param name="Ids">ID</param>
        /// <returns>数量</returns>
        public int SearchGdsSizeInfoCount(IList<long> Ids)
        {
            //调用基类方法
            int result = SqlMapper.QueryForObject<int>("GdsSizeInfo.SearchGdsSizeInfoCount", Ids);
            //返回处理结果
            return result;
        }

        /// <summary>
        /// 根据ID查询商品尺码信息
        /// </summary>
        /// <param name="Ids">ID集</param>
        /// <returns>商品尺码信息实体集</returns>
        public IList<GdsSizeInfo> SearchGdsSizeInfoById(IList<long> Ids)
        {
            //调用基类方法
            IList<GdsSizeInfo> _GdsSizeInfolist = SqlMapper.QueryForList<GdsSizeInfo>("GdsSizeInfo.SearchGdsSizeInfoById", Ids);
            //返回处理结果
            return _GdsSizeInfolist;
        }

        #endregion

        #region 业务领域逻辑方法

        /// <summary>
        /// 验证商品尺码是否已经存在
        /// </summary>
        /// <param name="Id">ID</param>
        /// <param name="Status">状态</param>
        /// <returns>数量</returns>
        public int CheckGdsSizeInfoExists(IList<int> Id, IList<Int16> Status)
        {
            //获取参数
            IDictionary _DataParms = new System.Collections.Hashtable();
            // Both lists are passed to the statement as IList values, and the statement's scalar
            // result is returned as the count.
            _DataParms.Add("Id", Id);
            _DataParms.Add("Status", Status);
            //调用基类方法
            int result = SqlMapper.QueryForObject<int>("GdsSizeInfo.CheckGdsSizeInfoExists", _DataParms);
            //返回处理结果
            return result;
        }

        /// <summary>
        /// 查询商品尺码
        /// </summary>
        /// <param name="Id">id</param>
        /// <param name="Name">尺码名称</param>
        /// <param name="Status">状态</param>
        /// <returns>商品尺码信息集合</returns>
        public IList<GdsSizeInfo> GetGdsSizeInfoInfo(IList<int> Id, IList<Int16> Status, string Name = "")
        {
            //获取参数
            IDictionary _DataParms = new System.Collections.Hashtable();
            // Name is always added, even when left at its default, so the statement receives all
            // three keys on every call.
            _DataParms.Add("Id", Id);
            _DataParms.Add("Status", Status);
            _DataParms.Add("Name", Name);
            //调用基类方法
            IList<GdsSizeInfo> result = SqlMapper.QueryForList<GdsSizeInfo>("GdsSizeInfo.GetGdsSizeInfoInfo", _DataParms);
            //返回处理结果
            return result;
        }

        /// <summary>
        /// 商品尺码（增，修）商品尺码信息表
        /// </summary>
        /// <param name="listInsert">插入数据</param>
        /// <param name="listUpdate">修改数据</param>
        /// <returns>处理状态</returns>
        public Int32 UpdateGdsSizeInfo(IList<GdsSizeInfo> listInsert, IList<GdsSizeInfo> listUpdate)
        {
            IBatisNet.DataMapper.ISqlMapper Mapper = this.SqlMapper;
            Int16 flag = 1;
            int count = 0;
            // Unlike GdsPutDAO, this calls the parameterless BeginTransaction without checking for
            // an existing local session.
            IBatisNet.DataMapper.ISqlMapSession _ISqlMapSession = Mapper.BeginTransaction();//事物开启
            try
            {
                //插入商品尺码信息表
                if (flag.Equals((Int16)1) && listInsert.Count > 0)
                {
                    // A null listInsert or listUpdate throws on .Count inside the try, so the call
                    // ends in the catch block with -1. Empty lists simply skip their step.
                    count = 0;
                    foreach (GdsSizeInfo _GdsSizeInfo in listInsert)
                    {
                        this.SqlMapper.Insert("GdsSizeInfo.InsertGdsSizeInfo", _GdsSizeInfo);
                    }
                    // The Ids are read from the same objects after all inserts have run, and the
                    // count must equal listInsert.Count. Example: three inserted items give three
                    // Ids, so the count query must return 3, or the batch rolls back with -2.
                    IList<int> queryIds = listInsert.Select(key => key.Id).ToList();
                    count = Mapper.QueryForObject<int>("GdsSizeInfo.SearchGdsSizeInfoCount", queryIds);
                    if (!count.Equals(listInsert.Count))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        flag = -2;
                    }
                }

                //修改商品尺码信息
                if (flag.Equals((Int16)1) && listUpdate.Count > 0)
                {
                    count = 0;
                    foreach (GdsSizeInfo _GdsSizeInfo in listUpdate)
                    {
                        // Affected rows are summed across all updates, and the step fails only
                        // when the total is 0. Example: three updates of which one matches give a
                        // count of 1, and the batch still commits.
                        count += this.SqlMapper.Update("GdsSizeInfo.UpdateGdsSizeInfo", _GdsSizeInfo);
                    }
                    if (count.Equals(0))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        flag = -3;
                    }
                }

                // Commits the inserts and updates together, and only while flag is still 1.
                if (flag.Equals((Int16)1)) { _ISqlMapSession.CommitTransaction(false); }//事物提交
            }
            catch (Exception)
            {
                // Any exception, including a null list, rolls back and returns -1.
                _ISqlMapSession.RollBackTransaction(false);
                flag = -1;
            }
            finally
            {
                // Ends the session on success, failure and exception alike.
                _ISqlMapSession.Complete();//会话完成
            }

            // Widens the Int16 flag to Int32 for the declared return type.
            Int32 sizeFlag = flag;
            return sizeFlag;
        }
        #endregion
    }
}
