/*
 * Writes rows of the CenterDiscount table through mapped statements in the "CenterDiscount"
 * namespace, either one entity at a time or as a combined insert, update and delete batch inside a
 * single transaction. The batch method checks each stage against a row count, rolls back when a
 * count is wrong, and encodes the outcome in its return value. The remaining methods are single
 * mapper calls, and the filter ones build a Hashtable whose keys must match the statements'
 * parameter names. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using IBatisNet.Common; // iBatis(网络)公司开发(IBatisNet.Common组件)
using Data.Common; // 公共命名空间组件
using System.Collections; // 集合命名空间（数据操作的参数之键值对结合）
using IBatisNet.DataMapper; // iBatis(IBatisNet.DataMapper组件)(种植实体同步到SQL Server数据)

namespace Data.DAO
{
    /// <summary>
    /// 机构代码（字典）Data Access Object 表[CenterDiscount]。
    /// </summary>
    public class CenterDiscountDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the config file name to BaseIBatisDao, which supplies SqlMapper.
        /// </summary>
        public CenterDiscountDAO() : base("SqlMap.config")
        {
        }

        #region  插入方法

        /// <summary>
        /// 插入单个实体。
        /// </summary>
        /// <param name="_CenterDiscount">实体存储器。</param>
        public void InsertCenterDiscount(Data.Model.CenterDiscount _CenterDiscount)
        {
            SqlMapper.Insert("CenterDiscount.InsertCenterDiscount", _CenterDiscount);
        }

        #endregion

        #region  更新方法

        /// <summary>
        /// 更新单个实体。
        /// </summary>
        /// <param name="_CenterDiscount">实体存储器。</param>
        public int UpdateCenterDiscount(Data.Model.CenterDiscount _CenterDiscount)
        {
            return SqlMapper.Update("CenterDiscount.UpdateCenterDiscount", _CenterDiscount);
        }


        /// <summary>
        /// 批量插入、更新、删除实体。
        /// </summary>
        /// <param name="listInsert">待插入实体。</param>
        /// <param name="listUpdate">待更新实体。</param>
        /// <param name="DelId">待删除主键。</param>
        public int UpdateCenterDiscount(IList<Data.Model.CenterDiscount> listInsert, IList<Data.Model.CenterDiscount> listUpdate, IList<long> DelId)
        {
            // Status code returned to the caller: 1 means success, -1 means an exception was
            // thrown, and -2, -3 and -4 mean the insert, update or delete stage failed its count
            // check.
            Int16 i = 1;
            int AddCnt = 0;
            // Every statement in the batch runs through this one reference, which is the mapper
            // the transaction was begun on.
            ISqlMapper sqlmap = SqlMapper;
            // The session begun here is ended in the finally block on every path, whether the
            // batch commits, rolls back or throws.
            ISqlMapSession transaction = sqlmap.BeginTransaction();
            try
            {
                // Each stage runs only while i is still 1, so a rollback in an earlier stage skips
                // every later stage. An empty list skips its stage, so three empty lists commit
                // nothing and return 1. A null list throws on Count, which is caught and returns
                // -1.
                if (i.Equals((Int16)1) && listInsert.Count > 0)
                {
                    AddCnt = 0;
                    foreach (Data.Model.CenterDiscount val in listInsert)
                    {
                        sqlmap.Insert("CenterDiscount.InsertCenterDiscount", val);
                    }

                    // Collects the Id that each entity holds after its insert, so the count
                    // statement can check that those rows now exist.
                    List<long> ids = listInsert.Select(key => key.Id).ToList();
                    //批量插入的影响行数很难得到准确数据(可能会是 实际插入行数×2 )                   
                    AddCnt = sqlmap.QueryForObject<int>("CenterDiscount.SearchCenterDiscountCount", ids);

                    // Row counts for batch inserts are unreliable, so the check counts rows by Id
                    // instead. For example, 3 entities whose ids all exist give a count of 3 and
                    // the batch goes on, but a count of 2 rolls back and returns -2.
                    if (!AddCnt.Equals(listInsert.Count))
                    {
                        // Only the transaction is rolled back. Because i is set below, the later
                        // stages and the commit are skipped.
                        transaction.RollBackTransaction();
                        i = -2;
                    }
                }
                // The update stage adds up the affected rows from each statement rather than
                // checking a single batch count.
                if (i.Equals((Int16)1) && listUpdate.Count > 0)
                {
                    AddCnt = 0;
                    foreach (Data.Model.CenterDiscount val in listUpdate)
                    {
                        // Each update should affect exactly one row, so 2 entities that each match
                        // one row sum to 2.
                        AddCnt += sqlmap.Update("CenterDiscount.UpdateCenterDiscount", val);
                    }
                    // If an entity matches no row, the sum comes up short, for example 1 against
                    // 2, and the whole batch is undone with -3.
                    if (!AddCnt.Equals(listUpdate.Count))
                    {
                        transaction.RollBackTransaction();
                        i = -3;
                    }
                }
                // The delete stage runs one statement with the whole DelId list as its parameter.
                if (i.Equals((Int16)1) && DelId.Count > 0)
                {
                    AddCnt = 0;
                    //批量删除的影响行数很难得到准确数据                    
                    AddCnt = sqlmap.Delete("CenterDiscount.DeleteCenterDiscountById", DelId);
                    // The row count must equal DelId.Count, so a duplicate id such as [5, 5]
                    // deletes one row against a count of 2 and yields -4.
                    if (!AddCnt.Equals(DelId.Count))
                    {
                        transaction.RollBackTransaction();
                        i = -4;
                    }
                }

                // The commit happens only when no stage changed i, so every stage has either
                // passed or been skipped as empty.
                if (i.Equals((Int16)1))
                {
                    transaction.CommitTransaction();
                }

            }
            catch (Exception)
            {
                // Any exception from any stage lands here, and whatever had run is rolled back and
                // reported as -1.
                transaction.RollBackTransaction();

                i = -1;
            }
            finally
            {
                // Ends the session whether the transaction was committed or rolled back.
                transaction.Complete();
            }
            // The Int16 status is widened to int, so callers see 1, -1, -2, -3 or -4.
            return i;
        }

        #endregion

        #region  获得单个实体

        /// <summary>
        /// 获得单个实体。
        /// </summary>
        public Data.Model.CenterDiscount SearchSingleCenterDiscount(System.Int64 Id)
        {
            Data.Model.CenterDiscount val = SqlMapper.QueryForObject<Data.Model.CenterDiscount>("CenterDiscount.SearchSingleCenterDiscount", Id);
            return val;
        }
        #endregion

        #region  条件查询方法

        /// <summary>
        /// 根据实体查询列表。
        /// </summary>
        public IList<PageKey> SearchCenterDiscountByWhere(Data.Model.CenterDiscount _CenterDiscount)
        {
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("CenterDiscount.SearchCenterDiscountByWhere", _CenterDiscount);
            return list;
        }
        #endregion

        #region  根据Id来查找内容

        /// <summary>
        /// 根据Id来查找内容。
        /// </summary>
        public IList<Data.Model.CenterDiscount> SearchCenterDiscountByContent(IList<System.Int64> Ids)
        {
            IList<Data.Model.CenterDiscount> list = SqlMapper.QueryForList<Data.Model.CenterDiscount>("CenterDiscount.SearchCenterDiscountByContent", Ids);
            return list;
        }
        #endregion

        #region 根据ID查出有多少存在。
        /// <summary>
        /// 根据ID查出数量。
        /// </summary>
        public int SearchCenterDiscountCount(IList<System.Int64> Ids)
        {
            return SqlMapper.QueryForObject<int>("CenterDiscount.SearchCenterDiscountCount", Ids);
        }


        /// <summary>
        /// 获取节点。
        /// </summary>
        /// <param name="Ids">Id集合。</param>
        /// <returns>CenterDiscount数据集合。</returns>
        public IList<Data.Model.CenterDiscount> SearchCenterDiscountById(IList<System.Int64> Ids)
        {
            return SqlMapper.QueryForList<Data.Model.CenterDiscount>("CenterDiscount.SearchCenterDiscountById", Ids);
        }
        #endregion

        #region 坐标接口适配器

        /// <summary>
        /// 坐标接口适配器
        /// </summary>
        ///<param name="Id">主键</param>
        ///<param name="GdisId">体检指引单明细表主键</param>
        ///<param name="Key">折扣项目类型1项目大类2项目细类3项目</param>
        ///<param name="DiseasesId">项目Id，体检时填写1</param>
        ///<param name="DepType">设备型号，体检时检查方式</param>
        ///<param name="DictFeeId">FeeId</param>
        ///<returns></returns>
        public int CheckCenterDiscountExists(System.Int64 Id, System.Int64 GdisId, IList<System.Int16> Key, IList<System.Int32> DiseasesId, IList<System.Int16> DepType, System.Int64 DictFeeId)
        {
            // Key, DiseasesId and DepType are passed as lists while Id, GdisId and DictFeeId are
            // single values, all under the key names the statement reads. GetCenterDiscountInfo
            // builds the same map.
            IDictionary __dal_temp_dic_ = new Hashtable();
            __dal_temp_dic_.Add("Id", Id);
            __dal_temp_dic_.Add("GdisId", GdisId);
            __dal_temp_dic_.Add("Key", Key);
            __dal_temp_dic_.Add("DiseasesId", DiseasesId);
            __dal_temp_dic_.Add("DepType", DepType);
            __dal_temp_dic_.Add("DictFeeId", DictFeeId);
            return SqlMapper.QueryForObject<int>("CenterDiscount.CheckCenterDiscountExists", __dal_temp_dic_);
        }

        /// <summary>
        /// 坐标接口适配器
        /// </summary>
        ///<param name="Id">主键</param>
        ///<param name="GdisId">体检指引单明细表主键</param>
        ///<param name="Key">折扣项目类型1项目大类2项目细类3项目</param>
        ///<param name="DiseasesId">项目Id，体检时填写1</param>
        ///<param name="DepType">设备型号，体检时检查方式</param>
        ///<param name="DictFeeId">FeeId</param>
        ///<returns></returns>
        public IList<Data.Model.CenterDiscount> GetCenterDiscountInfo(System.Int64 Id, System.Int64 GdisId, IList<System.Int16> Key, IList<System.Int32> DiseasesId, IList<System.Int16> DepType, System.Int64 DictFeeId)
        {
            IDictionary __dal_temp_dic_ = new Hashtable();
            __dal_temp_dic_.Add("Id", Id);
            __dal_temp_dic_.Add("GdisId", GdisId);
            __dal_temp_dic_.Add("Key", Key);
            __dal_temp_dic_.Add("DiseasesId", DiseasesId);
            __dal_temp_dic_.Add("DepType", DepType);
            __dal_temp_dic_.Add("DictFeeId", DictFeeId);
            return SqlMapper.QueryForList<Data.Model.CenterDiscount>("CenterDiscount.GetCenterDiscountInfo", __dal_temp_dic_);
        }

        /// <summary>
        /// 坐标接口适配器
        /// </summary>
        ///<param name="GdisId">体检指引单表主键</param>
        ///<param name="Key">项目类型1项目大类2项目细类3项目</param>
        ///<returns></returns>
        public IList<Data.Model.GetCenterDiscountInfoByKeyGdis> GetCenterDiscountInfoByKeyGdis(System.Int64 GdisId, System.Int16 Key)
        {
            // Unlike the other filters, Key is a single value here, and the rows are mapped to
            // GetCenterDiscountInfoByKeyGdis rather than CenterDiscount.
            IDictionary __dal_temp_dic_ = new Hashtable();
            __dal_temp_dic_.Add("Key", Key);
            __dal_temp_dic_.Add("GdisId", GdisId);
            return SqlMapper.QueryForList<Data.Model.GetCenterDiscountInfoByKeyGdis>("CenterDiscount.GetCenterDiscountInfoByKeyGdis", __dal_temp_dic_);
        }


        #endregion
    }
}
