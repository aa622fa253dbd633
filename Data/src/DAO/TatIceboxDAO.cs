/*
 * Maps TatIcebox records to and from the database by naming statements in the TatIcebox namespace
 * of the iBATIS SQL map. Each statement is handed an entity, an id list or a Hashtable of named
 * filter values. Most methods are a single mapper call whose result is returned unchanged. The
 * batch UpdateTatIcebox overload runs inserts, updates and deletes in one transaction and checks
 * each phase's row count. It returns 1 on success, -2, -3 or -4 for the phase whose count did not
 * match, and -1 when an exception was caught.
 */
namespace Data.DAO
{
    #region 

    using System;
    using System.Collections;
    using System.Collections.Generic;

    using Newtonsoft.Json;
    using IBatisNet.DataMapper;

    using Data.Common;
    using Data.Model;
    using System.Linq;

    #endregion 

    /// <summary>
    /// TTatIceboxDao : TatIcebox
    /// </summary>
	public class TatIceboxDAO : BaseIBatisDao
	{
		/// <summary>
		/// Passes the SqlMap.config name to the base class; every method here works through the
		/// inherited SqlMapper.
		/// </summary>
		public TatIceboxDAO()
            : base("SqlMap.config") {
        }

        /// <summary>
        /// 根据参数，检索TatIcebox
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>TatIcebox</returns>
        public TatIcebox SearchSingleTatIcebox(long Id)
        {
            // QueryForObject returns object, so the result is cast to TatIcebox; when no row
            // matches, the cast receives null and null is returned.
            TatIcebox _TatIcebox = (TatIcebox)SqlMapper.QueryForObject("TatIcebox.SearchSingleTatIcebox", Id);
            return _TatIcebox;
        }
        
        /// <summary>
        /// 根据参数，检索TatIcebox
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>TatIcebox[]</returns>
        public IList<PageKey> SearchTatIceboxByWhere(TatIcebox _TatIcebox)
        {
            // Rows are mapped to PageKey rather than TatIcebox, with the entity itself passed as
            // the filter object.
            IList<PageKey> _TatIceboxList = SqlMapper.QueryForList<PageKey>("TatIcebox.SearchTatIceboxByWhere", _TatIcebox);
            return _TatIceboxList;
        }
        
        /// <summary>
        /// 根据参数，检索TatIcebox
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>TatIcebox[]</returns>
        public IList<TatIcebox> SearchTatIceboxByContent(IList<long> Ids)
        {
            // The whole id list is passed as the parameter object, so the mapped statement has to
            // iterate it itself.
            IList<TatIcebox> _TatIceboxList = SqlMapper.QueryForList<TatIcebox>("TatIcebox.SearchTatIceboxByContent", Ids);
            return _TatIceboxList;
        }
        
        /// <summary>
        /// 根据参数，修改TatIcebox
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>int</returns>
        public int UpdateTatIcebox(TatIcebox _TatIcebox)
        {
            // Update returns the number of affected rows, so a caller can compare it to 1 to tell
            // whether the record was found.
            int iCount = SqlMapper.Update("TatIcebox.UpdateTatIcebox", _TatIcebox);
            return iCount;
        }
        
        /// <summary>
        /// 根据参数，添加TatIcebox
        /// </summary>
        /// <param name="value">参数实体</param>
        public void InsertTatIcebox(TatIcebox _TatIcebox)
        {
            // Nothing is returned, and unlike the batch overload no count check follows the
            // insert.
            SqlMapper.Insert("TatIcebox.InsertTatIcebox", _TatIcebox);
        }
        
        /// <summary>
        /// 根据参数，检索TatIcebox
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>int</returns>
        public int SearchTatIceboxCount(IList<long> Ids)
        {
            // This is the same counting statement the batch method uses after inserting, to
            // confirm that every new id is present.
            int count = SqlMapper.QueryForObject<int>("TatIcebox.SearchTatIceboxCount", Ids);
            return count;
        }
        
        /// <summary>
        /// 根据参数，检索TatIcebox
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>TatIcebox[]</returns>
        public IList<TatIcebox> SearchTatIceboxById(IList<long> Ids)
        {
            IList<TatIcebox> _TatIceboxList = SqlMapper.QueryForList<TatIcebox>("TatIcebox.SearchTatIceboxById", Ids);
            return _TatIceboxList;
        }
        
        /// <summary>
        /// 根据参数，检索TatIcebox
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>int</returns>
        public int CheckTatIceboxExists(long Id, long RoomId, IList<short> Status, IList<int> HspId, IList<int> DepId)
        {
            // Keys must match the parameter names in the mapped statement; GetTatIceboxInfo builds
            // the same five keys, and GetTatIceboxAllInfo adds RoomStatus. List values are passed
            // as the list objects themselves.
            IDictionary _TatIcebox = new Hashtable();
			_TatIcebox.Add("Id", Id);
			_TatIcebox.Add("RoomId", RoomId);
			_TatIcebox.Add("Status", Status);
			_TatIcebox.Add("HspId", HspId);
			_TatIcebox.Add("DepId", DepId);
            int count = SqlMapper.QueryForObject<int>("TatIcebox.CheckTatIceboxExists", _TatIcebox);
            return count;
        }
        
        /// <summary>
        /// 根据参数，检索
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>TatIcebox[]</returns>
        public IList<TatIcebox> GetTatIceboxInfo(long Id, long RoomId, IList<short> Status, IList<int> HspId, IList<int> DepId)
        {
            IDictionary _TatIcebox = new Hashtable();
			_TatIcebox.Add("Id", Id);
			_TatIcebox.Add("RoomId", RoomId);
			_TatIcebox.Add("Status", Status);
			_TatIcebox.Add("HspId", HspId);
			_TatIcebox.Add("DepId", DepId);
            IList<TatIcebox> _TatIceboxList = SqlMapper.QueryForList<TatIcebox>("TatIcebox.GetTatIceboxInfo", _TatIcebox);
            return _TatIceboxList;
        }
        
        /// <summary>
        /// 根据参数，批量修改
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>int</returns>
        public int UpdateTatIcebox(IList<TatIcebox> listInsert, IList<TatIcebox> listUpdate, IList<long> DelId)
        {
            // iResult stays 1 while every phase succeeds; each phase runs only if it is still 1,
            // so the first failing phase stops the rest.
            int iResult = 1;
			int iCount = 0;
            var scope = SqlMapper.BeginTransaction();
            try
            {
                if (iResult.Equals(1) &&  0 < listInsert.Count)
                {
                    iCount = 0;
                    foreach (TatIcebox data in listInsert)
                    {
                        SqlMapper.Insert("TatIcebox.InsertTatIcebox", data);
                    }

                    // Ids are read from the entities after inserting, so each inserted TatIcebox
                    // must carry its Id. Example: three inserted entities whose count query
                    // returns 2 give -2, and the updates and deletes are skipped.
                    IList<long> Ids = listInsert.Select(key => key.Id).ToList();
                    iCount = SqlMapper.QueryForObject<int>("TatIcebox.SearchTatIceboxCount", Ids);
                    if (false == iCount.Equals(listInsert.Count))
                    {
                        // Rolling back here undoes the inserts already made in this transaction.
                        scope.RollBackTransaction(false);
                        iResult = -2;
                    }
                }
                
                if (iResult.Equals(1) &&  0 < listUpdate.Count)
                {
                    iCount = 0;
                    foreach (TatIcebox data in listUpdate)
                    {
                        // Row counts from each Update are summed; two entities must yield exactly
                        // 2. An entity with no matching row, or one touching two rows, therefore
                        // gives -3.
                        iCount += SqlMapper.Update("TatIcebox.UpdateTatIcebox", data);
                    }

                    if (false == iCount.Equals(listUpdate.Count))
                    {
                        scope.RollBackTransaction(false);
                        iResult = -3;
                    }
                }
				
                if (iResult.Equals(1) &&  0 < DelId.Count)
                {
                    iCount = 0;
					// All ids go to one delete statement; with three ids, the delete must report
					// exactly 3 rows, else -4.
					iCount = SqlMapper.Delete("TatIcebox.DeleteTatIceboxById", DelId);
                    if (false == iCount.Equals(DelId.Count))
                    {
                        scope.RollBackTransaction(false);
                        iResult = -4;
                    }
                }
                
                // Commit happens only when no phase set an error code; empty lists skip their
                // phase and still commit.
                if (iResult.Equals(1))
                {
                    scope.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any exception, including a null list reaching a Count call, rolls back and
                // returns -1.
                scope.RollBackTransaction(false);
                iResult = -1;
            }
            finally
            {
                // Complete runs on every path, after either commit or rollback.
                scope.Complete();
            }

            return iResult;
        }
        
        /// <summary>
        /// 根据参数，检索
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>GetTatIceboxAllInfo[]</returns>
        public IList<GetTatIceboxAllInfo> GetTatIceboxAllInfo(long Id, long RoomId, IList<short> Status, IList<int> HspId, IList<int> DepId, IList<short> RoomStatus)
        {
            // Same filter keys as GetTatIceboxInfo plus RoomStatus, with rows mapped to
            // GetTatIceboxAllInfo.
            IDictionary _TatIcebox = new Hashtable();
			_TatIcebox.Add("Id", Id);
			_TatIcebox.Add("RoomId", RoomId);
			_TatIcebox.Add("Status", Status);
			_TatIcebox.Add("HspId", HspId);
			_TatIcebox.Add("DepId", DepId);
			_TatIcebox.Add("RoomStatus", RoomStatus);
            IList<GetTatIceboxAllInfo> _TatIceboxList = SqlMapper.QueryForList<GetTatIceboxAllInfo>("TatIcebox.GetTatIceboxAllInfo", _TatIcebox);
            return _TatIceboxList;
        }
	}
}
