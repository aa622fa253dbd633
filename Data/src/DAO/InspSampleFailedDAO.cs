/*
 * Reads and writes failed-sample rows through the SqlMapper inherited from BaseIBatisDao, naming
 * mapped statements of the form InspSampleFailed.X. Most methods make one mapper call, passing a
 * scalar, an entity, an Id list or a Hashtable of named values, and return what the mapper yields.
 * The two multi-record Insert overloads differ: they open a transaction, insert, re-count each
 * inserted row by Id, and commit only when every count matches. They report the outcome as a short
 * code instead of throwing.
 */
using Data.Model;
using Data.Common;
using IBatisNet.DataMapper.Exceptions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO
{
    /// <summary>	
    /// SqlMap implementation of the InspSampleFailedDAO class.	
    /// </summary>	
    public class InspSampleFailedDAO : BaseIBatisDao
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public InspSampleFailedDAO()
            : base("SqlMap.config")
        {
            
        }

        /// <summary>
        /// 查询单条(内部使用)
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public InspSampleFailed SearchSingleInspSampleFailed(Int64 Id)
        {
            InspSampleFailed _Result = SqlMapper.QueryForObject<InspSampleFailed>("InspSampleFailed.SearchSingleInspSampleFailed",Id);
            return _Result;
        }


        /// <summary>
        /// 根据条件查询列表(内部使用)
        /// </summary>
        /// <returns></returns>
        public IList<PageKey> SearchInspSampleFailedByWhere(InspSampleFailed _InspSampleFailed)
        {
            // The entity is handed to the statement whole as the filter, and the rows come back as
            // PageKey values rather than entities.
            IList<PageKey> _Result = SqlMapper.QueryForList<PageKey>("InspSampleFailed.SearchInspSampleFailedByWhere",_InspSampleFailed);
            return _Result;
        }

        /// <summary>
        /// 根据ID查询LIST
        /// </summary>
        /// <returns></returns>
        public IList<InspSampleFailed> SearchInspSampleFailedByContent(IList<Int64> Ids)
        {
            // The Id list is the whole parameter object, so the statement receives the list
            // itself; an empty list is passed on unchanged.
            IList<InspSampleFailed> _Result = SqlMapper.QueryForList<InspSampleFailed>("InspSampleFailed.SearchInspSampleFailedByContent",Ids);
            return _Result;
        }

        /// <summary>
        /// 编辑(内部使用)
        /// </summary>
        /// <param name="_InspSampleFailed">实体类</param>
        public int UpdateInspSampleFailed(InspSampleFailed _InspSampleFailed)
        {
            // Returns the rows-affected count from the mapper, so 0 tells the caller nothing was
            // updated.
            return SqlMapper.Update("InspSampleFailed.UpdateInspSampleFailed",_InspSampleFailed);
        }

        /// <summary>
        /// 添加(内部使用)
        /// </summary>
        /// <param name="_InspSampleFailed">实体类</param>
        /// <returns></returns>
        public void InsertInspSampleFailed(InspSampleFailed _InspSampleFailed)
        {
            // The Insert result is discarded; the transactional overloads below reuse this
            // statement id and read the entity's Id only after it runs.
            SqlMapper.Insert("InspSampleFailed.InsertInspSampleFailed", _InspSampleFailed);
        }

        /// <summary>
        /// 根据Ids查询总数
        /// </summary>
        /// <param name="Ids">实体类列表</param>
        /// <returns></returns>
        public int SearchInspSampleFailedCount(IList<Int64> Ids)
        {
            // Both transactional inserts use this count as their check that the rows they just
            // wrote can be found by Id.
            return SqlMapper.QueryForObject<int>("InspSampleFailed.SearchInspSampleFailedCount",Ids);
        }

        /// <summary>
        /// 根据Ids查询LIST(内部使用)
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns></returns>
        public IList<InspSampleFailed> SearchInspSampleFailedById(IList<Int64> Ids)
        {
            IList<InspSampleFailed> _Result = SqlMapper.QueryForList<InspSampleFailed>("InspSampleFailed.SearchInspSampleFailedById",Ids);
            return _Result;
        }
        
        
        /// <summary>
        /// 判断是否存在(内部使用)
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="OperId">操作人ID</param>
        /// <param name="DepId">操作科室ID</param>
        /// <param name="RefuseType">失败类型：字典表</param>
        /// <param name="BarcodeId">条码编号</param>
        /// <param name="ReportBarcodeId">报告单条码号</param>
        /// <param name="InspType">类型：2003 生化检验，2004 免疫检验</param>
        /// <returns></returns>
        public int CheckInspSampleFailedExists(Int64 Id,Int64 OperId,IList<int> DepId,Int64 RefuseType,Int64 BarcodeId,Int64 ReportBarcodeId,IList<short> InspType)
        {
            // Each argument goes into the Hashtable under its own name; DepId and InspType go in
            // as lists, not flattened, and the statement's int result is returned unchanged.
            IDictionary _IParam = new Hashtable();
            _IParam.Add("Id",Id);
            _IParam.Add("OperId",OperId);
            _IParam.Add("DepId",DepId);
            _IParam.Add("RefuseType",RefuseType);
            _IParam.Add("BarcodeId",BarcodeId);
            _IParam.Add("ReportBarcodeId",ReportBarcodeId);
            _IParam.Add("InspType",InspType);
            return SqlMapper.QueryForObject<int>("InspSampleFailed.CheckInspSampleFailedExists",_IParam);
        }

        /// <summary>
        /// 批量添加(内部使用)
        /// </summary>
        /// <returns></returns>
        public Int16 InsertInspSampleFailed(IList<InspSampleFailed> listInspSampleFailed)
        {
            IBatisNet.DataMapper.ISqlMapper mapper = SqlMapper;
            // Outcome code: 1 means committed, -3 means the re-count did not match the list size,
            // and -1 means an exception was caught; only 1 leads to a commit.
            Int16 result = 1;
            int count = 0;

            //开事务
            IBatisNet.DataMapper.ISqlMapSession session = mapper.BeginTransaction();
            try
            {
                
                // result was set to 1 just above, so this block always runs.
                if (result.Equals(1))
                {
                    count = 0;
                    // An empty list skips the inserts and the count, leaving result at 1, so an
                    // empty transaction is committed and 1 returned. A null list throws on Count
                    // inside the try and ends in the catch with -1.
                    if(listInspSampleFailed.Count>0)
                    {
                        count = 0;
                        foreach (InspSampleFailed item in listInspSampleFailed)
                        {
                            mapper.Insert("InspSampleFailed.InsertInspSampleFailed", item);
                        }
                        // Ids are collected only after every insert has run, so the Id each item
                        // holds at that point is what gets counted. Example: three items whose Ids
                        // match only two rows give count 2, not 3, so the batch is rolled back and
                        // -3 returned.
                        IList<Int64> ids = listInspSampleFailed.Select(key => key.Id).ToList();
                        count = mapper.QueryForObject<int>("InspSampleFailed.SearchInspSampleFailedCount", ids);
                        if(!count.Equals(listInspSampleFailed.Count))
                        {
                            // Because result is no longer 1 after this rollback, the commit below
                            // is skipped.
                            session.RollBackTransaction(false);
                            result = -3;
                        }
                    }
                }

                if (result.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // An exception from any insert or from the count rolls back whatever this
                // transaction wrote and yields -1 without rethrowing, so callers must check the
                // return code.
                session.RollBackTransaction(false);
                result = -1;
            }
            finally
            {
                // Runs on every path, after commit or rollback, to end the session opened by
                // BeginTransaction.
                session.Complete();
            }
            return result;
        }
        

        /// <summary>
        /// 根据统计类型查出相应的数据
        /// </summary>
        /// <param name="SelectKey">统计类型</param>
        /// <param name="TimeLimit">时间限制</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="SearchKey">查询条件</param>
        /// <param name="ApplyDep">申请科室ID</param>
        /// <param name="InspProf">送检医师ID</param>
        /// <param name="RefuseType">拒收类型ID</param>
        /// <param name="InspDep">检验科室ID</param>
        /// <param name="Sample">标本类型ID</param>
        /// <param name="FeeStatus">收费状态</param>
        /// <param name="MachineType">MachineType</param>
        /// <returns></returns>
        public IList<Hashtable> GetInspSampleFailedByStat(string SelectKey, string TimeLimit, string BeginTime, string EndTime, string SearchKey, IList<int> ApplyDep, int InspProf, long RefuseType, int InspDep, int Sample, IList<short> FeeStatus, int MachineType)
        {
            // All twelve filters go into the Hashtable under their own names, SelectKey among
            // them. Each result row comes back as a Hashtable keyed by the columns the statement
            // selects.
            IDictionary _IParam = new Hashtable();
            _IParam.Add("SelectKey", SelectKey);
            _IParam.Add("TimeLimit", TimeLimit);
            _IParam.Add("BeginTime", BeginTime);
            _IParam.Add("EndTime", EndTime);
            _IParam.Add("SearchKey", SearchKey);
            _IParam.Add("ApplyDep", ApplyDep);
            _IParam.Add("InspProf", InspProf);
            _IParam.Add("RefuseType", RefuseType);
            _IParam.Add("InspDep", InspDep);
            _IParam.Add("Sample", Sample);
            _IParam.Add("FeeStatus", FeeStatus);
            _IParam.Add("MachineType", MachineType);

            return SqlMapper.QueryForList<Hashtable>("InspSampleFailed.GetInspSampleFailedByStat", _IParam);
        }

        /// <summary>
        /// 查出未通过统计数据
        /// </summary>
        /// <param name="TimeLimit">时间限制</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="SearchKey">查询条件</param>
        /// <param name="ApplyDep">申请科室ID</param>
        /// <param name="InspProf">送检医师ID</param>
        /// <param name="InspDep">检验科室ID</param>
        /// <param name="Sample">标本类型ID</param>
        /// <param name="FeeStatus">收费状态</param>
        /// <param name="MachineType">MachineType</param>
        /// <returns></returns>
        public Hashtable GetInspSampleFailedByStatNoFailed(string TimeLimit, string BeginTime, string EndTime, string SearchKey, IList<int> ApplyDep, int InspProf, int InspDep, int Sample, IList<short> FeeStatus, int MachineType)
        {
            // Uses the same filters as GetInspSampleFailedByStat without SelectKey and RefuseType,
            // and calls QueryForObject, so one Hashtable is returned instead of a list.
            IDictionary _IParam = new Hashtable();
            _IParam.Add("TimeLimit", TimeLimit);
            _IParam.Add("BeginTime", BeginTime);
            _IParam.Add("EndTime", EndTime);
            _IParam.Add("SearchKey", SearchKey);
            _IParam.Add("ApplyDep", ApplyDep);
            _IParam.Add("InspProf", InspProf);
            _IParam.Add("InspDep", InspDep);
            _IParam.Add("Sample", Sample);
            _IParam.Add("FeeStatus", FeeStatus);
            // This empty StatisticsType equals the default of the overload below, so both
            // overloads reach the statement with identical parameters and differ only in returning
            // one row or a list.
            _IParam.Add("StatisticsType", "");
            _IParam.Add("MachineType", MachineType);

            return SqlMapper.QueryForObject<Hashtable>("InspSampleFailed.GetInspSampleFailedByStatNoFailed", _IParam);
        }
        /// <summary>
        /// 查出未通过统计数据
        /// </summary>
        /// <param name="TimeLimit">时间限制</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="SearchKey">查询条件</param>
        /// <param name="ApplyDep">申请科室ID</param>
        /// <param name="InspProf">送检医师ID</param>
        /// <param name="InspDep">检验科室ID</param>
        /// <param name="Sample">标本类型ID</param>
        /// <param name="FeeStatus">收费状态</param>
        /// <param name="MachineType">机器类型</param>
        /// <param name="StatisticsType">统计类型，MachineType：按机器统计，不传按项目统计</param>
        /// <returns></returns>
        public IList<Hashtable> GetInspSampleFailedByStatNoFailed(string TimeLimit, string BeginTime, string EndTime, string SearchKey, IList<int> ApplyDep, int InspProf, int InspDep, int Sample, IList<short> FeeStatus, int MachineType, string StatisticsType = "")
        {
            // A call with exactly ten arguments binds to the overload above, because C# prefers
            // the candidate with no omitted optional parameters. This list-returning version is
            // therefore chosen only when StatisticsType is passed explicitly.
            IDictionary _IParam = new Hashtable();
            _IParam.Add("TimeLimit", TimeLimit);
            _IParam.Add("BeginTime", BeginTime);
            _IParam.Add("EndTime", EndTime);
            _IParam.Add("SearchKey", SearchKey);
            _IParam.Add("ApplyDep", ApplyDep);
            _IParam.Add("InspProf", InspProf);
            _IParam.Add("InspDep", InspDep);
            _IParam.Add("Sample", Sample);
            _IParam.Add("FeeStatus", FeeStatus);
            _IParam.Add("StatisticsType", StatisticsType);
            _IParam.Add("MachineType", MachineType);

            return SqlMapper.QueryForList<Hashtable>("InspSampleFailed.GetInspSampleFailedByStatNoFailed", _IParam);
        }
        
        /// <summary>
        /// 批量添加(内部使用)
        /// </summary>
        /// <returns></returns>
        public Int16 InsertInspSampleFailed(InspSampleFailed inspSampleFailed, InspBarcode inspBarcode, InspApply inspApply, CenterRegister centerRegister, out string Error)
        {
            // Inserts the failure record, barcode, apply and center-register rows in that order
            // within one transaction. After each insert the row is re-counted by its Id, and each
            // later step runs only while result is still 1.
            IBatisNet.DataMapper.ISqlMapper mapper = SqlMapper;
            // Codes: 1 committed; -2, -3, -4 and -5 mean the count for the failure, barcode, apply
            // or register row was not 1; -1 means an exception. Example: a barcode count of 0
            // gives -3, and the apply and register inserts are never attempted.
            Int16 result = 1;
            // Set before the try because an out parameter must be assigned on every return path;
            // it stays empty unless an exception is caught.
            Error = "";
            int count = 0;

            //开事务
            IBatisNet.DataMapper.ISqlMapSession session = mapper.BeginTransaction();
            try
            {
                if (result.Equals(1))
                {
                    count = 0;
                    mapper.Insert("InspSampleFailed.InsertInspSampleFailed", inspSampleFailed);
                    // A one-element list is built because the count statement takes an Id list;
                    // the Id is read after the insert.
                    IList<Int64> ids = new List<Int64>();
                    ids.Add(inspSampleFailed.Id);
                    count = mapper.QueryForObject<int>("InspSampleFailed.SearchInspSampleFailedCount", ids);
                    if (!count.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -2;
                    }
                }

                if (result.Equals(1))
                {
                    count = 0;
                    // Uses another entity's mapped statements inside the same transaction, so a
                    // rollback at a later step also removes this row.
                    mapper.Insert("InspBarcode.InsertInspBarcode", inspBarcode);
                    IList<Int64> ids = new List<Int64>();
                    ids.Add(inspBarcode.Id);
                    count = mapper.QueryForObject<int>("InspBarcode.SearchInspBarcodeCount", ids);
                    if (!count.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -3;
                    }
                }

                if (result.Equals(1))
                {
                    count = 0;
                    mapper.Insert("InspApply.InsertInspApply", inspApply);
                    IList<Int64> ids = new List<Int64>();
                    ids.Add(inspApply.Id);
                    count = mapper.QueryForObject<int>("InspApply.SearchInspApplyCount", ids);
                    if (!count.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -4;
                    }
                }

                if (result.Equals(1))
                {
                    count = 0;
                    mapper.Insert("CenterRegister.InsertCenterRegister", centerRegister);
                    IList<Int64> ids = new List<Int64>();
                    ids.Add(centerRegister.Id);
                    count = mapper.QueryForObject<int>("CenterRegister.SearchCenterRegisterCount", ids);
                    if (!count.Equals(1))
                    {
                        session.RollBackTransaction(false);
                        result = -5;
                    }
                }

                if (result.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                // Message, stack trace and source are joined with '&' into Error, so the caller
                // gets the failure text along with -1.
                Error = ex.Message + "&" + ex.StackTrace + "&" + ex.Source;
                session.RollBackTransaction(false);
                result = -1;
            }
            finally
            {
                // Ends the session after a commit, after a rollback from a failed count, or after
                // the rollback in the catch.
                session.Complete();
            }
            return result;
        }
    }
}
