/*
 * Reads and writes guide-sheet detail rows (CenterGdisDetail) through iBatis statements in the
 * "CenterGdisDetail" namespace, and also runs one batch that writes InspFee and CenterHspFee rows.
 * Single-row methods pass the entity or the key straight to the mapper. Filtered queries build a
 * Hashtable whose keys the mapped statement reads by name. UpdateCenterGdisDetailList runs six
 * write stages inside one transaction in a fixed order. A status code stays 1 only while every
 * earlier stage matched its expected row count. The first mismatch rolls back and sets a negative
 * code naming that stage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Data.Common; // 公共命名空间组件
using System.Collections; // 集合命名空间（数据操作的参数之键值对结合）
using IBatisNet.DataMapper; // iBatis(IBatisNet.DataMapper组件)(种植实体同步到SQL Server数据)

namespace Data.DAO
{
	/// <summary>
	/// 项目指引单明细表Data Access Object 表[CenterGdisDetail]。
	/// </summary>
	public class CenterGdisDetailDAO:BaseIBatisDao
	{
		/// <summary>
		/// The base class is given only the configuration file name and supplies the SqlMapper used
		/// throughout.
		/// </summary>
		public CenterGdisDetailDAO() : base("SqlMap.config")
		{
		}

		#region  插入方法
		/// <summary>
		/// 插入单个实体。
		/// </summary>
		/// <param name="_CenterGdisDetail">实体存储器。</param>
		public void InsertCenterGdisDetail(Data.Model.CenterGdisDetail _CenterGdisDetail)
		{
			// The insert statement's return value is discarded, so callers learn nothing about the
			// key or row count from this method.
			SqlMapper.Insert("CenterGdisDetail.InsertCenterGdisDetail", _CenterGdisDetail);
		}
		#endregion

		#region  更新方法
		/// <summary>
		/// 更新单个实体。
		/// </summary>
		/// <param name="_CenterGdisDetail">实体存储器。</param>
		public int UpdateCenterGdisDetail(Data.Model.CenterGdisDetail _CenterGdisDetail)
		{
			// Returns the number of rows the update statement affected, so 0 means no row matched
			// the entity's key.
			return SqlMapper.Update("CenterGdisDetail.UpdateCenterGdisDetail", _CenterGdisDetail);
		}
		#endregion

		#region  获得单个实体
		/// <summary>
		/// 获得单个实体。
		/// </summary>
		public Data.Model.CenterGdisDetail SearchSingleCenterGdisDetail(System.Int64 Id)
		{
			Data.Model.CenterGdisDetail val = SqlMapper.QueryForObject<Data.Model.CenterGdisDetail>("CenterGdisDetail.SearchSingleCenterGdisDetail", Id);
			return val;
		}
		#endregion

		#region  条件查询方法
		/// <summary>
		/// 根据实体查询列表。
		/// </summary>
		public IList<PageKey> SearchCenterGdisDetailByWhere(Data.Model.CenterGdisDetail _CenterGdisDetail)
		{
			// Rows are mapped to PageKey, not to the entity type, even though the entity serves as
			// the filter.
			IList<PageKey> list = SqlMapper.QueryForList<PageKey>("CenterGdisDetail.SearchCenterGdisDetailByWhere", _CenterGdisDetail);
			return list;
		}
		#endregion

		#region  根据Id来查找内容
		/// <summary>
		/// 根据Id来查找内容。
		/// </summary>
		public IList<Data.Model.CenterGdisDetail> SearchCenterGdisDetailByContent(IList<System.Int64> Ids)
		{
			// The Id list itself is the parameter object, so the statement iterates over it
			// directly.
			IList<Data.Model.CenterGdisDetail> list = SqlMapper.QueryForList<Data.Model.CenterGdisDetail>("CenterGdisDetail.SearchCenterGdisDetailByContent", Ids);
			return list;
		}
		#endregion

		#region 根据ID查出有多少存在。
		/// <summary>
		/// 根据ID查出数量。
		/// </summary>
		public int SearchCenterGdisDetailCount(IList<System.Int64> Ids)
		{
			// The batch method below also uses this statement to confirm that newly inserted
			// details exist.
			return SqlMapper.QueryForObject<int>("CenterGdisDetail.SearchCenterGdisDetailCount", Ids);
		}


		/// <summary>
		/// 获取节点。
		/// </summary>
		/// <param name="Ids">Id集合。</param>
		/// <returns>CenterGdisDetail数据集合。</returns>
		public IList<Data.Model.CenterGdisDetail> SearchCenterGdisDetailById(IList<System.Int64> Ids)
		{
			return SqlMapper.QueryForList<Data.Model.CenterGdisDetail>("CenterGdisDetail.SearchCenterGdisDetailById", Ids);	
		}
		#endregion

		#region 坐标接口适配器
	
		/// <summary>
        /// 坐标接口适配器
        /// </summary>
		///<param name="Id">主键</param>
		///<param name="Status">状态(1启用，5停用)</param>
		///<param name="DictFeeId">FEE_ID</param>
		///<param name="GdisId">指引单表主键</param>
		///<returns></returns>
		public int CheckCenterGdisDetailExists(System.Int64 Id, IList<System.Int16> Status, System.Int64 DictFeeId, System.Int64 GdisId)
        {
            // Status is stored as a list, so several states can be matched at once.
            IDictionary __dal_temp_dic_ = new Hashtable();
            __dal_temp_dic_.Add("Id", Id);
            __dal_temp_dic_.Add("Status", Status);
            __dal_temp_dic_.Add("DictFeeId", DictFeeId);
            __dal_temp_dic_.Add("GdisId", GdisId);
            return SqlMapper.QueryForObject<int>("CenterGdisDetail.CheckCenterGdisDetailExists", __dal_temp_dic_);
        }

        /// <summary>
        /// 坐标接口适配器
        /// </summary>
		///<param name="Id">主键</param>
		///<param name="Status">状态(1启用，5停用)</param>
		///<param name="DictFeeId">FEE_ID</param>
		///<param name="GdisId">指引单表主键</param>
		///<param name="CenterHspId">机构Id</param>
		///<param name="HspId">个人Id</param>
		///<returns></returns>
		public IList<Data.Model.GetCenterGdisDetailInfo> GetCenterGdisDetailInfo(System.Int64 Id, IList<System.Int16> Status, System.Int64 DictFeeId, System.Int64 GdisId, System.Int32 CenterHspId = -1, IList<System.Int32> HspId = null)
        {
            // The default values are stored as they are, so the statement sees -1 and null rather
            // than a missing key.
            IDictionary __dal_temp_dic_ = new Hashtable();
            __dal_temp_dic_.Add("Id", Id);
            __dal_temp_dic_.Add("Status", Status);
            __dal_temp_dic_.Add("DictFeeId", DictFeeId);
            __dal_temp_dic_.Add("GdisId", GdisId);
            __dal_temp_dic_.Add("CenterHspId", CenterHspId);
            __dal_temp_dic_.Add("HspId", HspId);
            return SqlMapper.QueryForList<Data.Model.GetCenterGdisDetailInfo>("CenterGdisDetail.GetCenterGdisDetailInfo", __dal_temp_dic_);
        }

        /// <summary>
        /// 坐标接口适配器
        /// </summary>
		///<param name="GdisId">指引单表主键</param>
		///<param name="CenterHspId">机构主键</param>
		///<param name="HspId">个人客户主键</param>
		///<param name="NotGdisDetail">过滤掉的ID</param>
		///<param name="InspType">组类型（null年终体检，1入职体检，2在岗体检，3离岗体检，4企业组，10自动带出）</param>
		///<param name="FeeKey">项目名称</param>
		///<param name="GdisDetail">获取</param>
		///<param name="DictFeeId">项目字典主键</param>
		///<param name="Status">状态(1启用，5停用)</param>
		///<returns></returns>
		public IList<Data.Model.GetCenterGdisFeePrice> GetCenterGdisFeePrice(System.Int64 GdisId, System.Int32 CenterHspId = -1, IList<System.Int32> HspId = null, IList<System.Int64> NotGdisDetail = null, IList<System.Int16> InspType = null, System.String FeeKey = "", IList<System.Int64> GdisDetail = null, IList<System.Int64> DictFeeId = null, System.Int16 Status = 1)
        {
            // Every argument, including the defaults (FeeKey "" and Status 1), is put into the
            // map, so each key is always present.
            IDictionary __dal_temp_dic_ = new Hashtable();
            __dal_temp_dic_.Add("GdisId", GdisId);
            __dal_temp_dic_.Add("CenterHspId", CenterHspId);
            __dal_temp_dic_.Add("HspId", HspId);
            __dal_temp_dic_.Add("NotGdisDetail", NotGdisDetail);
            __dal_temp_dic_.Add("InspType", InspType);
            __dal_temp_dic_.Add("FeeKey", FeeKey);
            __dal_temp_dic_.Add("GdisDetail", GdisDetail);
            __dal_temp_dic_.Add("DictFeeId", DictFeeId);
            __dal_temp_dic_.Add("Status", Status);
            return SqlMapper.QueryForList<Data.Model.GetCenterGdisFeePrice>("CenterGdisDetail.GetCenterGdisFeePrice", __dal_temp_dic_);
        }

        /// <summary>
        /// 坐标接口适配器
        /// </summary>
		///<param name="GdisId">指引单表主键</param>
		///<returns></returns>
		public IList<Data.Common.ComparerM> CenterGdisDetailByGdisId(System.Int64 GdisId)
        {
            // GdisId is passed as the bare parameter object, and each row is mapped to ComparerM.
            return SqlMapper.QueryForList<Data.Common.ComparerM>("CenterGdisDetail.CenterGdisDetailByGdisId", GdisId);
        }

        /// <summary>
        /// 在一个事务中批量插入、更新指引单明细与费用。
        /// </summary>
        /// <param name="_Insert">待插入明细。</param>
        /// <param name="_Update">待更新明细。</param>
        /// <param name="listAddCenterHspFee">待插入机构费用。</param>
        /// <param name="listUpdateCenterHspFee">待更新机构费用。</param>
        /// <param name="_InsertFee">待插入体检费用。</param>
        /// <param name="_UpdateFee">待更新体检费用。</param>
        /// <param name="Error">错误信息。</param>
        public int UpdateCenterGdisDetailList(IList<Data.Model.CenterGdisDetail> _Insert, IList<Data.Model.CenterGdisDetail> _Update, IList<Data.Model.CenterHspFee> listAddCenterHspFee, IList<Data.Model.CenterHspFee> listUpdateCenterHspFee, IList<Data.Model.InspFee> _InsertFee, IList<Data.Model.InspFee> _UpdateFee, out string Error)
        {
            // Error stays empty unless an exception is caught. A row-count mismatch sets only a
            // negative return code.
            Error = "";
            ISqlMapper sqlmap = SqlMapper;
            ISqlMapSession transaction;
            // The bool argument tells BeginTransaction whether to open a connection. One is opened
            // only when no local session exists yet.
            if (sqlmap.LocalSession == null)
            {
                transaction = sqlmap.BeginTransaction(true);
            }
            else
            {
                transaction = sqlmap.BeginTransaction(false);
            }
            // Result code: 1 means success, -1 an exception, and -3 through -8 the stage whose row
            // count did not match. Every later stage checks that it is still 1.
            Int16 i = 1;
            int AddCnt = 0;
            try
            {
                // Stages run as detail inserts, then detail updates, InspFee inserts, InspFee
                // updates, CenterHspFee inserts and CenterHspFee updates, which is not the order
                // of the parameters. An empty list skips its stage. A null list throws at Count
                // inside the try, which leads to rollback and -1.
                if (i.Equals((Int16)1) && _Insert.Count > 0)
                {
                    AddCnt = 0;
                    foreach (Data.Model.CenterGdisDetail val in _Insert)
                    {
                        sqlmap.Insert("CenterGdisDetail.InsertCenterGdisDetail", val);
                    }
                    // Inserted rows are verified by counting the entities' Ids in the table.
                    // Example: 3 entities whose count comes back as 3 continue, but a count of 2
                    // rolls back with -3.
                    List<long> ids = _Insert.Select(key => key.Id).ToList();
                    //批量插入的影响行数很难得到准确数据(可能会是 实际插入行数×2 )                   
                    AddCnt = sqlmap.QueryForObject<int>("CenterGdisDetail.SearchCenterGdisDetailCount", ids);

                    if (!AddCnt.Equals(_Insert.Count))
                    {
                        // After the rollback, i no longer equals 1, so every later stage and the
                        // commit are skipped.
                        transaction.RollBackTransaction();
                        i = -3;
                    }
                }
                // The rows affected by each update are summed and must equal the list size.
                // Example: 4 updates returning 1, 1, 0, 1 give 3, not 4, so the result is rollback
                // and -4.
                if (i.Equals((Int16)1) && !_Update.Count.Equals(0))
                {
                    AddCnt = 0;
                    foreach (Data.Model.CenterGdisDetail val in _Update)
                    {
                        AddCnt += sqlmap.Update("CenterGdisDetail.UpdateCenterGdisDetail", val);
                    }
                    if (!AddCnt.Equals(_Update.Count))
                    {
                        transaction.RollBackTransaction();
                        i = -4;
                    }
                }
                // InspFee inserts are checked the same way as the detail inserts, by counting
                // their Ids; a mismatch gives -5.
                if (i.Equals((Int16)1) && _InsertFee.Count > 0)
                {
                    AddCnt = 0;
                    foreach (Data.Model.InspFee val in _InsertFee)
                    {
                        sqlmap.Insert("InspFee.InsertInspFee", val);
                    }
                    List<long> ids = _InsertFee.Select(key => key.Id).ToList();
                    //批量插入的影响行数很难得到准确数据(可能会是 实际插入行数×2 )                   
                    AddCnt = sqlmap.QueryForObject<int>("InspFee.SearchInspFeeCount", ids);

                    if (!AddCnt.Equals(_InsertFee.Count))
                    {
                        transaction.RollBackTransaction();
                        i = -5;
                    }
                }
                // InspFee updates are summed and compared to the list size; a mismatch gives -6.
                if (i.Equals((Int16)1) && !_UpdateFee.Count.Equals(0))
                {
                    AddCnt = 0;
                    foreach (Data.Model.InspFee val in _UpdateFee)
                    {
                        AddCnt += sqlmap.Update("InspFee.UpdateInspFee", val);
                    }
                    if (!AddCnt.Equals(_UpdateFee.Count))
                    {
                        transaction.RollBackTransaction();
                        i = -6;
                    }
                }
                // CenterHspFee inserts are verified by Id count; a mismatch gives -7.
                if (i.Equals((Int16)1) && listAddCenterHspFee.Count > 0)
                {
                    AddCnt = 0;
                    foreach (Data.Model.CenterHspFee val in listAddCenterHspFee)
                    {
                        sqlmap.Insert("CenterHspFee.InsertCenterHspFee", val);
                    }
                    List<long> ids = listAddCenterHspFee.Select(key => key.Id).ToList();
                    //批量插入的影响行数很难得到准确数据(可能会是 实际插入行数×2 )                   
                    AddCnt = sqlmap.QueryForObject<int>("CenterHspFee.SearchCenterHspFeeCount", ids);

                    if (!AddCnt.Equals(listAddCenterHspFee.Count))
                    {
                        transaction.RollBackTransaction();
                        i = -7;
                    }
                }
                // CenterHspFee updates are summed and compared; a mismatch gives -8.
                if (i.Equals((Int16)1) && !listUpdateCenterHspFee.Count.Equals(0))
                {
                    AddCnt = 0;
                    foreach (Data.Model.CenterHspFee val in listUpdateCenterHspFee)
                    {
                        AddCnt += sqlmap.Update("CenterHspFee.UpdateCenterHspFee", val);
                    }
                    if (!AddCnt.Equals(listUpdateCenterHspFee.Count))
                    {
                        transaction.RollBackTransaction();
                        i = -8;
                    }
                }
                // Commit happens only when all six stages passed or were skipped as empty.
                if (i.Equals((Int16)1))
                {
                    transaction.CommitTransaction();
                }
            }
            catch (Exception e)
            {
                // Any exception from any stage lands here. The message, source and stack trace are
                // joined with "\r" into Error.
                transaction.RollBackTransaction();
                i = -1;
                Error = e.Message + "\r" + e.Source + "\r" + e.StackTrace;
            }
            finally
            {
                // Complete is called on every path: after a commit, after a stage rollback or
                // after an exception.
                transaction.Complete();
            }
            // The Int16 code widens to the int return type without change.
            return i;
        }

        /// <summary>
        /// 坐标接口适配器
        /// </summary>
		///<param name="GdisId">指引单ID</param>
		///<returns></returns>
		public IList<System.Int64> GetFeeIdByGdisId(System.Int64 GdisId)
        {
            // Unlike CenterGdisDetailByGdisId, the GdisId here is wrapped in a map, so the
            // statement reads it by the key "GdisId".
            IDictionary __dal_temp_dic_ = new Hashtable();
            __dal_temp_dic_.Add("GdisId", GdisId);
            return SqlMapper.QueryForList<System.Int64>("CenterGdisDetail.GetFeeIdByGdisId", __dal_temp_dic_);
        }

        /// <summary>
        /// 坐标接口适配器
        /// </summary>
		///<param name="FeeId">DICT_FEE_ID</param>
		///<param name="HspId">机构ID</param>
		///<returns></returns>
		public IList<Data.Model.GetNotFeeHspInfo> GetNotFeeHspInfo(IList<System.Int64> FeeId, IList<System.Int32> HspId)
        {
            // Both id lists are stored under their own keys, so the statement can filter on fees
            // and institutions at once.
            IDictionary __dal_temp_dic_ = new Hashtable();
            __dal_temp_dic_.Add("FeeId", FeeId);
            __dal_temp_dic_.Add("HspId", HspId);
            return SqlMapper.QueryForList<Data.Model.GetNotFeeHspInfo>("CenterGdisDetail.GetNotFeeHspInfo", __dal_temp_dic_);
        }

        /// <summary>
        /// 坐标接口适配器
        /// </summary>
		///<param name="Status">状态</param>
		///<param name="CenterHspId">机构ID</param>
		///<param name="DictFeeId">DICT_FEE_ID</param>
		///<param name="HspId">个人Id</param>
		///<returns></returns>
		public int UpdateStatusByDictFeeIdHspId(System.Int16 Status, System.Int32 CenterHspId, IList<System.Int64> DictFeeId, IList<System.Int32> HspId)
        {
            // Returns the number of rows whose status the statement changed, which can be 0 when
            // nothing matches.
            IDictionary __dal_temp_dic_ = new Hashtable();
            __dal_temp_dic_.Add("Status", Status);
            __dal_temp_dic_.Add("CenterHspId", CenterHspId);
            __dal_temp_dic_.Add("DictFeeId", DictFeeId);
            __dal_temp_dic_.Add("HspId", HspId);
            return SqlMapper.Update("CenterGdisDetail.UpdateStatusByDictFeeIdHspId", __dal_temp_dic_);
        }

        /// <summary>
        /// 坐标接口适配器
        /// </summary>
		///<returns></returns>
		public int DelCenterGdisDetailByStatus0()
        {
            // Null is passed as the parameter object, so the statement takes no inputs. The return
            // value is the number of rows deleted.
            return SqlMapper.Delete("CenterGdisDetail.DelCenterGdisDetailByStatus0", null);
        }
        #endregion
    }
}
