/*
 * Reads and writes approval-detail records through named statements in the ApprovalDetail SqlMap
 * namespace. Each method hands the mapper one of four things: a single value, an entity, a list of
 * ids, or a Hashtable of named parameters. It then returns whatever the statement yields. Apart
 * from the SqlMapper inherited from BaseIBatisDao, the methods share no state. The batch
 * UpdateApprovalDetail overload chains several of these statements inside one transaction: detail
 * inserts, then log inserts, then updates. It checks each stage by counting rows and returns 1 on
 * commit or a negative code naming the stage that rolled back.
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
    //业务类:ApprovalDetailDAO
    public class ApprovalDetailDAO : BaseIBatisDao
    {
		
        /// <summary>
        /// The base class receives the SqlMap.config name, so every statement id used below must be
        /// defined in the maps that configuration loads.
        /// </summary>
        public ApprovalDetailDAO() : base("SqlMap.config") { }

       
        //ApprovalDetailDAO

        //----------------------------------------------------------------------
        //function:       SearchSingleApprovalDetail
        //function name:  审批明细单个对象查询
        //parameters:     Id
        /// <summary>
        /// 审批明细单个对象查询
        /// </summary>
        /// <param name="Id">样表ID</param>
        /// <returns></returns>
        public ApprovalDetail SearchSingleApprovalDetail(long Id)
            {
            // The bare Id is the whole parameter object, so the mapped statement refers to it as a
            // plain value rather than a named property.
            ApprovalDetail returnValue = SqlMapper.QueryForObject<ApprovalDetail>("ApprovalDetail.SearchSingleApprovalDetail", Id);
            return returnValue;
        }

        //----------------------------------------------------------------------
        //function:       SearchApprovalDetailByWhere
        //function name:  审批本明细表查询
        //parameters:     _ApprovalDetail
        /// <summary>
        /// 审批本明细表查询
        /// </summary>
        /// <param name="_ApprovalDetail">entity</param>
        public IList<PageKey> SearchApprovalDetailByWhere(ApprovalDetail _ApprovalDetail)
        {
            // The entity's properties act as the filter values, and rows map to PageKey rather
            // than ApprovalDetail, so callers get keys instead of full records.
            IList<PageKey> list = this.SqlMapper.QueryForList<PageKey>("ApprovalDetail.SearchApprovalDetailByWhere", _ApprovalDetail) ;
            return list;
        }

        //----------------------------------------------------------------------
        //function:       SearchApprovalDetailByContent
        //function name:  审批本明细表查询
        //parameters:     Ids
        /// <summary>
        /// 审批本明细表查询
        /// </summary>
        /// <param name="long">Ids</param>
        public IList<ApprovalDetail> SearchApprovalDetailByContent(IList<long> Ids)
        {
            // The id list itself is the parameter object, so the statement must iterate over it;
            // an empty list is passed through unchanged.
            IList<ApprovalDetail> list = this.SqlMapper.QueryForList<ApprovalDetail>("ApprovalDetail.SearchApprovalDetailByContent", Ids);
            return list;
        }

        //----------------------------------------------------------------------
        //function:       UpdateApprovalDetail
        //function name:  更新审批本明细表表
        //parameters:     _ApprovalDetail
        /// <summary>
        /// 更新审批本明细表,表信息
        /// </summary>
        /// <param name="_ApprovalDetail">entity</param>
        /// <returns></returns>
        public int UpdateApprovalDetail(ApprovalDetail _ApprovalDetail)
        {
            // Update returns the number of affected rows; the batch overload relies on this being
            // 1 per entity when it sums the results.
            int rev = this.SqlMapper.Update("ApprovalDetail.UpdateApprovalDetail", _ApprovalDetail);
            return rev;
        }

        //----------------------------------------------------------------------
        //function:       InsertApprovalDetail
        //function name:  插入审批本明细表
        //parameters:     _ApprovalDetail
        /// <summary>
        /// 插入审批本明细表
        /// </summary>
        /// <param name="_ApprovalDetail">entity</param>
        public void InsertApprovalDetail(ApprovalDetail _ApprovalDetail)
        {
            // Insert's return value is discarded here; the batch overload confirms inserts
            // afterwards by counting rows for the inserted ids.
            this.SqlMapper.Insert("ApprovalDetail.InsertApprovalDetail", _ApprovalDetail);
        }

        //----------------------------------------------------------------------
        //function:       SearchApprovalDetailCount
        //function name:  审批本明细表查询
        //parameters:     Ids
        /// <summary>
        /// 审批本明细表查询
        /// </summary>
        /// <param name="long">Ids</param>
        public int SearchApprovalDetailCount(IList<long> Ids)
        {
            // The batch overload reuses this statement, comparing the count it returns with the
            // number of entities just inserted.
            return this.SqlMapper.QueryForObject<int>("ApprovalDetail.SearchApprovalDetailCount", Ids);
        }

        //----------------------------------------------------------------------
        //function:       SearchApprovalDetailById
        //function name:  审批本明细表查询
        //parameters:     Ids
        /// <summary>
        /// 审批本明细表查询
        /// </summary>
        /// <param name="long">Ids</param>
        public IList<ApprovalDetail> SearchApprovalDetailById(IList<long> Ids)
        {
            // Same parameter shape as SearchApprovalDetailByContent, but runs a different mapped
            // statement.
            IList<ApprovalDetail> list = this.SqlMapper.QueryForList<ApprovalDetail>("ApprovalDetail.SearchApprovalDetailById", Ids);
            return list;
        }

        //----------------------------------------------------------------------
        //function:       CheckApprovalDetailExists
        //function name:  审批本明细表存在性检验
        //parameters:     Id,UseStatus,CurrentNum,RegisterId,BookId
        /// <summary>
        /// 审批本明细表存在性检验
        /// </summary>
        /// <param name="long">Id</param>
        /// <param name="short">UseStatus</param>
        /// <param name="string">CurrentNum</param>
        /// <param name="long">RegisterId</param>
        /// <param name="long">BookId</param>
        public int CheckApprovalDetailExists(long Id,IList<short> UseStatus,string CurrentNum,long RegisterId,long BookId)
        {
            // Hashtable keys must match the property names the mapped statement uses, and matching
            // is case-sensitive. UseStatus is passed as a list while RegisterId is a single value.
            System.Collections.IDictionary _parms = new System.Collections.Hashtable();
	        _parms.Add("Id", Id);
	        _parms.Add("UseStatus", UseStatus);
	        _parms.Add("CurrentNum", CurrentNum);
	        _parms.Add("RegisterId", RegisterId);
	        _parms.Add("BookId", BookId);
	        
            return this.SqlMapper.QueryForObject<int>("ApprovalDetail.CheckApprovalDetailExists", _parms);
        }
		
		//----------------------------------------------------------------------
        //function:       GetCountApprovalDetailInfo
        //function name:  根据ID获取审批本明细表信息
        //parameters:     Id,UseStatus,CurrentNum,RegisterId,BookId
        /// <summary>
        /// 根据ID获取审批本明细表信息
        /// </summary>
        public int GetCountApprovalDetailInfo(long Id, IList<short> UseStatus, string CurrentNum, IList<long> RegisterId, long BookId)
        {
            // Differs from CheckApprovalDetailExists only in the statement id and in RegisterId
            // being a list of ids rather than one value.
            System.Collections.IDictionary _parms = new System.Collections.Hashtable();
            _parms.Add("Id", Id);
            _parms.Add("UseStatus", UseStatus);
            _parms.Add("CurrentNum", CurrentNum);
            _parms.Add("RegisterId", RegisterId);
            _parms.Add("BookId", BookId);

            return this.SqlMapper.QueryForObject<int>("ApprovalDetail.GetCountApprovalDetailInfo", _parms);
        }
		
        //----------------------------------------------------------------------
        //function:       GetApprovalDetailInfo
        //function name:  根据ID获取审批本明细表信息
        //parameters:     Id,UseStatus,CurrentNum,RegisterId,BookId,BeginNum,EndNum
        /// <summary>
        /// 根据ID获取审批本明细表信息
        /// </summary>
        public IList<ApprovalDetail> GetApprovalDetailInfo(long Id,IList<short> UseStatus,IList<string> CurrentNum,long RegisterId,long BookId,string BeginNum,string EndNum)
        {
            // CurrentNum is a list here, and BeginNum and EndNum are passed as separate strings
            // alongside it.
            System.Collections.IDictionary _parms = new System.Collections.Hashtable();
	        _parms.Add("Id", Id);
	        _parms.Add("UseStatus", UseStatus);
	        _parms.Add("CurrentNum", CurrentNum);
	        _parms.Add("RegisterId", RegisterId);
	        _parms.Add("BookId", BookId);
	        _parms.Add("BeginNum", BeginNum);
	        _parms.Add("EndNum", EndNum);
	        
            IList<ApprovalDetail> list = this.SqlMapper.QueryForList<ApprovalDetail>("ApprovalDetail.GetApprovalDetailInfo", _parms);
            return list;
        }
		
		
		//----------------------------------------------------------------------
        //function:       GetApprovalDetailAllInfo
        public IList<GetApprovalDetailAllInfo> GetApprovalDetailAllInfo(string TimeLimit , long BookId, short UseStatus, IList<string> CheckNum)
        {
            // CheckNum is stored as the whole list; TimeLimit and UseStatus are single values.
            System.Collections.IDictionary _parms = new System.Collections.Hashtable();
            _parms.Add("TimeLimit", TimeLimit);
            _parms.Add("BookId", BookId);
            _parms.Add("UseStatus", UseStatus);
            _parms.Add("CheckNum" , CheckNum);

            return this.SqlMapper.QueryForList<GetApprovalDetailAllInfo>("ApprovalDetail.GetApprovalDetailAllInfo", _parms);
        }
		
		//----------------------------------------------------------------------
        //function:       GetCurrentNumberByBookId
        public GetCurrentNumberByBookId GetCurrentNumberByBookId(long BookId)
        {
            // BookId is the entire parameter object and one mapped row is returned.
            return this.SqlMapper.QueryForObject<GetCurrentNumberByBookId>("ApprovalDetail.GetCurrentNumberByBookId", BookId);
        }
		
		
		//----------------------------------------------------------------------
        //function:       GetApprovalSampleAllInfo
        public IList<GetApprovalSampleAllInfo> GetApprovalSampleAllInfo(string TimeLimit, string BeginTime, string EndTime, long AreaId, int HspId, string PatientName, string Barcode, string IdHspOut, short Status, IList<long> RegisterId, IList<short> BookType = null)
        {
            // BookType defaults to null, but its key is still added, so the statement sees a
            // BookType entry whose value is null.
            System.Collections.IDictionary _parms = new System.Collections.Hashtable();
            _parms.Add("TimeLimit", TimeLimit);
            _parms.Add("BeginTime", BeginTime);
            _parms.Add("EndTime", EndTime);
            _parms.Add("AreaId", AreaId);
            _parms.Add("HspId", HspId);
            _parms.Add("PatientName", PatientName);
            _parms.Add("Barcode", Barcode);
            _parms.Add("IdHspOut", IdHspOut);
            _parms.Add("Status", Status);
            _parms.Add("RegisterId", RegisterId);
            _parms.Add("BookType", BookType);
 
            return this.SqlMapper.QueryForList<GetApprovalSampleAllInfo>("ApprovalDetail.GetApprovalSampleAllInfo", _parms);
        }
        //----------------------------------------------------------------------
        //function:       GetIdByWhere
        //function name:  查询样本ID
        /// <summary>
        /// 查询样本ID
        /// </summary>
        public IList<long> GetIdByWhere(string TimeLimit, string BeginTime, string EndTime, long AreaId, int HspId, string PatientName, string Barcode, string IdHspOut, short Status, IList<long> RegisterId, IList<short> ChargeMethod, short NeedApproval, short Settlement = -1, IList<long> DictFee = null, long Dealers = -1)
        {
            // Settlement and Dealers default to -1 and DictFee to null when callers omit them.
            // DictFee is stored under the key DictFeeId, so the statement must use that name.
            System.Collections.IDictionary _parms = new System.Collections.Hashtable();
            _parms.Add("TimeLimit", TimeLimit);
            _parms.Add("BeginTime", BeginTime);
            _parms.Add("EndTime", EndTime);
            _parms.Add("AreaId", AreaId);
            _parms.Add("HspId", HspId);
            _parms.Add("PatientName", PatientName);
            _parms.Add("Barcode", Barcode);
            _parms.Add("IdHspOut", IdHspOut);
            _parms.Add("Status", Status);
            _parms.Add("RegisterId", RegisterId);
            _parms.Add("ChargeMethod", ChargeMethod);
            _parms.Add("NeedApproval", NeedApproval);
            _parms.Add("Settlement", Settlement);
            _parms.Add("DictFeeId", DictFee);
            _parms.Add("Dealers", Dealers);
            

            return this.SqlMapper.QueryForList<long>("ApprovalDetail.GetIdByWhere", _parms);
        }
		
		
		//----------------------------------------------------------------------
        //function:       UpdateApprovalDetail
        //function name:  更新审批本明细表表
        //parameters:     listUpdateApprovalDetail,listInsertApprovalDetail,listInsertApprovalDetailLog
        /// <summary>
        /// 更新审批本明细表,表信息
        /// </summary>
        /// <param name="IList<ApprovalDetail>">listUpdateApprovalDetail</param>
        /// <param name="IList<ApprovalDetail>">listInsertApprovalDetail</param>
        /// <returns></returns>
        public int UpdateApprovalDetail(IList<ApprovalDetail> listUpdateApprovalDetail, IList<ApprovalDetail> listInsertApprovalDetail, IList<ApprovalDetailLog> listInsertApprovalDetailLog)
        {
            // rev is both the continue flag and the result code: each stage runs only while it is
            // still 1, and the first failure fixes its value.
            int rev = 1;
            int icount = 0;

            // When no session is bound to the current context, the transaction opens its own
            // connection (argument true); when one exists, it begins without opening another.
            ISqlMapSession session = this.SqlMapper.LocalSession == null ? this.SqlMapper.BeginTransaction(true) : this.SqlMapper.BeginTransaction(false);
            try
            {
                
                // Stages run in a fixed order: detail inserts, then log inserts, then updates. An
                // empty list skips its stage. A null list throws inside the try, which leads to
                // rollback and -1.
                if (rev.Equals(1) && !listInsertApprovalDetail.Count.Equals(0))
                {
                    icount = 0;
                    foreach (ApprovalDetail e in listInsertApprovalDetail)
                    {
                        this.SqlMapper.Insert("ApprovalDetail.InsertApprovalDetail", e);
                    }
                    // The inserted entities' Id values are read back and counted, so each entity
                    // must carry its Id once inserted. For example, inserting 3 entities when the
                    // count returns 2 rolls back with -2.
                    IList<long> listIds = listInsertApprovalDetail.Select(key => key.Id).ToList();
                    icount = this.SqlMapper.QueryForObject<int>("ApprovalDetail.SearchApprovalDetailCount", listIds);
                    if (!icount.Equals(listInsertApprovalDetail.Count))
                    {
                        // After this rollback rev is no longer 1, so the later stages and the
                        // commit are all skipped.
                        session.RollBackTransaction(false);
                        rev = -2;
                    }
                }

                if (rev.Equals(1) && !listInsertApprovalDetailLog.Count.Equals(0))
                {
                    icount = 0;
                    foreach (ApprovalDetailLog e in listInsertApprovalDetailLog)
                    {
                        this.SqlMapper.Insert("ApprovalDetailLog.InsertApprovalDetailLog", e);
                    }
                    // Same verification as for details, but against the log statements. A count
                    // mismatch yields -3.
                    IList<long> listIds = listInsertApprovalDetailLog.Select(key => key.Id).ToList();
                    icount = this.SqlMapper.QueryForObject<int>("ApprovalDetailLog.SearchApprovalDetailLogCount", listIds);
                    if (!icount.Equals(listInsertApprovalDetailLog.Count))
                    {
                        session.RollBackTransaction(false);
                        rev = -3;
                    }
                }

                if (rev.Equals(1) && !listUpdateApprovalDetail.Count.Equals(0))
                {
                    icount = 0;
                    foreach (ApprovalDetail e in listUpdateApprovalDetail)
                    {
                        // Affected-row counts are summed. For example, 4 entities where one update
                        // matches no row gives 3, which differs from 4, so the transaction rolls
                        // back with -4. One update touching 2 rows could mask another touching
                        // none.
                        icount += this.SqlMapper.Update("ApprovalDetail.UpdateApprovalDetail", e);
                    }
                    if (!icount.Equals(listUpdateApprovalDetail.Count))
                    {
                        session.RollBackTransaction(false);
                        rev = -4;
                    }
                }


                // The commit happens only if every non-empty stage passed its check. The false
                // argument leaves the connection open for Complete to handle.
                if (rev.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any exception from a statement or from a null list rolls back everything done so
                // far and reports -1.
                session.RollBackTransaction(false);
                rev = -1;//异常
            }
            finally
            {
                // Runs on every path, including after a commit, a rollback or an exception, to end
                // the session.
                session.Complete();
            }
            // Returns 1 on commit, -1 on an exception, -2 for a detail insert count mismatch, -3
            // for a log insert mismatch and -4 for an update mismatch.
            return rev;
        }
		
        
        
    }
}
