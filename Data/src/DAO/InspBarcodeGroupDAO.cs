/*
 * Reads and writes barcode group rows through iBatis.NET mapped statements, most of them named
 * "InspBarcodeGroup.*", with a few from the InspBarcode and InspApplyGroup maps. Most methods pack
 * their arguments into a Hashtable keyed by the names the mapped statement expects and return the
 * mapper's result unchanged. OpenBarcode and CloseBarcode are the multi-step operations. Each runs
 * a chain of count checks, a status update and inserts inside one transaction. Each commits only
 * when every step returns the expected count, and each returns an integer code telling the caller
 * which step stopped it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Data.Model;
using Data.Common;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;

namespace Data.DAO
{
    /// <summary>
    /// 条码分组表
    /// </summary>
	public class InspBarcodeGroupDAO:BaseIBatisDao
	{
        /// <summary>
        /// Passes the map configuration file name to BaseIBatisDao, which supplies the SqlMapper
        /// property that every method in this class uses.
        /// </summary>
        public InspBarcodeGroupDAO()
            : base("SqlMap.config")
        {

        }

        /// <summary>
        /// 根据InspBarcodeGroup主键信息查询
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public InspBarcodeGroup SearchSingleInspBarcodeGroup(long Id)
        {
            // Runs the single-row statement with the bare id as its parameter object rather than a
            // map.
            InspBarcodeGroup one_InspBarcodeGroup = SqlMapper.QueryForObject<InspBarcodeGroup>("InspBarcodeGroup.SearchSingleInspBarcodeGroup", Id);
            return one_InspBarcodeGroup;
        }

        /// <summary>
        ///条码分组表查询
        /// </summary>
        /// <param name="_InspBarcodeGroup"></param>
        /// <returns></returns>
        public IList<PageKey> SearchInspBarcodeGroupByWhere(InspBarcodeGroup _InspBarcodeGroup)
        {
            // Returns PageKey rows rather than full InspBarcodeGroup objects; the entity itself is
            // the parameter object, so the statement reads its filter values from the entity's
            // properties.
            IList<PageKey> list_InspBarcodeGroup = SqlMapper.QueryForList<PageKey>("InspBarcodeGroup.SearchInspBarcodeGroupByWhere", _InspBarcodeGroup);
            return list_InspBarcodeGroup;
        }

        /// <summary>
        /// 根据InspBarcodeGroup主键查询表内容
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<InspBarcodeGroup> SearchInspBarcodeGroupByContent(IList<long> Ids)
        {
            // The whole id list is the parameter object, so the mapped statement iterates over it
            // directly.
            IList<InspBarcodeGroup> list_InspBarcodeGroup = SqlMapper.QueryForList<InspBarcodeGroup>("InspBarcodeGroup.SearchInspBarcodeGroupByContent", Ids);
            return list_InspBarcodeGroup;
        }
        /// <summary>
		///更新条码分组表 
        /// </summary>
        /// <param name="_InspBarcodeGroup"></param>
        public int UpdateInspBarcodeGroup(InspBarcodeGroup _InspBarcodeGroup)
        {
            // Returns the number of rows the update reported as affected, which lets callers check
            // that the target row existed.
            return SqlMapper.Update("InspBarcodeGroup.UpdateInspBarcodeGroup", _InspBarcodeGroup);
        }

        /// <summary>
        ///新增条码分组表
        /// </summary>
        /// <param name="_InspBarcodeGroup"></param>
        public void InsertInspBarcodeGroup(InspBarcodeGroup _InspBarcodeGroup)
        {
            // Runs the insert outside any explicit transaction; OpenBarcode and CloseBarcode run
            // the same statement inside theirs.
            SqlMapper.Insert("InspBarcodeGroup.InsertInspBarcodeGroup", _InspBarcodeGroup);
        }

		/// <summary>
        ///查询条码分组表数量
        /// </summary>
        /// <param name="Ids"></param>
        public int SearchInspBarcodeGroupCount(IList<long> Ids)
        {
            // OpenBarcode and CloseBarcode run this same statement after their inserts and compare
            // its result with the number of rows they inserted.
            return SqlMapper.QueryForObject<int>("InspBarcodeGroup.SearchInspBarcodeGroupCount", Ids);
        }

        /// <summary>
        /// 根据InspBarcodeGroup主键查询表内容
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<InspBarcodeGroup> SearchInspBarcodeGroupById(IList<long> Ids)
        {
            IList<InspBarcodeGroup> list_InspBarcodeGroup = SqlMapper.QueryForList<InspBarcodeGroup>("InspBarcodeGroup.SearchInspBarcodeGroupById", Ids);
            return list_InspBarcodeGroup;
        }

        /// <summary>
        /// 检测表中是否存在该条新的不重复数据
        /// </summary>
        /// <returns></returns>
        public int CheckInspBarcodeGroupExists(long Id, long BarcodeId, long ApplyGroupId, IList<short> Status, IList<short> OperateStatus, long OperateId, IList<int> DepId)
        {
            // Each key must match a parameter name in the mapped statement; list values such as
            // Status, OperateStatus and DepId go into the map as lists for the statement to
            // expand.
            IDictionary param = new System.Collections.Hashtable();
            param.Add("Id", Id);
            param.Add("BarcodeId", BarcodeId);
            param.Add("ApplyGroupId", ApplyGroupId);
            param.Add("Status", Status);
            param.Add("OperateStatus", OperateStatus);
            param.Add("OperateId", OperateId);
            param.Add("DepId", DepId);
            return SqlMapper.QueryForObject<int>("InspBarcodeGroup.CheckInspBarcodeGroupExists", param);
        }

        public int UpdateInspBarcodeGroupStatusByApplyGroupId(IList<long> listApplyGroupId)
        {
            // Returns the affected row count; this is the same update OpenBarcode and CloseBarcode
            // run inside their transactions, but here it runs on its own connection with no
            // surrounding check.
            return SqlMapper.Update("InspBarcodeGroup.UpdateInspBarcodeGroupStatusByApplyGroupId", listApplyGroupId);
        }

        public IList<long> GetApplyGroupIdByBarcode(IList<long> listBarcode)
        {
            IDictionary param = new System.Collections.Hashtable();
            param.Add("BarcodeId", listBarcode);
            // Hashtable accepts null values, so this overload shares the statement with the Status
            // overload below and passes a null Status entry.
            param.Add("Status", null);
            IList<long> list = SqlMapper.QueryForList<long>("InspBarcodeGroup.GetApplyGroupIdByBarcode", param);
            return list;
        }
        public IList<long> GetApplyGroupIdByBarcode(IList<long> listBarcode, IList<short> Status)
        {
            IDictionary param = new System.Collections.Hashtable();
            param.Add("BarcodeId", listBarcode);
            param.Add("Status", Status);
            IList<long> list = SqlMapper.QueryForList<long>("InspBarcodeGroup.GetApplyGroupIdByBarcode", param);
            return list;
        }

        public IList<long> GetCenterFeeIdByBarcode(int hspId, string barcode)
        {
            IDictionary param = new System.Collections.Hashtable();
            param.Add("Barcode", barcode);
            param.Add("HspId", hspId);
            // The hospital id and barcode string are passed as two separate map entries.
            return SqlMapper.QueryForList<long>("InspBarcodeGroup.GetCenterFeeIdByBarcode", param);
        }

        public InspBarcodeGroup GetInspBarcodeGroupByBarcodeApply(long ApplyGroupId, long BarcodeId, short Status)
        {
            IDictionary param = new System.Collections.Hashtable();
            param.Add("ApplyGroupId", ApplyGroupId);
            param.Add("BarcodeId", BarcodeId);
            param.Add("Status", Status);
            // Status here is a single short, unlike the list-valued Status in the other lookups.
            return SqlMapper.QueryForObject<InspBarcodeGroup>("InspBarcodeGroup.GetInspBarcodeGroupByBarcodeApply", param);
        }


        /// <summary>
        ///打开样本
        /// </summary>
        /// <param name="_listInspBarcodeGroup"></param>
        /// <param name="_listInspBarcode"></param>
        public int OpenBarcode(IList<InspBarcodeGroup> _listInspBarcodeGroup, IList<InspBarcode> _listInspBarcode)
        {
            // Every statement after BeginTransaction is issued through this mapper, so all of them
            // run inside the transaction opened on the next line.
            ISqlMapper session = this.SqlMapper;
            // The result stays 1 while all steps succeed; each later block runs only while it is
            // still 1, so the first failing step rolls back and fixes the code.
            int result = 1;
            int number = 0;
            ISqlMapSession sqlSession = session.BeginTransaction();
            // The apply group ids are taken from the group rows about to be inserted and are not
            // deduplicated, so their Count is the expected number in the checks below; an empty
            // list expects zero everywhere.
            IList<long> ApplyGroupIds = _listInspBarcodeGroup.Select(key => key.ApplyGroupId).ToList();
            try
            {
                if (result.Equals(1))
                {
                    number = 0;
                    //检测条码分组数量
                    IList<short> Statuss = new List<short>();
                    // Status values 2 and 3 form the set passed to the apply group check together
                    // with the ids.
                    Statuss.Add((short)2);
                    Statuss.Add((short)3);
                    IDictionary param = new System.Collections.Hashtable();
                    param.Add("Ids", ApplyGroupIds);
                    param.Add("Statuss", Statuss);
                    number = number + session.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCheckCount", param);
                    // Every id must pass the check: for apply groups 10, 11 and 12 the query must
                    // return 3, and a return of 2 rolls back and yields -2.
                    if (!number.Equals(ApplyGroupIds.Count))
                    {
                        sqlSession.RollBackTransaction(false);
                        result = -2;
                    }
                }

                if (result.Equals(1))
                {
                    number = 0;
                    // The update must report exactly one affected row per apply group id; any
                    // other number rolls back with -3.
                    number = session.Update("InspBarcodeGroup.UpdateInspBarcodeGroupStatusByApplyGroupId", ApplyGroupIds);
                    if (!number.Equals(ApplyGroupIds.Count))
                    {
                        sqlSession.RollBackTransaction(false);
                        result = -3;
                    }
                }

                if (result.Equals(1))
                {
                    number = 0;
                    foreach (var x in _listInspBarcode)
                    {
                        // Inserts run one at a time with no per-row check; the count query below
                        // verifies them all at once.
                        session.Insert("InspBarcode.InsertInspBarcode", x);
                    }

                    // Reads the Id values from the barcode objects after the inserts, and the
                    // count of rows found for those ids must equal the number of barcodes.
                    IList<long> Ids = _listInspBarcode.Select(key => key.Id).ToList();
                    number = session.QueryForObject<int>("InspBarcode.SearchInspBarcodeCount", Ids);
                    if (!number.Equals(_listInspBarcode.Count))
                    {
                        sqlSession.RollBackTransaction(false);
                        result = -1;
                    }
                }

                if (result.Equals(1))
                {
                    number = 0;
                    foreach (var x in _listInspBarcodeGroup)
                    {
                        // Group rows are inserted only after the barcode rows have been verified.
                        session.Insert("InspBarcodeGroup.InsertInspBarcodeGroup", x);
                    }

                    IList<long> Ids = _listInspBarcodeGroup.Select(key => key.Id).ToList();
                    number = session.QueryForObject<int>("InspBarcodeGroup.SearchInspBarcodeGroupCount", Ids);
                    if (!number.Equals(_listInspBarcodeGroup.Count))
                    {
                        sqlSession.RollBackTransaction(false);
                        result = -1;
                    }
                }

                if (result.Equals(1))
                {
                    // Commits only when every step matched. The false argument keeps the
                    // connection open, and Complete in the finally block releases the session on
                    // every path.
                    sqlSession.CommitTransaction(false);
                }
            }
            catch (Exception er)
            {
                // Any exception rolls back and returns -1, the same code as the insert count
                // failures, so -1 alone does not show which of these occurred.
                sqlSession.RollBackTransaction(false);
                result = -1;
            }
            finally
            {
                sqlSession.Complete();
            }
            return result;
        }

        /// <summary>
        /// Uses the same transaction pattern as OpenBarcode but inserts a single barcode. It
        /// returns 1 on success, -2 for the apply group status check, -3 for the barcode close
        /// check, -4 for the fee check, -5 for the status update, -6 for the barcode insert, -7 for
        /// the group inserts and -1 for any exception.
        /// </summary>
        public int CloseBarcode(IList<InspBarcodeGroup> _listInspBarcodeGroup, InspBarcode _InspBarcode,IList<long> listBarcodeId)
        {
            ISqlMapper session = this.SqlMapper;
            int result = 1;
            int number = 0;
            ISqlMapSession sqlSession = session.BeginTransaction();
            IList<long> ApplyGroupIds = _listInspBarcodeGroup.Select(key => key.ApplyGroupId).ToList();
            try
            {
                if (result.Equals(1))
                {
                    number = 0;
                    //检测条码分组数量
                    IList<short> Statuss = new List<short>();
                    // The list carries the values 2 and 3 for the status check, the same values
                    // OpenBarcode passes.
                    Statuss.Add((short)2);
                    Statuss.Add((short)3);
                    Statuss.Add((short)2);
                    Statuss.Add((short)3);
                    IDictionary param = new System.Collections.Hashtable();
                    param.Add("Ids", ApplyGroupIds);
                    param.Add("Statuss", Statuss);
                    number = number + session.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCheckCount", param);
                    if (!number.Equals(ApplyGroupIds.Count))
                    {
                        sqlSession.RollBackTransaction(false);
                        result = -2;
                    }
                }

                if (result.Equals(1))
                {
                    number = 0;
                    // Only the number of rows returned matters, and it must be exactly one,
                    // whatever the number of ids in listBarcodeId; zero or several rows roll back
                    // with -3.
                    number = session.QueryForList<int>("InspBarcode.CheckInspBarcodeCloseBarcode", listBarcodeId).Count;
                    if (!number.Equals(1))
                    {
                        sqlSession.RollBackTransaction(false);
                        result = -3;
                    }
                }

                if (result.Equals(1))
                {
                    number = 0;
                    // The number of rows returned must equal the number of apply group ids, for
                    // example 3 rows for 3 ids; otherwise the transaction rolls back with -4.
                    number = session.QueryForList<int>("InspApplyGroup.SearchInspApplyGroupCheckCloseBarcodeFeeId", ApplyGroupIds).Count;
                    if (!number.Equals(ApplyGroupIds.Count))
                    {
                        sqlSession.RollBackTransaction(false);
                        result = -4;
                    }
                }

                if (result.Equals(1))
                {
                    number = 0;
                    // The same update as in OpenBarcode; a mismatch between affected rows and
                    // apply group ids gives -5.
                    number = session.Update("InspBarcodeGroup.UpdateInspBarcodeGroupStatusByApplyGroupId", ApplyGroupIds);
                    if (!number.Equals(ApplyGroupIds.Count))
                    {
                        sqlSession.RollBackTransaction(false);
                        result = -5;
                    }
                }

                if (result.Equals(1))
                {
                    number = 0;
                    // Only one barcode is inserted here, so the count query for its Id must return
                    // exactly 1.
                    session.Insert("InspBarcode.InsertInspBarcode", _InspBarcode);
                    IList<long> Ids1 = new List<long>();
                    Ids1.Add(_InspBarcode.Id);
                    number = session.QueryForObject<int>("InspBarcode.SearchInspBarcodeCount", Ids1);
                    if (!number.Equals(1))
                    {
                        sqlSession.RollBackTransaction(false);
                        result = -6;
                    }
                }

                if (result.Equals(1))
                {
                    number = 0;
                    foreach (var x in _listInspBarcodeGroup)
                    {
                        session.Insert("InspBarcodeGroup.InsertInspBarcodeGroup", x);
                    }

                    // Reads the group ids after the inserts; the count must equal the number of
                    // group rows or the transaction rolls back with -7.
                    IList<long> Ids = _listInspBarcodeGroup.Select(key => key.Id).ToList();
                    number = session.QueryForObject<int>("InspBarcodeGroup.SearchInspBarcodeGroupCount", Ids);
                    if (!number.Equals(_listInspBarcodeGroup.Count))
                    {
                        sqlSession.RollBackTransaction(false);
                        result = -7;
                    }
                }

                if (result.Equals(1))
                {
                    // A commit is reached only when all six checks kept the result at 1.
                    sqlSession.CommitTransaction(false);
                }
            }
            catch (Exception er)
            {
                sqlSession.RollBackTransaction(false);
                result = -1;
            }
            finally
            {
                sqlSession.Complete();
            }
            return result;
           
        }

        /// <summary>
        /// When the caller omits TimeLimit, the string "Cache" is put into the map unchanged.
        /// </summary>
        public IList<long> GetApplyGroupIdByBarcodeStatus(IList<long> BarcodeIds,IList<short> Status, string TimeLimit = "Cache")
        {
            IDictionary param = new System.Collections.Hashtable();
            param.Add("Status", Status);
            param.Add("BarcodeIds", BarcodeIds);
            param.Add("TimeLimit", TimeLimit);
            IList<long> list = SqlMapper.QueryForList<long>("InspBarcodeGroup.GetApplyGroupIdByBarcodeStatus", param);
            return list;
        }

        /// <summary>
        /// All four strings go to the statement as given, with no parsing or validation here.
        /// </summary>
        public IList<SearchInspBarcodeGroupFeeName> SearchInspBarcodeGroupFeeName(string TimeLimit, string Barcode, string BeginTime, string EndTime)
        {
            IDictionary param = new System.Collections.Hashtable();
            param.Add("TimeLimit", TimeLimit);
            param.Add("Barcode", Barcode);
            param.Add("BeginTime", BeginTime);
            param.Add("EndTime", EndTime);
            IList<SearchInspBarcodeGroupFeeName> list = SqlMapper.QueryForList<SearchInspBarcodeGroupFeeName>("InspBarcodeGroup.SearchInspBarcodeGroupFeeName", param);
            return list;
        }

        /// <summary>
        /// Ten filters are packed into one map; HspId is an int and so is always present, while
        /// each list or string filter is passed as given, including null.
        /// </summary>
        public IList<PageKey> GetSampleCountByWhere(string TimeLimit, string BeginTime, string EndTime, IList<int> InspDep, IList<int> PatientType, IList<int> ApplyDep, IList<int> ProfId, string InspStatus, int HspId, IList<long> FeeId)
        {

            IDictionary param = new System.Collections.Hashtable();
            param.Add("TimeLimit", TimeLimit);
            param.Add("BeginTime", BeginTime);
            param.Add("EndTime", EndTime);
            param.Add("InspDep", InspDep);
            param.Add("PatientType", PatientType);
            param.Add("ApplyDep", ApplyDep);
            param.Add("ProfId", ProfId);
            param.Add("InspStatus", InspStatus);
            param.Add("HspId", HspId);
            param.Add("FeeId", FeeId);
            // Returns PageKey rows; the full rows come from GetSampleCountByContent, which takes a
            // list of ids together with the TimeLimit.
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("InspBarcodeGroup.GetSampleCountByWhere", param);
            return list;
        }

        public IList<GetSampleCountByContent> GetSampleCountByContent(IList<long> Ids, string TimeLimit)
        {

            IDictionary param = new System.Collections.Hashtable();
            param.Add("Ids", Ids);
            param.Add("TimeLimit", TimeLimit);
            IList<GetSampleCountByContent> list = SqlMapper.QueryForList<GetSampleCountByContent>("InspBarcodeGroup.GetSampleCountByContent", param);
            return list;
        }

        /// <summary>
        /// Takes the same seven parameters and map keys as CheckInspBarcodeGroupExists but returns
        /// the matching rows instead of an integer.
        /// </summary>
        public IList<InspBarcodeGroup> GetInspBarcodeGroupInfo(long Id, long BarcodeId, long ApplyGroupId, IList<short> Status, IList<short> OperateStatus, long OperateId, IList<int> DepId)
        {
            IDictionary param = new System.Collections.Hashtable();
            param.Add("Id", Id);
            param.Add("BarcodeId", BarcodeId);
            param.Add("ApplyGroupId", ApplyGroupId);
            param.Add("Status", Status);
            param.Add("OperateStatus", OperateStatus);
            param.Add("OperateId", OperateId);
            param.Add("DepId", DepId);
            IList<InspBarcodeGroup> _listInspBarcodeGroup = SqlMapper.QueryForList<InspBarcodeGroup>("InspBarcodeGroup.GetInspBarcodeGroupInfo", param);
            return _listInspBarcodeGroup;
        }

        public int CheckBarcodeFeeStatus(IList<short> Status, string Barcode)
        {
            IDictionary param = new System.Collections.Hashtable();
            param.Add("Barcode", Barcode);
            param.Add("Status", Status);
            // Returns the integer the statement yields for the barcode and status list.
            return SqlMapper.QueryForObject<int>("InspBarcodeGroup.CheckBarcodeFeeStatus", param);
        }

        /// <summary>
        /// When the caller omits ReportBarcodeId, -1 is placed in the map as its value.
        /// </summary>
        public IList<GetBarcodeAllLogInfo> GetBarcodeAllLogInfo(long BarcodeId, string TimeLimit, long ReportBarcodeId = -1)
        {
            IDictionary param = new System.Collections.Hashtable();
            param.Add("TimeLimit", TimeLimit);
            param.Add("BarcodeId", BarcodeId);
            param.Add("ReportBarcodeId", ReportBarcodeId);
            return SqlMapper.QueryForList<GetBarcodeAllLogInfo>("InspBarcodeGroup.GetBarcodeAllLogInfo", param);
        }

        public IList<GetBarcodeAllLogInfo> GetBarcodeAllLogInfoByApplyGroupId(IList<long> ApplyGroupId, string TimeLimit)
        {
            IDictionary param = new System.Collections.Hashtable();
            param.Add("TimeLimit", TimeLimit);
            param.Add("ApplyGroupId", ApplyGroupId);
            return SqlMapper.QueryForList<GetBarcodeAllLogInfo>("InspBarcodeGroup.GetBarcodeAllLogInfoByApplyGroupId", param);
        }

        public long GetBarcodeIdByApplyGroupId(long ApplyGroupId, string TimeLimit)
        {
            IDictionary param = new System.Collections.Hashtable();
            param.Add("TimeLimit", TimeLimit);
            param.Add("ApplyGroupId", ApplyGroupId);
            // The statement's single value is returned as a long.
            return SqlMapper.QueryForObject<long>("InspBarcodeGroup.GetBarcodeIdByApplyGroupId", param);
        }

        /// <summary>
        /// Begin and end times default to empty strings and are passed to the statement unchanged.
        /// </summary>
        public GetFeeStatusCount GetFeeStatusCount(int DepId, string TimeLimit, string BeginTime = "", string EndTime = "")
        {
            IDictionary param = new System.Collections.Hashtable();
            param.Add("TimeLimit", TimeLimit);
            param.Add("DepId", DepId);
            param.Add("BeginTime", BeginTime);
            param.Add("EndTime", EndTime);
            return SqlMapper.QueryForObject<GetFeeStatusCount>("InspBarcodeGroup.GetFeeStatusCount", param);
        }
        /// <summary>
        /// 获取超时项目标本
        /// </summary>
        /// <returns></returns>
        public IList<GetTimeOutInsp> GetTimeOutInsp()
        {
            // The parameter object is null, so the statement takes no inputs from the caller.
            return SqlMapper.QueryForList<GetTimeOutInsp>("InspBarcodeGroup.GetTimeOutInsp",null);
        }

        public int CheckApplyFeeByFeeType(long BarcodeId, IList<short> FeeInspType)
        {
            IDictionary param = new System.Collections.Hashtable();
            param.Add("BarcodeId", BarcodeId);
            param.Add("FeeInspType", FeeInspType);
            // FeeInspType is passed as a list alongside the single barcode id.
            return SqlMapper.QueryForObject<int>("InspBarcodeGroup.CheckApplyFeeByFeeType", param);
        }
        /// <summary>
        /// 获取需要实验登记的样本信息
        /// </summary>
        /// <param name="MachineId"></param>
        /// <param name="BeginTime"></param>
        /// <returns></returns>
        public IList<string> GetNeedRegisterBarcode(int MachineId,string BeginTime)
        {
            IDictionary param = new System.Collections.Hashtable();
            param.Add("MachineId", MachineId);
            param.Add("BeginTime", BeginTime);
            // Returns the barcode strings the statement selects for the given machine and begin
            // time.
            return SqlMapper.QueryForList<string>("InspBarcodeGroup.GetNeedRegisterBarcode", param);
        }
    }
}
