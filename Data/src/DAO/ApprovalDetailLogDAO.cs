/*
 * Wraps named statements of the ApprovalDetailLog SQL map behind typed methods. Each method hands
 * its argument, or a Hashtable built from several arguments, to the inherited SqlMapper and
 * returns the mapped result unchanged. The class keeps no state of its own, and the SQL, the
 * result mapping and any filtering live in the statements named here. A statement id changed in
 * the map file must therefore be changed here too. Reads come back as a single object, a list or
 * an int, and writes return the affected-row count or nothing.
 */
using System;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using System.Collections;

namespace Data.DAO
{
    public class ApprovalDetailLogDAO : BaseIBatisDao
    {

        /// <summary>
        /// Names the mapper configuration file handed to the base class, which supplies the
        /// SqlMapper every method here uses.
        /// </summary>
        public ApprovalDetailLogDAO()
            : base("SqlMap.config")
        { }

        public ApprovalDetailLog SearchSingleApprovalDetailLog(Int64 Id)
        {
            // The untyped QueryForObject result is cast, so a statement that maps to a different
            // type throws InvalidCastException here.
            ApprovalDetailLog _ApprovalDetailLog = (ApprovalDetailLog)SqlMapper.QueryForObject("ApprovalDetailLog.SearchSingleApprovalDetailLog", Id);
            return _ApprovalDetailLog;
        }

        public IList<PageKey> SearchApprovalDetailLogByWhere(ApprovalDetailLog _ApprovalDetailLog)
        {
            // Returns PageKey rows rather than full entities; the whole entity is the parameter
            // object, and the statement reads its filter values from its properties.
            IList<PageKey> _ApprovalDetailLogList = SqlMapper.QueryForList<PageKey>("ApprovalDetailLog.SearchApprovalDetailLogByWhere", _ApprovalDetailLog);
            return _ApprovalDetailLogList;
        }

        public IList<ApprovalDetailLog> SearchApprovalDetailLogByContent(IList<Int64> Ids)
        {
            // The id list is passed as the parameter object exactly as received, with no null or
            // empty check here.
            IList<ApprovalDetailLog> _ApprovalDetailLogList = SqlMapper.QueryForList<ApprovalDetailLog>("ApprovalDetailLog.SearchApprovalDetailLogByContent", Ids);
            return _ApprovalDetailLogList;
        }

        public int UpdateApprovalDetailLog(ApprovalDetailLog _ApprovalDetailLog) 
        {
            // Returns the affected-row count reported by the mapper; 0 means the statement matched
            // no row.
            return SqlMapper.Update("ApprovalDetailLog.UpdateApprovalDetailLog", _ApprovalDetailLog);
        }

        public void InsertApprovalDetailLog(ApprovalDetailLog _ApprovalDetailLog) 
        {
            // Whatever value Insert returns is ignored.
            SqlMapper.Insert("ApprovalDetailLog.InsertApprovalDetailLog", _ApprovalDetailLog);
        }

        public int SearchApprovalDetailLogCount(IList<Int64> Ids)
        {
            // The generic QueryForObject reads the single scalar the statement yields for the id
            // list.
            int count = SqlMapper.QueryForObject<int>("ApprovalDetailLog.SearchApprovalDetailLogCount", Ids);
            return count;
        }

        public IList<ApprovalDetailLog> SearchApprovalDetailLogById(IList<Int64> Ids)
        {
            IList<ApprovalDetailLog> _ApprovalDetailLogList = SqlMapper.QueryForList<ApprovalDetailLog>("ApprovalDetailLog.SearchApprovalDetailLogById", Ids);
            return _ApprovalDetailLogList;
        }

        /// <summary>
        /// 判断ApprovalDetailLog是否存在
        /// </summary>
        /// <param name="Id">id</param>
        /// <param name="BookId">单据ID</param>
        /// <param name="OperaId">操作人</param>
        /// <param name="OperaDepId">操作人所在部门</param>
        /// <param name="Type">类型:0、未提交,1、已提交,2、审批中,3、反审批中,4、已审批</param>
        /// <param name="Status">状态:1、通过，2、不通过</param>
        /// <param name="ApprovalDetailId">审批单据ID</param>       
        /// <returns>返回ApprovalDetailLog存在状态:0、不唯一，1、唯一</returns>
        public int CheckApprovalDetailLogExists(Int64 Id, Int64 BookId,
            Int64 OperaId, IList<int> OperaDepId,
            IList<Int16> Type,
            IList<Int16> Status,
            Int64 ApprovalDetailId)
        {
            // Every argument goes into the map under its own name even when it is zero or null, so
            // the statement always receives all seven keys; list arguments such as Type are stored
            // as the list objects themselves.
            IDictionary Hash = new Hashtable();
            Hash.Add("Id", Id);
            Hash.Add("BookId", BookId);
            Hash.Add("OperaId", OperaId);
            Hash.Add("OperaDepId", OperaDepId);
            Hash.Add("Type", Type);
            Hash.Add("Status", Status);
            Hash.Add("ApprovalDetailId", ApprovalDetailId);
            // No interpretation happens here; the int is whatever the mapped statement selects.
            int iRes = SqlMapper.QueryForObject<int>("ApprovalDetailLog.CheckApprovalDetailLogExists", Hash);
            return iRes;
        }

        /// <summary>
        /// 获取ApprovalDetailLog列表信息
        /// </summary>
        /// <param name="Id">id</param>
        /// <param name="BookId">单据ID</param>
        /// <param name="OperaId">操作人</param>
        /// <param name="OperaDepId">操作人所在部门</param>
        /// <param name="Type">类型:0、未提交,1、已提交,2、审批中,3、反审批中,4、已审批</param>
        /// <param name="Status">状态:1、通过，2、不通过</param>
        /// <param name="ApprovalDetailId">审批单据ID</param>       
        /// <returns>返回ApprovalDetailLog列表</returns>
        public IList<ApprovalDetailLog> GetApprovalDetailLogInfo(Int64 Id, Int64 BookId,
            Int64 OperaId, IList<int> OperaDepId,
            IList<Int16> Type,
            IList<Int16> Status,
            Int64 ApprovalDetailId)
        {
            // Builds the same seven-key map as CheckApprovalDetailLogExists, so both statements
            // receive identical parameters and a key added to one should be added to the other.
            IDictionary Hash = new Hashtable();
            Hash.Add("Id", Id);
            Hash.Add("BookId", BookId);
            Hash.Add("OperaId", OperaId);
            Hash.Add("OperaDepId", OperaDepId);
            Hash.Add("Type", Type);
            Hash.Add("Status", Status);
            Hash.Add("ApprovalDetailId", ApprovalDetailId);
            IList<ApprovalDetailLog> iRes = SqlMapper.QueryForList<ApprovalDetailLog>("ApprovalDetailLog.GetApprovalDetailLogInfo", Hash);
            return iRes;
        }
    }
}
