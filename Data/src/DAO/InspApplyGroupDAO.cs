/*
 * Wraps named iBATIS mapped statements for inspection apply groups. Each method either packs its
 * arguments into a Hashtable keyed by name or passes one value or list straight through. It then
 * runs a single statement on the inherited SqlMapper and returns that statement's result
 * unchanged, with no local filtering, caching or validation. The methods share no state beyond the
 * mapper the base class builds from "SqlMap.config", so they can be called in any order and
 * independently. Every statement id used here sits under the "InspApplyGroup." prefix, and the key
 * strings must match the names the mapped statements read.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Data.Common;

namespace Data.DAO
{
    /// <summary>
    /// 检验申请组DAO
    /// </summary>
    public class InspApplyGroupDAO : BaseIBatisDao
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public InspApplyGroupDAO()
            : base("SqlMap.config")
        { }

        /// <summary>
        /// 单条数据查询
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="TimeLimit"></param>
        /// <returns>单条数据</returns>
        public Model.InspApplyGroup SearchSingleInspApplyGroup(long Id ,string TimeLimit="Cache")
        {
            // The mapped statement sees the Hashtable's key strings, not the C# parameter names,
            // so a key can only be renamed together with the statement that reads it. TimeLimit is
            // "Cache" when the caller omits it. Hashtable.Add throws on a repeated key, so each
            // key may appear only once per table.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("TimeLimit", TimeLimit);


            // The mapper's single-object query is used, so the statement is expected to yield at
            // most one row for this id. The typed result is returned as is, without any check
            // here.
            Model.InspApplyGroup select = SqlMapper.QueryForObject<Model.InspApplyGroup>("InspApplyGroup.SearchSingleInspApplyGroup", ht);
            return select;
        }


        /// <summary>
        /// 测试组查询 
        /// </summary>
        /// <param name="_InspApplyGroup"></param>
        /// <returns></returns>
        public IList<PageKey> SearchInspApplyGroupByWhere(Model.InspApplyGroup _InspApplyGroup)
        {
            // The model object itself is the parameter, so the statement reads its filter values
            // from that object's properties rather than from a Hashtable. The rows come back as
            // PageKey values, not as full InspApplyGroup models.
            IList<PageKey> select = SqlMapper.QueryForList<PageKey>("InspApplyGroup.SearchInspApplyGroupByWhere", _InspApplyGroup);
            return select;
        }

        /// <summary>
        /// 根据ID查询一个体检组
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<Model.InspApplyGroup> SearchInspApplyGroupByContent(IList<Int64> Ids)
        {
            // The id list is the whole parameter object, not wrapped in a Hashtable, so the
            // statement works on the list directly. A null or empty list is handed to the mapper
            // unchanged.
            IList<Model.InspApplyGroup> select = SqlMapper.QueryForList<Model.InspApplyGroup>("InspApplyGroup.SearchInspApplyGroupByContent", Ids);
            return select;
        }

        /// <summary>
        /// 修改检验组
        /// </summary>
        /// <param name="_InspApplyGroup"></param>
        /// <returns></returns>
        public int UpdateInspApplyGroup(Model.InspApplyGroup _InspApplyGroup)
        {
            // Returns the number of rows the mapper reports as updated, so a result of 0 means no
            // row matched the statement's criteria for this model.
            return SqlMapper.Update("InspApplyGroup.UpdateInspApplyGroup", _InspApplyGroup);
        } 

        /// <summary>
        /// 插入检验组
        /// </summary>
        /// <param name="_InspApplyGroup"></param>
        /// <returns></returns>
        public void  InsertInspApplyGroup(Model.InspApplyGroup _InspApplyGroup)
        {
            // Unlike the update above, whatever the mapper's Insert returns is discarded, so
            // callers get no row count or key back from this method.
            SqlMapper.Insert("InspApplyGroup.InsertInspApplyGroup", _InspApplyGroup);
        }

        /// <summary>
        /// 获取体检组数量
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public int SearchInspApplyGroupCount(IList<Int64> Ids)
        {
            // Takes the same kind of bare id list as SearchInspApplyGroupByContent but asks its
            // statement for one integer instead of rows.
            return SqlMapper.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCount", Ids);
        }

        /// <summary>
        /// 根据ID获取检验组信息
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<Model.InspApplyGroup> SearchInspApplyGroupById(IList<long> Ids)
        {
            // The list of longs is passed as the entire parameter. Any ordering or de-duplication
            // of the returned groups is left to the statement.
            IList<Model.InspApplyGroup> select = SqlMapper.QueryForList<Model.InspApplyGroup>("InspApplyGroup.SearchInspApplyGroupById", Ids);
            return select;
        }
     
        /// <summary>
        /// 查找检验流水申请信息
        /// </summary>
        /// <param name="SignDep"></param>
        /// <param name="PatientId"></param>
        /// <param name="FeeId"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="BarcodeStatus"></param>
        /// <param name="Status"></param>
        /// <param name="BatchBarcode"></param>
        /// <param name="AreaId"></param>
        /// <param name="ApplyHsp"></param>
        /// <param name="HspId"></param>
        /// <param name="ApplyDep"></param>
        /// <param name="Dealers"></param>
        /// <returns></returns>
        public IList<Model.SearchInspApplyGroupBySign> SearchInspApplyGroupBySign(int SignDep, string PatientId, IList<long> FeeId, string BeginTime, string EndTime, IList<short> BarcodeStatus, IList<short> Status ,string BatchBarcode,long AreaId=-1,int ApplyHsp=-1,int HspId=-1,int ApplyDep=-1,int Dealers=-1)
        {
            // This overload and the next one feed the same statement id, so their key sets
            // together define what that statement can receive. This one supplies PatientId,
            // caller-chosen BeginTime, EndTime and BatchBarcode, and a Dealers key. The other
            // overload supplies IdCard and a caller-chosen Tat instead.
            IDictionary ht = new Hashtable();

            ht.Add("SignDep", SignDep);
            ht.Add("PatientId", PatientId);
            ht.Add("FeeId",FeeId);
            ht.Add("BeginTime", BeginTime);
            ht.Add("EndTime", EndTime);
            ht.Add("BarcodeStatus", BarcodeStatus);
            ht.Add("Status", Status);
            // Tat is fixed to "Closed" here. Only the other overload lets the caller choose its
            // value.
            ht.Add("Tat", "Closed");
            ht.Add("BatchBarcode", BatchBarcode);

            // The five optional filters are -1 when omitted and are always written to the table.
            // The statement therefore receives a value for each key on every call, never an absent
            // key. For example, a call giving only HspId = 3 sends AreaId, ApplyHsp, ApplyDep and
            // Dealers as -1 alongside it.
            ht.Add("AreaId", AreaId);
            ht.Add("ApplyHsp", ApplyHsp);
            ht.Add("HspId", HspId);
            ht.Add("ApplyDep", ApplyDep);
            ht.Add("Dealers", Dealers);

            // The list of SearchInspApplyGroupBySign rows is returned straight from the mapper
            // without reshaping.
            IList<Model.SearchInspApplyGroupBySign> select = SqlMapper.QueryForList<Model.SearchInspApplyGroupBySign>("InspApplyGroup.SearchInspApplyGroupBySign", ht);
            return select;
        }

        /// <summary>
        ///查找检验流水申请信息
        /// </summary>
        /// <param name="SignDep"></param>
        /// <param name="IdCard"></param>
        /// <param name="FeeId"></param>
        /// <param name="BarcodeStatus"></param>
        /// <param name="Status"></param>
        /// <param name="Tat"></param>
        /// <param name="AreaId"></param>
        /// <param name="ApplyHsp"></param>
        /// <param name="HspId"></param>
        /// <param name="ApplyDep"></param>
        /// <returns></returns>
        public IList<Model.SearchInspApplyGroupBySign> SearchInspApplyGroupBySign(int SignDep, string IdCard, IList<long> FeeId, IList<short> BarcodeStatus, IList<short> Status, string Tat, long AreaId = -1, int ApplyHsp = -1, int HspId = -1, int ApplyDep = -1)
        {
            // Callers of this overload cannot pass times or a batch barcode, so BeginTime, EndTime
            // and BatchBarcode are filled with empty strings to keep those keys present. The
            // patient is given under the IdCard key. No PatientId or Dealers key is added, unlike
            // the first overload.
            IDictionary ht = new Hashtable();

            ht.Add("SignDep", SignDep);
            ht.Add("IdCard", IdCard);
            ht.Add("FeeId", FeeId);
            ht.Add("BeginTime", "");
            ht.Add("EndTime", "");
            ht.Add("BarcodeStatus", BarcodeStatus);
            ht.Add("Status", Status);
            // Tat comes from the caller here, whereas the first overload always sends "Closed".
            ht.Add("Tat", Tat);
            ht.Add("BatchBarcode", "");

            // AreaId, ApplyHsp, HspId and ApplyDep default to -1 as in the first overload. There
            // is no Dealers parameter in this overload.
            ht.Add("AreaId", AreaId);
            ht.Add("ApplyHsp", ApplyHsp);
            ht.Add("HspId", HspId);
            ht.Add("ApplyDep", ApplyDep);

            // Same statement id as the first overload, so any change to that statement's expected
            // keys must keep both key sets working.
            IList<Model.SearchInspApplyGroupBySign> select = SqlMapper.QueryForList<Model.SearchInspApplyGroupBySign>("InspApplyGroup.SearchInspApplyGroupBySign", ht);
            return select;
        }

        /// <summary>
        /// 检验组存在数量
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="ApplyId"></param>
        /// <param name="FeeId"></param>
        /// <param name="SupportFree"></param>
        /// <param name="FastFlag"></param>
        /// <param name="Status"></param>
        /// <param name="PatientLogId"></param>
        /// <param name="ExcuteLogId"></param>
        /// <param name="FeeLogId"></param>
        /// <param name="OpenerLogId"></param>
        /// <param name="NosignLogId"></param>
        /// <param name="TimeLimit"></param>
        /// <returns></returns>
        public int CheckInspApplyGroupExists(long Id, long ApplyId, long FeeId, IList<short> SupportFree, IList<short> FastFlag, IList<short> Status, long PatientLogId, long ExcuteLogId, long FeeLogId, long OpenerLogId, long NosignLogId, string TimeLimit = "Cache")
        {
            // Twelve keys go to the statement: the three list filters SupportFree, FastFlag and
            // Status, six single ids, the five log ids and TimeLimit. The statement returns one
            // integer, and this method passes it back without interpreting it.
            IDictionary ht = new Hashtable();

            ht.Add("Id", Id);
            ht.Add("ApplyId", ApplyId);
            ht.Add("FeeId", FeeId);
            ht.Add("SupportFree", SupportFree);
            ht.Add("FastFlag",FastFlag);
            ht.Add("Status",Status);
            ht.Add("PatientLogId",PatientLogId);
            ht.Add("ExcuteLogId",ExcuteLogId);
            ht.Add("FeeLogId",FeeLogId);
            ht.Add("OpenerLogId",OpenerLogId);
            ht.Add("NosignLogId", NosignLogId);
            ht.Add("TimeLimit", TimeLimit);
            
            // The integer comes from the mapper's single-object query, so the statement must
            // produce exactly one scalar value.
            return SqlMapper.QueryForObject<int>("InspApplyGroup.CheckInspApplyGroupExists", ht);
        }
 
        /// <summary>
        /// 项目查询检验组数据
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="ApplyId"></param>
        /// <param name="FeeId"></param>
        /// <param name="SupportFree"></param>
        /// <param name="FastFlag"></param>
        /// <param name="Status"></param>
        /// <param name="ExcuteLogId"></param>
        /// <param name="FeeLogId"></param>
        /// <param name="OpenerLogId"></param>
        /// <param name="NosignLogId"></param>
        /// <param name="ScienceFlag"></param>
        /// <param name="TimeLimit"></param>
        /// <returns></returns>
        public IList<Model.InspApplyGroup> GetInspApplyGroupInfo(long Id, long ApplyId, long FeeId, IList<short> SupportFree, IList<short> FastFlag, IList<short> Status, long ExcuteLogId, long FeeLogId, long OpenerLogId, long NosignLogId, IList<short> ScienceFlag, string TimeLimit = "Cache")
        {
            // The key set nearly matches CheckInspApplyGroupExists but drops PatientLogId and adds
            // the ScienceFlag list. This method returns the matching InspApplyGroup rows rather
            // than a count.
            IDictionary ht = new Hashtable();

            ht.Add("Id", Id);
            ht.Add("ApplyId", ApplyId);
            ht.Add("FeeId", FeeId);
            ht.Add("SupportFree", SupportFree);
            ht.Add("FastFlag", FastFlag);
            ht.Add("Status", Status);
            ht.Add("ExcuteLogId", ExcuteLogId);
            ht.Add("FeeLogId", FeeLogId);
            ht.Add("OpenerLogId", OpenerLogId);
            ht.Add("NosignLogId", NosignLogId);
            ht.Add("ScienceFlag", ScienceFlag);
            ht.Add("TimeLimit", TimeLimit);

            // The mapper's list is returned directly, without a local variable or any
            // post-processing.
            return SqlMapper.QueryForList<Model.InspApplyGroup>("InspApplyGroup.GetInspApplyGroupInfo", ht);
        }

        /// <summary>
        /// 费用查询检验组数据
        /// </summary>
        /// <param name="BarcodeId"></param>
        /// <returns></returns>
        public IList<Model.GetInspApplyGroupFee> GetInspApplyGroupFee(Int64 BarcodeId, string TimeLimit)
        {

            // GetInspApplyGroupFee and GetInspApplyGroupAllFee build identical two-key tables and
            // return the same row type. They differ only in the statement id they call, so any
            // difference in the fee rows returned lies in those two statements. TimeLimit has no
            // default in either method.
            IDictionary select = new Hashtable();
            select.Add("BarcodeId", BarcodeId);
            select.Add("TimeLimit", TimeLimit);

            IList<Model.GetInspApplyGroupFee> GetInspApplyGroup = SqlMapper.QueryForList<Model.GetInspApplyGroupFee>("InspApplyGroup.GetInspApplyGroupFee", select);
            return GetInspApplyGroup;


        }

        /// <summary>
        /// 费用查询检验组数据
        /// </summary>
        /// <param name="BarcodeId"></param>
        /// <returns></returns>
        public IList<Model.GetInspApplyGroupFee> GetInspApplyGroupAllFee(Int64 BarcodeId, string TimeLimit)
        {

            // Same parameters and keys as GetInspApplyGroupFee above. Only the statement id on the
            // query line differs.
            IDictionary select = new Hashtable();
            select.Add("BarcodeId", BarcodeId);
            select.Add("TimeLimit", TimeLimit);

            IList<Model.GetInspApplyGroupFee> GetInspApplyGroup = SqlMapper.QueryForList<Model.GetInspApplyGroupFee>("InspApplyGroup.GetInspApplyGroupAllFee", select);
            return GetInspApplyGroup;


        }


        /// <summary>
        /// 根据体检组获取开单检验ID
        /// </summary>
        /// <param name="ReportBarcodeId"></param>
        /// <param name="Status"></param>
        /// <returns></returns>
        public IList<Int64> GetInspApplyGroupByReport(IList<long> ReportBarcodeId, IList<short> Status)
        {
            // ReportBarcodeId and Status are both lists. The result is a list of Int64 values, one
            // per row the statement yields, rather than model objects.
            IDictionary select = new Hashtable();
            select.Add("ReportBarcodeId", ReportBarcodeId);
            select.Add("Status", Status);
            IList<Int64> GetInspApplyGroup = SqlMapper.QueryForList<Int64>("InspApplyGroup.GetInspApplyGroupByReport", select);
            return GetInspApplyGroup;
        }

        /// <summary>
        /// 查找个人检验流水检索
        /// </summary>
        /// <param name="PatientId"></param>
        /// <param name="TimeLimit"> 缓存更新STR</param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="HspId">医院ID</param>
        /// <returns>创建单据记录</returns>
        public IList<Model.SearchInspApplyGroupByApply> SearchInspApplyGroupByApply(string PatientId, string TimeLimit, string BeginTime, string EndTime, int HspId)
        {

            // Unlike most search methods in this class, TimeLimit has no default and HspId is
            // required, so every caller must supply both explicitly.
            IDictionary ht = new Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("PatientId", PatientId);
            ht.Add("BeginTime", BeginTime);
            ht.Add("EndTime", EndTime);
            ht.Add("HspId", HspId);
            IList<Model.SearchInspApplyGroupByApply> select = SqlMapper.QueryForList<Model.SearchInspApplyGroupByApply>("InspApplyGroup.SearchInspApplyGroupByApply", ht);
            return select;
        }

        /// <summary>
        /// 查找标本打印查询
        /// </summary>
        /// <param name="IdCard"></param>
        /// <param name="IdHspOut"></param>
        /// <param name="InvoiceNo"></param>
        /// <param name="SampleType"></param>
        /// <param name="PatientType"></param>
        /// <param name="Statuss"></param>
        /// <param name="PrintFlag"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="Barcode"></param>
        /// <param name="BedNo"></param>
        /// <param name="PatientName"></param>
        /// <param name="DepId"></param>
        /// <param name="HspId"></param>
        /// <param name="PatientId"></param>
        /// <param name="ListIdHspOut"></param>
        /// <param name="TimeLimit"></param>
        /// <param name="SearchTimeKey"></param>
        /// <param name="Sample"></param>
        /// <param name="Fast"></param>
        /// <returns></returns>
        public IList<Model.SearchInspApplyGroupByPrintBarcode> SearchInspApplyGroupByPrintBarcode(string IdCard, string IdHspOut, string InvoiceNo, short SampleType, IList<short> PatientType, IList<short> Statuss, short PrintFlag, string BeginTime, string EndTime, string Barcode, IList<string> BedNo, string PatientName, int DepId, int HspId,string PatientId, IList<string> ListIdHspOut, string TimeLimit = "Cache", string SearchTimeKey = "Apply", IList<int> Sample = null,short Fast=-1)
        {
            // All twenty parameters are copied one-to-one into keys of the same name. Sample
            // defaults to null and is stored as a null value, which Hashtable permits. Fast
            // defaults to -1, TimeLimit to "Cache" and SearchTimeKey to "Apply", so omitted
            // optional arguments still reach the statement as concrete values.
            IDictionary ht = new Hashtable();

            ht.Add("IdCard", IdCard);
            ht.Add("IdHspOut", IdHspOut);
            ht.Add("InvoiceNo", InvoiceNo);
            ht.Add("SampleType", SampleType);
            ht.Add("PatientType", PatientType);
            ht.Add("Statuss", Statuss);
            ht.Add("PrintFlag", PrintFlag);
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("BeginTime", BeginTime);
            ht.Add("EndTime", EndTime);
            ht.Add("Barcode", Barcode);
            ht.Add("BedNo", BedNo);
            ht.Add("PatientName", PatientName);
            ht.Add("DepId", DepId);
            ht.Add("Sample", Sample);
            ht.Add("SearchTimeKey", SearchTimeKey);
            ht.Add("HspId", HspId);
            // The key here is "ListIdHspOut" with a capital L, while the collect and deliver
            // searches below use "listIdHspOut". Hashtable keys are case-sensitive by default, so
            // these are different names.
            ht.Add("ListIdHspOut", ListIdHspOut);
            ht.Add("Fast", Fast);
            ht.Add("PatientId", PatientId);
            IList<Model.SearchInspApplyGroupByPrintBarcode> select = SqlMapper.QueryForList<Model.SearchInspApplyGroupByPrintBarcode>("InspApplyGroup.SearchInspApplyGroupByPrintBarcode", ht);
            return select;
        }

        /// <summary>
        /// 根据条码在检验组表里获取申请ID
        /// </summary>
        /// <param name="BarcodeId"></param>
        /// <param name="Barcode"></param>
        /// <param name="TimeLimit"></param>
        /// <returns></returns>
        public IList<Model.GetPriceApplyIdByBarcode> GetPriceApplyIdByBarcode(IList<long> BarcodeId, IList<string> Barcode, string TimeLimit = "Cache")
        {
            // Both a list of barcode ids and a list of barcode strings are passed side by side,
            // either of which may be null. How they combine is decided by the statement. TimeLimit
            // defaults to "Cache".
            IDictionary ht = new Hashtable();
            ht.Add("BarcodeId", BarcodeId);
            ht.Add("Barcode", Barcode);
         
            ht.Add("TimeLimit", TimeLimit);
            IList<Model.GetPriceApplyIdByBarcode> select = SqlMapper.QueryForList<Model.GetPriceApplyIdByBarcode>("InspApplyGroup.GetPriceApplyIdByBarcode", ht);
            return select;
        }

        /// <summary>
        /// 批量取项目右键点击查询
        /// </summary>
        /// <param name="Barcode"></param>
        /// <returns></returns>
        public IList<Model.SearchInspApplyGroupByFeeList> SearchInspApplyGroupByFeeList(string Barcode)
        {
            // The single barcode string is the entire parameter object, so the statement reads it
            // as a scalar rather than through a named key.
            IList<Model.SearchInspApplyGroupByFeeList> select = SqlMapper.QueryForList<Model.SearchInspApplyGroupByFeeList>("InspApplyGroup.SearchInspApplyGroupByFeeList", Barcode);
            return select;
        }

        /// <summary>
        /// 接收检验单查询
        /// </summary>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="PatientType"></param>
        /// <param name="OpenDepId"></param>
        /// <param name="TimeLimit"></param>
        /// <param name="DepId"></param>
        /// <param name="BatchBarcode"></param>
        /// <param name="Status"></param>
        /// <param name="PatientName"></param>
        /// <param name="IdHspOut"></param>
        /// <param name="Barcode"></param>
        /// <param name="TimeType"></param>
        /// <param name="SignBackFlag"></param>
        /// <param name="SignType"></param>
        /// <param name="OrderKey"></param>
        /// <param name="HspId"></param>
        /// <param name="SendUser"></param>
        /// <returns></returns>
        public IList<Model.SearchInspApplyGroupBySignInfo> SearchInspApplyGroupBySignInfo(string BeginTime, string EndTime, short PatientType, IList<int> OpenDepId,string TimeLimit, int DepId, string BatchBarcode, IList<short> Status, string PatientName, string IdHspOut, string Barcode,string TimeType,int SignBackFlag,int SignType, string OrderKey, int HspId,IList<long> SendUser)
        {
            // Seventeen parameters are packed, and all but one keep their own names.
            IDictionary ht = new Hashtable();

            ht.Add("BeginTime", BeginTime);
            ht.Add("EndTime", EndTime);
            ht.Add("PatientType", PatientType);
            ht.Add("OpenDepId", OpenDepId);
            ht.Add("TimeLimit", TimeLimit);
            // DepId is stored under the key "SignDepId", not "DepId". Renaming either the
            // parameter or the key must keep this string in step with the mapped statement.
            ht.Add("SignDepId", DepId);
            ht.Add("BatchBarcode", BatchBarcode);
            ht.Add("Status", Status);
            ht.Add("PatientName", PatientName);
            ht.Add("IdHspOut", IdHspOut);
            ht.Add("Barcode", Barcode);
            ht.Add("TimeType", TimeType);
            ht.Add("SignBackFlag", SignBackFlag);
            ht.Add("SignType", SignType);
            ht.Add("OrderKey", OrderKey);
            ht.Add("HspId", HspId);
            ht.Add("SendUser", SendUser);
            // No default values exist for this method, so callers must provide every one of the
            // seventeen arguments, including the SendUser list.
            IList<Model.SearchInspApplyGroupBySignInfo> select = SqlMapper.QueryForList<Model.SearchInspApplyGroupBySignInfo>("InspApplyGroup.SearchInspApplyGroupBySignInfo", ht);
            return select;
            
        }

        /// <summary>
        /// 条码项目管理界面查询
        /// </summary>
        /// <param name="Status"></param>
        /// <param name="Barcode"></param>
        /// <param name="SignDepId"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="TimeLimit"></param>
        /// <param name="BarcodeId"></param>
        /// <returns></returns>
        public IList<Model.SearchInspApplyGroupByFeeManage> SearchInspApplyGroupByFeeManage(IList<short> Status, string Barcode, int SignDepId, string BeginTime, string EndTime, string TimeLimit, IList<long> BarcodeId = null)
        {
            // BarcodeId is optional and defaults to null, yet it is still added, so the key is
            // present with a null value whenever the caller omits it.
            IDictionary ht = new Hashtable();

            ht.Add("Status", Status);
            ht.Add("Barcode", Barcode);
            ht.Add("SignDepId", SignDepId);
            ht.Add("BeginTime", BeginTime);

            ht.Add("EndTime", EndTime);
            ht.Add("TimeLimit", TimeLimit);

            ht.Add("BarcodeId", BarcodeId);
            // The manage-screen rows are returned exactly as the mapper produced them.
            IList<Model.SearchInspApplyGroupByFeeManage> select = SqlMapper.QueryForList<Model.SearchInspApplyGroupByFeeManage>("InspApplyGroup.SearchInspApplyGroupByFeeManage", ht);
            return select;

        }

        /// <summary>
        /// 标本采集界面查询
        /// </summary>
        /// <param name="IdCard"></param>
        /// <param name="IdHspOut"></param>
        /// <param name="PatientType"></param>
        /// <param name="Statuss"></param>
        /// <param name="TimeLimit"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="Barcode"></param>
        /// <param name="BedNo"></param>
        /// <param name="PatientName"></param>
        /// <param name="DepId"></param>
        /// <param name="CollectName"></param>
        /// <param name="SearchTimeKey"></param>
        /// <param name="SignFlag"></param>
        /// <param name="HspId"></param>
        /// <param name="listIdHspOut"></param>
        /// <returns></returns>
        public IList<Model.SearchInspApplyGroupByCollect> SearchInspApplyGroupByCollect(string IdCard, string IdHspOut, IList<short> PatientType, IList<short> Statuss, string TimeLimit, string BeginTime, string EndTime, string Barcode, IList<string> BedNo, string PatientName, IList<int> DepId, string CollectName, string SearchTimeKey, short SignFlag,int HspId, IList<string> listIdHspOut = null)
        {
            // Sixteen caller values are stored under their own names. One extra key with a fixed
            // value is added below.
            IDictionary ht = new Hashtable();

            ht.Add("IdCard", IdCard);
            ht.Add("IdHspOut", IdHspOut);
            ht.Add("PatientType", PatientType);
            ht.Add("Statuss", Statuss);
            ht.Add("TimeLimit",TimeLimit);
            ht.Add("BeginTime", BeginTime);
            ht.Add("EndTime", EndTime);
            ht.Add("Barcode", Barcode);
            ht.Add("BedNo", BedNo);
            ht.Add("PatientName", PatientName);
            ht.Add("DepId", DepId);
            ht.Add("CollectName",CollectName);
            ht.Add("SearchTimeKey", SearchTimeKey);
            ht.Add("SignFlag", SignFlag);
            // ExcuteDepId is always -1 here, so callers of this method have no way to send another
            // value for it.
            ht.Add("ExcuteDepId", -1);
            ht.Add("HspId", HspId);
            // The key is spelled "listIdHspOut" to match the parameter, unlike the capitalised
            // "ListIdHspOut" used by SearchInspApplyGroupByPrintBarcode.
            ht.Add("listIdHspOut", listIdHspOut);

            IList<Model.SearchInspApplyGroupByCollect> select = SqlMapper.QueryForList<Model.SearchInspApplyGroupByCollect>("InspApplyGroup.SearchInspApplyGroupByCollect", ht);
            return select;
        }

        /// <summary>
        /// 标本送检管理查询
        /// </summary>
        /// <param name="IdCard"></param>
        /// <param name="IdHspOut"></param>
        /// <param name="PatientType"></param>
        /// <param name="Statuss"></param>
        /// <param name="TimeLimit"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="Barcode"></param>
        /// <param name="BedNo"></param>
        /// <param name="PatientName"></param>
        /// <param name="DepId"></param>
        /// <param name="CollectName"></param>
        /// <param name="DeliverName"></param>
        /// <param name="SearchTimeKey"></param>
        /// <param name="HspId"></param>
        /// <param name="listIdHspOut"></param>
        /// <returns></returns>
        public IList<Model.SearchInspApplyGroupByDeliver> SearchInspApplyGroupByDeliver(string IdCard, string IdHspOut, IList<short> PatientType, IList<short> Statuss, string TimeLimit, string BeginTime, string EndTime, string Barcode, IList<string> BedNo, string PatientName, IList<int> DepId, string CollectName, string DeliverName, string SearchTimeKey,int HspId, IList<string> listIdHspOut = null)
        {
            // Mirrors SearchInspApplyGroupByCollect's keys but adds DeliverName, and it has
            // neither the SignFlag key nor the fixed ExcuteDepId entry. DepId here is a list of
            // ints, not a single id.
            IDictionary ht = new Hashtable();

            ht.Add("IdCard", IdCard);
            ht.Add("IdHspOut", IdHspOut);
            ht.Add("PatientType", PatientType);
            ht.Add("Statuss", Statuss);
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("BeginTime", BeginTime);
            ht.Add("EndTime", EndTime);
            ht.Add("Barcode", Barcode);
            ht.Add("BedNo", BedNo);
            ht.Add("PatientName", PatientName);
            ht.Add("DepId", DepId);
            ht.Add("CollectName", CollectName);
            ht.Add("DeliverName", DeliverName);
            ht.Add("SearchTimeKey", SearchTimeKey);
            ht.Add("HspId", HspId);
            // listIdHspOut defaults to null and is added regardless, so the key always exists.
            ht.Add("listIdHspOut", listIdHspOut);

            IList<Model.SearchInspApplyGroupByDeliver> select = SqlMapper.QueryForList<Model.SearchInspApplyGroupByDeliver>("InspApplyGroup.SearchInspApplyGroupByDeliver", ht);
            return select;
        }

        /// <summary>
        /// 接收检验单查询左侧明细
        /// </summary>
        /// <param name="Barcode"></param>
        /// <param name="SignDep"></param>
        /// <param name="BarcodeId"></param>
        /// <returns></returns>
        public IList<Model.GetApplyGroupFeeIdByBarcode> GetApplyGroupFeeIdByBarcode(string Barcode, int SignDep,IList<long> BarcodeId = null,string TimeLimit="Cache")
        {
            // Barcode and SignDep are required, while BarcodeId defaults to null and TimeLimit to
            // "Cache". All four keys are written on every call, null or not.
            IDictionary ht = new Hashtable();
            ht.Add("Barcode", Barcode);
            ht.Add("SignDep", SignDep);
            ht.Add("BarcodeId", BarcodeId);
            ht.Add("TimeLimit", TimeLimit);

            IList<Model.GetApplyGroupFeeIdByBarcode> select = SqlMapper.QueryForList<Model.GetApplyGroupFeeIdByBarcode>("InspApplyGroup.GetApplyGroupFeeIdByBarcode", ht);
            return select;
        }


        /// <summary>
        /// 根据体检组获取开单检验ID（状态不为所有状态）
        /// </summary>
        /// <param name="ReportBarcodeId"></param>
        /// <param name="Status"></param>
        /// <param name="MachineStatus"></param>
        /// <returns></returns>
        public IList<Int64> GetInspApplyGroupByReportOther(IList<long> ReportBarcodeId, IList<short> Status,IList<Int16> MachineStatus)
        {            
            // Same shape as GetInspApplyGroupByReport plus a MachineStatus list of Int16. It calls
            // its own statement id rather than reusing the other one.
            IDictionary select = new Hashtable();
            select.Add("ReportBarcodeId", ReportBarcodeId);
            select.Add("Status", Status);
            select.Add("MachineStatus", MachineStatus);
            IList<Int64> GetInspApplyGroup = SqlMapper.QueryForList<Int64>("InspApplyGroup.GetInspApplyGroupByReportOther", select);
            return GetInspApplyGroup;
        }

        /// <summary>
        /// 生化指标设置
        /// </summary>
        /// <param name="Barcode"></param>
        /// <param name="BarcodeId"></param>
        /// <param name="TimeLimit"></param>
        /// <returns></returns>
        public Model.GetApplyGroupOper GetApplyGroupOper(List<string> Barcode, List<Int64> BarcodeId,string TimeLimit)
        {
            // The parameters are concrete List types rather than IList, so callers holding another
            // IList implementation must convert first. The single-object query returns one
            // GetApplyGroupOper result.
            Hashtable ht = new Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("BarcodeId", BarcodeId);
            ht.Add("Barcode", Barcode);

            return SqlMapper.QueryForObject< Model.GetApplyGroupOper>("InspApplyGroup.GetApplyGroupOper", ht);
        }

        /// <summary>
        /// 条码项目管理界面个人明细查询
        /// </summary>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="IdCard"></param>
        /// <param name="IdHspOut"></param>
        /// <param name="PatientType"></param>
        /// <param name="ApplyGroupIds"></param>
        /// <param name="ApplyGroupStatuss"></param>
        /// <returns></returns>
        public IList<PageKey> SearchInspApplyGroupFeeListByWhere(string BeginTime, string EndTime, string IdCard, string IdHspOut, int PatientType, List<long> ApplyGroupIds, List<short> ApplyGroupStatuss)
        {
            IDictionary ht = new Hashtable();
         
            // Every double-quote character in BeginTime and EndTime is replaced by a space before
            // the value is stored. For example, "\"x\"" reaches the statement as " x ". Both
            // arguments must be non-null, because Replace is called on them directly and a null
            // would throw before any query runs.
            ht.Add("BeginTime", BeginTime.Replace('"', ' '));
            ht.Add("EndTime", EndTime.Replace('"',' '));
            
            // IdCard and IdHspOut are passed as given, with no quote replacement, unlike the two
            // time values.
            ht.Add("IdCard", IdCard);
            ht.Add("IdHspOut", IdHspOut);
            ht.Add("PatientType", PatientType);

            // The list parameters are renamed on the way in: ApplyGroupIds becomes key
            // "ApplyGroupId" and ApplyGroupStatuss becomes "ApplyGroupStatus".
            ht.Add("ApplyGroupId", ApplyGroupIds);
            ht.Add("ApplyGroupStatus", ApplyGroupStatuss);

            // Returns PageKey rows, the same result type as SearchInspApplyGroupByWhere, rather
            // than the fee-list model fetched by SearchInspApplyGroupFeeList.
            IList<PageKey> select = SqlMapper.QueryForList<PageKey>("InspApplyGroup.SearchInspApplyGroupFeeListByWhere", ht);
            return select;
        }

        /// <summary>
        /// 条码项目管理界面个人明细查询
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<Model.SearchInspApplyGroupFeeList> SearchInspApplyGroupFeeList(IList<long> Ids)
        {
            // The id list is the whole parameter object, as in SearchInspApplyGroupByContent, but
            // the rows are mapped to the fee-list model.
            IList<Model.SearchInspApplyGroupFeeList> select = SqlMapper.QueryForList<Model.SearchInspApplyGroupFeeList>("InspApplyGroup.SearchInspApplyGroupFeeList", Ids);
            return select;
        }

        /// <summary>
        /// 获取所有警示值
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<Model.GetWarnCancelRemind> GetWarnCancelRemind(IList<long> Ids)
        {
            // The id list goes straight to the statement, and the mapper's list is returned
            // without a local variable.
            return SqlMapper.QueryForList<Model.GetWarnCancelRemind>("InspApplyGroup.GetWarnCancelRemind", Ids);
        }
                

        /// <summary>
        /// 获取检验组状态
        /// </summary>
        /// <param name="InspApplyGroup"></param>
        /// <returns></returns>
        public IList<short> GetStatusByApplyGroupId(long InspApplyGroup)
        {            
            // A single long is the parameter object and the result is a list of shorts, one per
            // returned row, rather than one status value.
            return SqlMapper.QueryForList<short>("InspApplyGroup.GetStatusByApplyGroupId", InspApplyGroup);
        }

        /// <summary>
        /// 更新检验组状态
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="Status"></param>
        /// <param name="CheckStatus"></param>
        /// <returns></returns>
        public int UpdateInspApplyGroupStatus(IList<long> Id, short Status, IList<short> CheckStatus)
        {
            // Id and CheckStatus are lists, while Status is a single short applied in one
            // statement call. The method returns the row count the mapper reports as updated.
            IDictionary ht = new Hashtable();

            ht.Add("Id", Id);
            ht.Add("Status", Status);
            ht.Add("CheckStatus", CheckStatus);

          return  SqlMapper.Update("InspApplyGroup.UpdateInspApplyGroupStatus", ht);
        }

        /// <summary>
        /// 停掉检验组机器
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public int UpdateMachineStatusByApplyGroupId(IList<long> Id)
        {
            // The bare id list is the entire parameter, with no extra keys, so the statement
            // receives only ids.
            return SqlMapper.Update("InspApplyGroup.UpdateMachineStatusByApplyGroupId", Id);
        }

        /// <summary>
        /// 取消预约
        /// </summary>
        /// <param name="FeeId"></param>
        /// <param name="BarcodeId"></param>
        /// <returns></returns>
        public IList<Model.InspApplyGroup> GetInspApplyGroupByFeeIdBarcodeId(long FeeId,long BarcodeId)
        {
            // FeeId and BarcodeId are both single longs. The result is still a list, because the
            // statement may return several groups.
            IDictionary ht = new Hashtable();
            ht.Add("FeeId", FeeId);
            ht.Add("BarcodeId", BarcodeId);
            return SqlMapper.QueryForList<Model.InspApplyGroup>("InspApplyGroup.GetInspApplyGroupByFeeIdBarcodeId", ht);

        }

        /// <summary>
        /// 停用检验组
        /// </summary>
        public int UpdateStatus1ByApplyGroupId(IList<long> Id)
        {
            // Same calling shape as UpdateMachineStatusByApplyGroupId, with a bare id list in and
            // the updated-row count out, but it calls a different statement.
            return SqlMapper.Update("InspApplyGroup.UpdateStatus1ByApplyGroupId", Id);
        }

        /// <summary>
        /// 获取费用项目名
        /// </summary>
        /// <param name="BarcodeId"></param>
        /// <param name="Status"></param>
        /// <returns></returns>
        public IList<string> GetFeeNameBarcodeIdStauts(long BarcodeId, IList<short> Status)
        {
            // Returns plain strings, one per row, rather than model objects. BarcodeId is one
            // value while Status is a list.
            IDictionary ht = new Hashtable();
            ht.Add("Status", Status);
            ht.Add("BarcodeId", BarcodeId);
            return SqlMapper.QueryForList<string>("InspApplyGroup.GetFeeNameBarcodeIdStauts", ht);
        }

        /// <summary>
        /// 获取检验组项目
        /// </summary>
        /// <param name="BarcodeId"></param>
        /// <param name="Barcode"></param>
        /// <param name="CenterHspId"></param>
        /// <returns></returns>
        public IList<Model.GetFeeGroupNameByBarcode> GetFeeGroupNameByBarcode(IList<long> BarcodeId, IList<string> Barcode, int CenterHspId)
        {
            // Barcode and BarcodeId lists are passed together with a single CenterHspId. Either
            // list may be null when the caller supplies none.
            IDictionary ht = new Hashtable();
            ht.Add("Barcode", Barcode);
            ht.Add("BarcodeId", BarcodeId);
            ht.Add("CenterHspId", CenterHspId);
            return SqlMapper.QueryForList<Model.GetFeeGroupNameByBarcode>("InspApplyGroup.GetFeeGroupNameByBarcode", ht);
        }

        /// <summary>
        /// 获取检验组状态名
        /// </summary>
        /// <param name="TimeLimit"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        public IList<Model.GetStatusNameByApplyGroupId> GetStatusNameByApplyGroupId(string TimeLimit, IList<long> Id)
        {
            // TimeLimit has no default here, so the caller always chooses it. Id is a list, and
            // the rows come back as GetStatusNameByApplyGroupId models.
            IDictionary ht = new Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("Id", Id);
            return SqlMapper.QueryForList<Model.GetStatusNameByApplyGroupId>("InspApplyGroup.GetStatusNameByApplyGroupId", ht);
        }

        /// <summary>
        /// 获取费用项目名
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="Settlement"></param>
        /// <param name="TimeLimit"></param>
        /// <returns></returns>
        public IList<Model.GetFeeNameBarcode> GetFeeNameBarcode(IList<long> Id,short Settlement, string TimeLimit)
        {
            // Settlement is a single short sent alongside the whole Id list, and TimeLimit must be
            // given by the caller.
            IDictionary ht = new Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("Settlement", Settlement);
            ht.Add("Id", Id);
            return SqlMapper.QueryForList<Model.GetFeeNameBarcode>("InspApplyGroup.GetFeeNameBarcode", ht);
        }

        /// <summary>
        /// 取消预约增加费用
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="TimeLimit"></param>
        /// <param name="InspPrice"></param>
        public int UpdateInspPrice(IList<long> Id,string TimeLimit,decimal InspPrice)
        {
            // InspPrice is a decimal, so the amount reaches the statement without binary
            // floating-point rounding. One price value is sent with the whole Id list in a single
            // update, and the mapper's updated-row count is returned.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("InspPrice", InspPrice);
            return SqlMapper.Update("InspApplyGroup.UpdateInspPrice", ht);

        }

        /// <summary>
        /// 回退检验登记
        /// </summary>
        /// <param name="BarcodeId"></param>
        /// <param name="InspType"></param>
        /// <returns></returns>
        public int CheckExistsByBarcodeInspType(long BarcodeId,IList<short> InspType)
        {
            // A single BarcodeId and a list of InspType values produce one integer from the
            // statement, which is returned without interpretation.
            IDictionary ht = new Hashtable();
            ht.Add("InspType", InspType);
            ht.Add("BarcodeId", BarcodeId);
            return SqlMapper.QueryForObject<int>("InspApplyGroup.CheckExistsByBarcodeInspType", ht);

        }

    }
}
