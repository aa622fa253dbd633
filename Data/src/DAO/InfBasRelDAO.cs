/*
 * Reads and writes InfBasRel rows through statements in the iBATIS SQL map, using the inherited
 * SqlMapper. Most methods forward one value, an entity or a Hashtable of Type, SoftId, RelId and
 * Id filters to a single statement. The two list-based writers differ. The UpdateInfBasRel
 * overload with two lists issues updates and then inserts without opening a transaction.
 * UpdateInfo deletes the rows for one RelId, Type and SoftId and reinserts the given list inside a
 * transaction, reporting 1 or -1.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using System.Collections;

namespace Data.DAO
{
    public class InfBasRelDAO : Data.Common.BaseIBatisDao
    {
        public InfBasRelDAO() : base("SqlMap.config")
        { }

        #region 用SqlMap搜索單一資訊

        public InfBasRel SearchSingleInfBasRel(long Id)
        {
            InfBasRel _row = SqlMapper.QueryForObject<InfBasRel>("InfBasRel.SearchSingleInfBasRel", Id);
            return _row;
        }
        #endregion

        #region 用SqlMap搜索資訊


        public IList<Data.Common.PageKey> SearchInfBasRelByWhere(Data.Model.InfBasRel _InfBasRel)
        {
            IList<Data.Common.PageKey> _rows = SqlMapper.QueryForList<Data.Common.PageKey>("InfBasRel.SearchInfBasRelByWhere", _InfBasRel);
            return _rows;
        }

        #endregion
        #region 用SqlMap搜索內容


        public IList<Data.Model.InfBasRel> SearchInfBasRelByContent(IList<long> Ids)
        {
            IList<Data.Model.InfBasRel> _rows = SqlMapper.QueryForList<Data.Model.InfBasRel>("InfBasRel.SearchInfBasRelByContent", Ids);
            return _rows;
        }

        #endregion

        #region 異動
        #region 用SqlMap更新
        public int UpdateInfBasRel(InfBasRel _InfBasRel)
        {
            int rowsAffected = SqlMapper.Update("InfBasRel.UpdateInfBasRel", _InfBasRel);
            return rowsAffected;
        }
        #endregion


        #region 用SqlMap新增
        public void InsertInfBasRel(InfBasRel _InfBasRel)
        {
            SqlMapper.Insert("InfBasRel.InsertInfBasRel", _InfBasRel);
        }
        #endregion
        #endregion






        #region 使用id搜索總數
        public int SearchInfBasRelCount(IList<long> Ids)
        {
            int _count = SqlMapper.QueryForObject<int>("InfBasRel.SearchInfBasRelCount", Ids);
            return _count;
        }
        #endregion

        #region 用id 搜索InfBasRel
        public IList<InfBasRel> SearchInfBasRelById(IList<long> Ids)
        {
            IList<InfBasRel> _row = SqlMapper.QueryForList<InfBasRel>("InfBasRel.SearchInfBasRelById", Ids);
            return _row;
        }
        #endregion
        #region 用SqlMap檢查是否已經存在相關資料


        public int CheckInfBasRelExists(long Id, IList<short> Type, IList<int> SoftId)
        {
            IDictionary _params = new Hashtable();
            _params.Add("Id", Id);
            _params.Add("Type", Type);
            _params.Add("SoftId", SoftId);
            int _flag = SqlMapper.QueryForObject<int>("InfBasRel.CheckInfBasRelExists", _params);
            return _flag;
        }

        #endregion
        #region 用SqlMap搜索資訊

        public IList<InfBasRel> GetInfBasRelInfo(long Id, IList<short> Type, IList<int> SoftId, string RelId)
        {
            IDictionary _params = new Hashtable();
            _params.Add("Id", Id);
            _params.Add("Type", Type);
            _params.Add("SoftId", SoftId);
            _params.Add("RelId", RelId);
            IList<InfBasRel> _rows = SqlMapper.QueryForList<InfBasRel>("InfBasRel.GetInfBasRelInfo", _params);
            return _rows;
        }

        #endregion

        #region 用Sqlmap 查詢資訊
        /// <summary>
        /// RelId and Id default to null and are still added to the map, so the statement always
        /// receives all four keys and decides itself how a null filter is treated.
        /// </summary>
        public IList<GetInfBasRelInfoByTypeSoft> GetInfBasRelInfoByTypeSoft(short Type, int SoftId, IList<string> RelId = null, IList<long> Id = null)
        {
            IDictionary _params = new Hashtable();
            _params.Add("Type", Type);
            _params.Add("SoftId", SoftId);
            _params.Add("RelId", RelId);
            _params.Add("Id", Id);
            return SqlMapper.QueryForList<GetInfBasRelInfoByTypeSoft>("InfBasRel.GetInfBasRelInfoByTypeSoft", _params);
        }
        #endregion

        #region 取得Id
        public long GetIdByTypeSoftRelId(short Type, int SoftId, string RelId)
        {
            IDictionary _params = new Hashtable();
            _params.Add("Type", Type);
            _params.Add("SoftId", SoftId);
            _params.Add("RelId", RelId);
            // Reads one long from the statement; List_GetIdByTypeSoftRelId runs the same statement
            // id but returns every value as a list.
            return SqlMapper.QueryForObject<long>("InfBasRel.GetIdByTypeSoftRelId", _params);
        }

        public IList<long> List_GetIdByTypeSoftRelId(short Type, int SoftId, string RelId)
        {
            IDictionary _params = new Hashtable();
            _params.Add("Type", Type);
            _params.Add("SoftId", SoftId);
            _params.Add("RelId", RelId);
            // Shares its statement id with GetIdByTypeSoftRelId, so a change to that statement
            // alters both methods.
            return SqlMapper.QueryForList<long>("InfBasRel.GetIdByTypeSoftRelId", _params);
        }
        #endregion

        #region 取得RelId
        public string GetRelIdByTypeSoftId(short Type, int SoftId, long Id)
        {
            IDictionary _params = new Hashtable();
            _params.Add("Type", Type);
            _params.Add("SoftId", SoftId);
            _params.Add("Id", Id);
            return SqlMapper.QueryForObject<string>("InfBasRel.GetRelIdByTypeSoftId", _params);
        }
        #endregion

        #region 異動(有版本紀錄)
        /// <summary>
        /// Updates run before inserts, and no transaction is opened here, so an exception from one
        /// statement stops the loops and propagates to the caller. A null list makes foreach throw.
        /// The result is the constant 1, not a row count.
        /// </summary>
        public int UpdateInfBasRel(IList<Data.Model.InfBasRel> _Insert, IList<Data.Model.InfBasRel> _Update)
        {
            foreach (Data.Model.InfBasRel _row in _Update)
                SqlMapper.Update("InfBasRel.UpdateInfBasRel", _row);
            foreach (Data.Model.InfBasRel _row in _Insert)
                SqlMapper.Insert("InfBasRel.InsertInfBasRel", _row);
            return 1;
        }
        #endregion

        #region 用ID修改所有的RelId
        /// <summary>
        /// Passes one Id with a list of RelId values, the mirror image of UpdateIdByIdTypeSoftId,
        /// which takes a list of Id values with one RelId; both return the mapper's affected-row
        /// count.
        /// </summary>
        public int UpdateIdByRelIdTypeSoftId(long Id, IList<string> RelId, short Type, int SoftId)
        {
            IDictionary _params = new Hashtable();
            _params.Add("Id", Id);
            _params.Add("RelId", RelId);
            _params.Add("Type", Type);
            _params.Add("SoftId", SoftId);
            return SqlMapper.Update("InfBasRel.UpdateIdByRelIdTypeSoftId", _params);
        }
        public int UpdateIdByIdTypeSoftId(IList<long> Id, string RelId, short Type, int SoftId)
        {
            IDictionary _params = new Hashtable();
            _params.Add("Id", Id);
            _params.Add("RelId", RelId);
            _params.Add("Type", Type);
            _params.Add("SoftId", SoftId);
            return SqlMapper.Update("InfBasRel.UpdateIdByIdTypeSoftId", _params);
        }
        #endregion

        #region 用SqlMap搜索內容(帶費用用)
        public IList<SearchInfBasRelByContentFee> SearchInfBasRelByContentFee(IList<long> Ids)
        {
            return SqlMapper.QueryForList<SearchInfBasRelByContentFee>("InfBasRel.SearchInfBasRelByContentFee", Ids);
        }
        #endregion

        #region 異動
        public int UpdateInfo(IList<Data.Model.InfBasRel> listInfBasRel, string RelId, short Type, int SoftId)
        {
            // Session is the same mapper under another name; the delete and inserts below run
            // through it after BeginTransaction has opened the session that is later committed or
            // rolled back.
            ISqlMapper Session = SqlMapper;
            // Flag starts at 1 and only the catch block changes it, so it becomes the result: 1
            // when the transaction committed, -1 when any statement threw.
            short Flag = 1;
            int rowsAffected = 0;
            ISqlMapSession session = Session.BeginTransaction();
            #region 資料異動
            try
            {
                if (Flag.Equals(1))
                {
                    IDictionary _deleteList = new Hashtable();
                    _deleteList.Add("RelId", RelId);
                    _deleteList.Add("Type", Type);
                    _deleteList.Add("SoftId", SoftId);
                    // Existing rows for this RelId, Type and SoftId are deleted first, so the list
                    // below replaces them instead of adding to them.
                    rowsAffected = Session.Delete("InfBasRel.DeleteInfBasRel", _deleteList);
                }
                // An empty list leaves the delete in place and still commits, which clears every
                // row for that key; a null list throws at Count and ends in a rollback.
                if (Flag.Equals(1) && listInfBasRel.Count > 0)
                {
                    rowsAffected = 0;
                    foreach (var _InfBasRel in listInfBasRel)
                    {
                        Session.Insert("InfBasRel.InsertInfBasRel", _InfBasRel);
                    }
                }
                if (Flag.Equals(1))
                    session.CommitTransaction(false);
            }
            catch (Exception)
            {
                // The exception is caught and not rethrown: the delete is undone, and callers
                // learn of the failure only from the -1 result.
                session.RollBackTransaction(false);
                Flag = -1;
            }
            finally
            {
                // Complete runs on both the commit and rollback paths, closing the session opened
                // for the transaction.
                session.Complete();
            }
            #endregion

            // Flag is a short widened to int; rowsAffected is never returned.
            return Flag;
        }
        #endregion
    }
}
