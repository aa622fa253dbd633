/*
 * Reads and writes approval-book records through IBatisNet mapped statements, along with their
 * related detail-log and detail rows. Most methods place their arguments in a Hashtable keyed by
 * parameter name, or pass an entity or id list as is, and return what the mapper returns. Three
 * methods run several statements in one transaction: the single-Id delete and the insert and
 * update overloads that take lists. Each step in these runs only while the result code is still 1,
 * and the step's affected or found row count is checked. A failed check rolls back and sets a
 * negative code. The method commits only if every step passes and ends the session in a finally
 * block.
 */
using Data.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using System.Linq;
using IBatisNet.DataMapper;

namespace Data.DAO
{
    //业务类:ApprovalBookDAO
    public class ApprovalBookDAO : BaseIBatisDao
    {
		
        /// <summary>
        /// Passes the "SqlMap.config" name to BaseIBatisDao; the SqlMapper that every method here
        /// uses comes from that base class.
        /// </summary>
        public ApprovalBookDAO() : base("SqlMap.config") { }
        //ApprovalBookDAO
        
        //----------------------------------------------------------------------
        //function:       SearchSingleApprovalBook
        //function name:  审批本单个对象查询
        //parameters:     Id
        /// <summary>
        /// 审批本单个对象查询
        /// </summary>
        /// <param name="Id">样表ID</param>
        /// <returns></returns>
        public ApprovalBook SearchSingleApprovalBook(long Id, string TimeLimit = "Cache")
        {
            // The keys must match the parameter names that the
            // "ApprovalBook.SearchSingleApprovalBook" statement reads. When the caller omits
            // TimeLimit, the default "Cache" is sent unchanged.
            System.Collections.IDictionary _parms = new System.Collections.Hashtable();
            _parms.Add("Id", Id);
            _parms.Add("TimeLimit", TimeLimit);

            ApprovalBook returnValue = SqlMapper.QueryForObject<ApprovalBook>("ApprovalBook.SearchSingleApprovalBook", _parms);
            return returnValue;
        }

        //----------------------------------------------------------------------
        //function:       SearchApprovalBookByWhere
        //function name:  审批本明细表查询
        //parameters:     _ApprovalBook
        /// <summary>
        /// 审批本明细表查询
        /// </summary>
        /// <param name="_ApprovalBook">entity</param>
        public IList<PageKey> SearchApprovalBookByWhere(ApprovalBook _ApprovalBook)
        {
            // The entity itself is the parameter object, so the statement reads its properties as
            // filters. Rows are mapped to PageKey, not to ApprovalBook.
            IList<PageKey> list = this.SqlMapper.QueryForList<PageKey>("ApprovalBook.SearchApprovalBookByWhere", _ApprovalBook) ;
            return list;
        }

        //----------------------------------------------------------------------
        //function:       SearchApprovalBookByContent
        //function name:  审批本明细表查询
        //parameters:     Ids
        /// <summary>
        /// 审批本明细表查询
        /// </summary>
        /// <param name="long">Ids</param>
        public IList<ApprovalBook> SearchApprovalBookByContent(string TimeLimit, IList<long> Ids)
        {
            // The whole Ids list is stored as one value under "Ids", next to TimeLimit, for the
            // statement to use.
            System.Collections.IDictionary _parms = new System.Collections.Hashtable();
            _parms.Add("Ids", Ids);
            _parms.Add("TimeLimit", TimeLimit);

            IList<ApprovalBook> list = SqlMapper.QueryForList<ApprovalBook>("ApprovalBook.SearchApprovalBookByContent", _parms);
            return list;
        }

        //----------------------------------------------------------------------
        //function:       UpdateApprovalBook
        //function name:  更新审批本明细表表
        //parameters:     _ApprovalBook
        /// <summary>
        /// 更新审批本明细表,表信息
        /// </summary>
        /// <param name="_ApprovalBook">entity</param>
        /// <returns></returns>
        public int UpdateApprovalBook(ApprovalBook _ApprovalBook)
        {
            // Returns the number of rows the update reported, so callers can treat 0 as no
            // matching record.
            int rev = this.SqlMapper.Update("ApprovalBook.UpdateApprovalBook", _ApprovalBook);
            return rev;
        }

        //----------------------------------------------------------------------
        //function:       DeleteApprovalBook
        //function name:  删除审批本,明细日志,明细
        //parameters:     Id
        /// <summary>
        /// 删除审批本,明细日志,明细
        /// </summary>
        /// <param name="long">Id</param>
        public int DeleteApprovalBook(long Id)
        {
            // rev starts at 1 and each step below runs only while it is still 1, so the first
            // failure skips the rest. -3 means the book row was not found, -4 and -5 mean a
            // negative count from the log or detail delete, and -1 means an exception.
            int rev = 1;
            int icount = 0;
            // When no local session exists, BeginTransaction(true) also opens a connection.
            // Otherwise the existing session is joined without opening a new one.
            ISqlMapSession session = this.SqlMapper.LocalSession == null ? this.SqlMapper.BeginTransaction(true) : this.SqlMapper.BeginTransaction(false);
            try
            {
                if (rev.Equals(1))
                {
                    icount = 0;
                    // The same Id is passed to all three deletes. A zero count here means no book
                    // row matched, so the method returns -3 before the log and detail tables are
                    // touched.
                    icount = SqlMapper.Delete("ApprovalBook.DeleteApprovalBook", Id);
                    if (icount.Equals(0))
                    {
                        // RollBackTransaction(false) leaves the connection open; the finally
                        // block's Complete ends the session.
                        session.RollBackTransaction(false);
                        rev = -3;
                    }
                }
                if (rev.Equals(1))
                {
                    icount = 0;
                    icount = SqlMapper.Delete("ApprovalDetailLog.DeleteApprovalDetailLog", Id);
                    // The log and detail deletes fail only on a negative count, so a book with no
                    // logs or details is still deleted and the method returns 1.
                    if (icount < 0)
                    {
                        session.RollBackTransaction(false);
                        rev = -4;
                    }
                }
                if (rev.Equals(1))
                {
                    icount = 0;
                    icount = SqlMapper.Delete("ApprovalDetail.DeleteApprovalDetail", Id);
                    if (icount < 0)
                    {
                        session.RollBackTransaction(false);
                        rev = -5;
                    }
                }
                if (rev.Equals(1))
                {
                    // Commits only when all three steps kept rev at 1.
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any exception from a step rolls back and is swallowed, and the caller sees only
                // -1.
                session.RollBackTransaction(false);
                rev = -1;//异常
            }
            finally
            {
                // Runs on every path, including after commit, rollback or exception, to end the
                // session.
                session.Complete();
            }
            return rev;
        }

        //----------------------------------------------------------------------
        //function:       InsertApprovalBook
        //function name:  插入审批本明细表
        //parameters:     _ApprovalBook
        /// <summary>
        /// 插入审批本明细表
        /// </summary>
        /// <param name="_ApprovalBook">entity</param>
        public void InsertApprovalBook(ApprovalBook _ApprovalBook)
        {
            // Has no transaction of its own and no result, so it joins whatever session is already
            // active.
            this.SqlMapper.Insert("ApprovalBook.InsertApprovalBook", _ApprovalBook);
        }

        //----------------------------------------------------------------------
        //function:       SearchApprovalBookCount
        //function name:  审批本明细表查询
        //parameters:     Ids
        /// <summary>
        /// 审批本明细表查询
        /// </summary>
        /// <param name="long">Ids</param>
        public int SearchApprovalBookCount(IList<long> Ids)
        {
            // The id list is the whole parameter object, and the result is a count of matching
            // books. The transactional insert overload below calls this statement to confirm its
            // insert.
            return this.SqlMapper.QueryForObject<int>("ApprovalBook.SearchApprovalBookCount", Ids);
        }

        //----------------------------------------------------------------------
        //function:       SearchApprovalBookById
        //function name:  审批本明细表查询
        //parameters:     Ids
        /// <summary>
        /// 审批本明细表查询
        /// </summary>
        /// <param name="long">Ids</param>
        public IList<ApprovalBook> SearchApprovalBookById(IList<long> Ids)
        {
            IList<ApprovalBook> list = this.SqlMapper.QueryForList<ApprovalBook>("ApprovalBook.SearchApprovalBookById", Ids);
            return list;
        }

        //----------------------------------------------------------------------
        //function:       CheckApprovalBookExists
        //function name:  审批本明细表存在性检验
        //parameters:     Id,UseStatus,Status,CreateId,Type,GetId,BeginNum,EndNum,CurrentNum
        /// <summary>
        /// 审批本明细表存在性检验
        /// </summary>
        /// <param name="long">Id</param>
        /// <param name="short">UseStatus</param>
        /// <param name="short">Status</param>
        /// <param name="long">CreateId</param>
        /// <param name="short">Type</param>
        /// <param name="long">GetId</param>
        /// <param name="string">BeginNum</param>
        /// <param name="string">EndNum</param>
        /// <param name="string">CurrentNum</param>
        public int CheckApprovalBookExists(long Id,IList<short> UseStatus,IList<short> Status,long CreateId,IList<short> Type,long GetId,string BeginNum,string EndNum,string CurrentNum)
        {
            // All nine values are added even when a list is empty or a number is zero; the mapped
            // statement decides which of them filter. Hashtable.Add accepts null values, so null
            // strings are passed through.
            System.Collections.IDictionary _parms = new System.Collections.Hashtable();
	        _parms.Add("Id", Id);
	        _parms.Add("UseStatus", UseStatus);
	        _parms.Add("Status", Status);
	        _parms.Add("CreateId", CreateId);
	        _parms.Add("Type", Type);
	        _parms.Add("GetId", GetId);
	        _parms.Add("BeginNum", BeginNum);
	        _parms.Add("EndNum", EndNum);
	        _parms.Add("CurrentNum", CurrentNum);
	        
            return this.SqlMapper.QueryForObject<int>("ApprovalBook.CheckApprovalBookExists", _parms);
        }

        //----------------------------------------------------------------------
        //function:       GetApprovalBookInfo
        //function name:  根据ID获取审批本明细表信息
        //parameters:     Id,UseStatus,Status,CreateId,Type,GetId,BeginNum,EndNum,CurrentNum
        /// <summary>
        /// 根据ID获取审批本明细表信息
        /// </summary>
        public IList<ApprovalBook> GetApprovalBookInfo(IList<long> Id,IList<short> UseStatus,IList<short> Status,long CreateId,IList<short> Type,long GetId,string BeginNum,string EndNum,string CurrentNum)
        {
            // Uses the same keys as CheckApprovalBookExists, but Id is a list here and the
            // matching rows are returned instead of a count.
            System.Collections.IDictionary _parms = new System.Collections.Hashtable();
	        _parms.Add("Id", Id);
	        _parms.Add("UseStatus", UseStatus);
	        _parms.Add("Status", Status);
	        _parms.Add("CreateId", CreateId);
	        _parms.Add("Type", Type);
	        _parms.Add("GetId", GetId);
	        _parms.Add("BeginNum", BeginNum);
	        _parms.Add("EndNum", EndNum);
	        _parms.Add("CurrentNum", CurrentNum);
	        
            IList<ApprovalBook> list = this.SqlMapper.QueryForList<ApprovalBook>("ApprovalBook.GetApprovalBookInfo", _parms);
            return list;
        }
		
		
		//----------------------------------------------------------------------
        //function:       InsertApprovalBook
        //function name:  插入审批本,明细日志,明细
        //parameters:     _ApprovalBook,listApprovalDetailLog,listApprovalDetail
        /// <summary>
        /// 插入审批本,明细日志,明细
        /// </summary>
        /// <param name="ApprovalBook">entity</param>
        /// <param name="IList<ApprovalDetailLog>">listApprovalDetailLog</param>
        /// <param name="IList<ApprovalDetail>">listApprovalDetail</param>
        public int InsertApprovalBook(ApprovalBook _ApprovalBook,IList<ApprovalDetailLog> listApprovalDetailLog,IList<ApprovalDetail> listApprovalDetail)
        {
            // Uses the same gating as DeleteApprovalBook: -3 means the book check failed, -4 the
            // log check, -5 the detail check and -1 an exception.
            int rev = 1;
            int icount = 0;

            // Joins an existing local session, or opens a connection with a new transaction when
            // none exists.
            ISqlMapSession session = this.SqlMapper.LocalSession == null ? this.SqlMapper.BeginTransaction(true) : this.SqlMapper.BeginTransaction(false);
            try
            {
                if (rev.Equals(1))
                {
                    icount = 0;
                    // The count below looks up _ApprovalBook.Id right after this insert, so by
                    // then the Id must identify the new row, whether the caller set it or the
                    // mapped insert filled it in.
                    this.SqlMapper.Insert("ApprovalBook.InsertApprovalBook", _ApprovalBook);
                    IList<long> listIds = new List<long>();
                    listIds.Add(_ApprovalBook.Id);
                    icount += this.SqlMapper.QueryForObject<int>("ApprovalBook.SearchApprovalBookCount", listIds);
                    // Exactly one book must be found for the new Id; a count of 0 gives -3 and
                    // nothing further is inserted.
                    if (!icount.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        rev = -3;
                    }
                }

                // An empty log list skips this step. A null list throws inside the try block, so
                // the caller gets -1.
                if (rev.Equals(1) && !listApprovalDetailLog.Count.Equals(0))
                {
                    icount = 0;
                    foreach (ApprovalDetailLog e in listApprovalDetailLog)
                    {
                        this.SqlMapper.Insert("ApprovalDetailLog.InsertApprovalDetailLog", e);
                    }
                    // The check re-counts the inserted logs by their Ids. For example, if three
                    // logs were inserted but only two are found, the count of 2 does not equal 3
                    // and the method returns -4.
                    IList<long> listIds = listApprovalDetailLog.Select(key => key.Id).ToList();
                    icount = this.SqlMapper.QueryForObject<int>("ApprovalDetailLog.SearchApprovalDetailLogCount", listIds);
                    if (!icount.Equals(listApprovalDetailLog.Count))
                    {
                        session.RollBackTransaction(false);
                        rev = -4;
                    }
                }

                // Empty detail lists are skipped in the same way as empty log lists.
                if (rev.Equals(1) && !listApprovalDetail.Count.Equals(0))
                {
                    icount = 0;
                    foreach (ApprovalDetail e in listApprovalDetail)
                    {
                        this.SqlMapper.Insert("ApprovalDetail.InsertApprovalDetail", e);
                    }
                    // As with the logs, each detail's Id must already be set so that the count can
                    // find every inserted row.
                    IList<long> listIds = listApprovalDetail.Select(key => key.Id).ToList();
                    icount = this.SqlMapper.QueryForObject<int>("ApprovalDetail.SearchApprovalDetailCount", listIds);
                    if (!icount.Equals(listApprovalDetail.Count))
                    {
                        session.RollBackTransaction(false);
                        rev = -5;
                    }
                }

                // Commits only if the book and both lists passed their checks.
                if (rev.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any exception, including a null list, is swallowed after the rollback and
                // reported only as -1.
                session.RollBackTransaction(false);
                rev = -1;//异常
            }
            finally
            {
                // Ends the session on every path, whether the transaction was committed or rolled
                // back.
                session.Complete();
            }
            return rev;
        }
		
		
		//----------------------------------------------------------------------
        //function:       GetIdByWhere
        //function name:  查询样本ID
        /// <summary>
        /// 查询样本ID
        /// </summary>
        public IList<long> GetIdByWhere(IList<short> UseStatus,IList<short> Status,IList<short> Type,long GetId,string BeginNum,string EndNum,string BeginTime,string EndTime,string TimeLimit)
        {
            // Returns only book ids. BeginTime and EndTime are passed as strings, so their format
            // is up to the mapped statement.
            System.Collections.IDictionary _parms = new System.Collections.Hashtable();
            _parms.Add("UseStatus", UseStatus);
            _parms.Add("Status", Status);
            _parms.Add("Type", Type);
            _parms.Add("GetId", GetId);
            _parms.Add("BeginNum", BeginNum);
            _parms.Add("EndNum", EndNum);
            _parms.Add("BeginTime", BeginTime);
            _parms.Add("EndTime", EndTime);
            _parms.Add("TimeLimit", TimeLimit);

            // The results are mapped straight to long, one id per row.
            IList<long> list = this.SqlMapper.QueryForList<long>("ApprovalBook.GetIdByWhere", _parms);
            return list;
        }
		
		
		//----------------------------------------------------------------------
        //function:       UpdateApprovalBook
        //function name:  更新审批本,明细日志,明细
        //parameters:     _ApprovalBook,listApprovalDetailLog,listApprovalDetail,DetailId
        /// <summary>
        /// 更新审批本,明细日志,明细
        /// </summary>
        /// <param name="ApprovalBook">entity</param>
        /// <param name="IList<ApprovalDetailLog>">listApprovalDetailLog</param>
        /// <param name="IList<ApprovalDetail>">listApprovalDetail</param>
        /// <param name="IList<long>">DetailId</param>
        public int UpdateApprovalBook(ApprovalBook _ApprovalBook,IList<ApprovalDetailLog> listApprovalDetailLog,IList<ApprovalDetail> listApprovalDetail,IList<long> DetailId)
        {

            // Codes: -3 book update, -4 log insert, -5 detail insert, -6 status update, -1
            // exception.
            int rev = 1;
            int icount = 0;

            // Uses the same session handling as the other transactional methods: join an active
            // local session or open a new one.
            ISqlMapSession session = this.SqlMapper.LocalSession == null ? this.SqlMapper.BeginTransaction(true) : this.SqlMapper.BeginTransaction(false);
            try
            {
                // A null book skips its update, so the method can process only the child lists.
                // When a book is given, the update must affect exactly one row, or the method
                // returns -3.
                if (rev.Equals(1) && _ApprovalBook != null)
                {
                    icount = 0;
                    icount = this.SqlMapper.Update("ApprovalBook.UpdateApprovalBook", _ApprovalBook);
                    if (!icount.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        rev = -3;
                    }
                }

                
                // Log entries are inserted here, not updated; each call adds new log rows.
                if (rev.Equals(1) && !listApprovalDetailLog.Count.Equals(0))
                {
                    icount = 0;
                    foreach (ApprovalDetailLog e in listApprovalDetailLog)
                    {
                        this.SqlMapper.Insert("ApprovalDetailLog.InsertApprovalDetailLog", e);
                    }
                    // The log Ids must already be set for this count to match the number inserted.
                    IList<long> listIds = listApprovalDetailLog.Select(key => key.Id).ToList();
                    icount = this.SqlMapper.QueryForObject<int>("ApprovalDetailLog.SearchApprovalDetailLogCount", listIds);
                    if (!icount.Equals(listApprovalDetailLog.Count))
                    {
                        session.RollBackTransaction(false);
                        rev = -4;
                    }
                }

                // Detail rows are likewise inserted, then counted back by Id; an empty list skips
                // the step.
                if (rev.Equals(1) && !listApprovalDetail.Count.Equals(0))
                {
                    icount = 0;
                    foreach (ApprovalDetail e in listApprovalDetail)
                    {
                        this.SqlMapper.Insert("ApprovalDetail.InsertApprovalDetail", e);
                    }
                    IList<long> listIds = listApprovalDetail.Select(key => key.Id).ToList();
                    icount = this.SqlMapper.QueryForObject<int>("ApprovalDetail.SearchApprovalDetailCount", listIds);
                    if (!icount.Equals(listApprovalDetail.Count))
                    {
                        session.RollBackTransaction(false);
                        rev = -5;
                    }
                }

                // The DetailId list is the whole parameter object. The number of updated rows must
                // equal the number of ids; for example, 4 ids with 3 rows updated gives -6.
                if (rev.Equals(1) && !DetailId.Count.Equals(0))
                {
                    icount = 0;
                    icount = this.SqlMapper.Update("ApprovalDetailLog.UpdateStatusByDetailId", DetailId);
                    if (!icount.Equals(DetailId.Count))
                    {
                        session.RollBackTransaction(false);
                        rev = -6;
                    }
                }


                // Commits only when every step that ran left rev at 1.
                if (rev.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any exception is swallowed after the rollback, and the caller gets -1.
                session.RollBackTransaction(false);
                rev = -1;//异常
            }
            finally
            {
                // Always ends the session, whether the transaction was committed or rolled back.
                session.Complete();
            }
            return rev;
        }
		
    }
}
