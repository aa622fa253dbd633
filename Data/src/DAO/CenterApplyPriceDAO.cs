/*
 * Reads and changes inspection-request price summary rows, each method running one statement from
 * the CenterApplyPrice namespace of the SQL map. Simple lookups pass an id, a filter object or an
 * id list straight through as the parameter object. The duplicate check, finance statistics,
 * discount lookup and price updates pack their inputs into a Hashtable keyed by the names their
 * statements read. The ByWhere lookup returns only PageKey rows, while the ByContent and ById
 * lookups take a list of long ids and return full records. No state is held between calls beyond
 * the inherited SqlMapper.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// 描述：检验申请价格汇总 DAO类
    /// </summary>
    public class CenterApplyPriceDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the SQL map configuration file name to the base class that provides SqlMapper.
        /// </summary>
        public CenterApplyPriceDAO() : base("SqlMap.config") {}

        /// <summary>
        ///  查询单个
        /// </summary>
        public CenterApplyPrice SearchSingleCenterApplyPrice(long Id)
        {
            // The id is a scalar parameter object, and generic QueryForObject maps the selected
            // row onto CenterApplyPrice.
            CenterApplyPrice _CenterApplyPrice = SqlMapper.QueryForObject<CenterApplyPrice>("CenterApplyPrice.SearchSingleCenterApplyPrice", Id);
            return _CenterApplyPrice;
        }
        
        /// <summary>
        ///  根据条件，取得id数据
        /// </summary>
        public IList<PageKey> SearchCenterApplyPriceByWhere(CenterApplyPrice _CenterApplyPrice)
        {
            // The filter object is the parameter itself, so the statement reads its properties
            // directly, and only key columns come back, as PageKey.
            IList<PageKey> _CenterApplyPriceKey = SqlMapper.QueryForList<PageKey>("CenterApplyPrice.SearchCenterApplyPriceByWhere", _CenterApplyPrice);
            return _CenterApplyPriceKey;
        }

        /// <summary>
        /// 根据id集合 查找数据
        /// </summary>
        public IList<CenterApplyPrice> SearchCenterApplyPriceByContent(IList<long> Ids)
        {
            // Takes a list of ids and returns full rows for them.
            IList<CenterApplyPrice> _CenterApplyPrice = SqlMapper.QueryForList<CenterApplyPrice>("CenterApplyPrice.SearchCenterApplyPriceByContent", Ids);
            return _CenterApplyPrice;
        }

        /// <summary>
        /// 修改信息
        /// </summary>
        public int UpdateCenterApplyPrice(CenterApplyPrice _CenterApplyPrice)
        {
            // Returns the affected-row count reported by Update, 0 when nothing matched.
            return SqlMapper.Update("CenterApplyPrice.UpdateCenterApplyPrice", _CenterApplyPrice);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        public void InsertCenterApplyPrice(CenterApplyPrice _CenterApplyPrice)
        {
            // The value returned by Insert is discarded.
            SqlMapper.Insert("CenterApplyPrice.InsertCenterApplyPrice", _CenterApplyPrice);
        }

        /// <summary>
        /// 查询数量
        /// </summary>
        public int SearchCenterApplyPriceCount(IList<long> Ids)
        {
            // Takes the same id-list shape as SearchCenterApplyPriceById but returns a single int
            // from the count statement instead of rows.
            return SqlMapper.QueryForObject<int>("CenterApplyPrice.SearchCenterApplyPriceCount", Ids);
        }
        /// <summary>
        /// 查询IDS
        /// </summary>
        public IList<CenterApplyPrice> SearchCenterApplyPriceById(IList<long> Ids)
        {
            IList<CenterApplyPrice> _CenterApplyPrice = SqlMapper.QueryForList<CenterApplyPrice>("CenterApplyPrice.SearchCenterApplyPriceById", Ids);
            return _CenterApplyPrice;
        }

        /// <summary>
        /// 检查重复
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="ApplyGroupId"></param>
        /// <param name="CenterHspId"></param>
        /// <param name="HspId"></param>
        /// <param name="DictFeeId"></param>
        /// <returns></returns>
        public int CheckCenterApplyPriceExists(long Id, long ApplyGroupId, IList<int> CenterHspId, IList<int> HspId,  long DictFeeId)
        {
            // CenterHspId and HspId are lists, so the statement receives collections under those
            // keys while Id, ApplyGroupId and DictFeeId are scalars. A null list is stored as a
            // null value, not left out.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("ApplyGroupId", ApplyGroupId);
            ht.Add("CenterHspId", CenterHspId);
            ht.Add("HspId", HspId);
            ht.Add("DictFeeId", DictFeeId);

            // Returns the single integer the statement selects. GetCenterApplyPriceInfo below
            // takes the same five keys and returns the matching rows instead of a number.
            return SqlMapper.QueryForObject<int>("CenterApplyPrice.CheckCenterApplyPriceExists", ht);
        }
        /// <summary>
        /// 查找 数据
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="ApplyGroupId"></param>
        /// <param name="CenterHspId"></param>
        /// <param name="HspId"></param>
        /// <param name="DictFeeId"></param>
        /// <returns></returns>
        public IList<CenterApplyPrice> GetCenterApplyPriceInfo(long Id, long ApplyGroupId, IList<int> CenterHspId, IList<int> HspId,  long DictFeeId)
        {
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("ApplyGroupId", ApplyGroupId);
            ht.Add("CenterHspId", CenterHspId);
            ht.Add("HspId", HspId);
            ht.Add("DictFeeId", DictFeeId);
            // Uses the same five keys as CheckCenterApplyPriceExists, in the same order, against a
            // statement that returns rows.
            return SqlMapper.QueryForList<CenterApplyPrice>("CenterApplyPrice.GetCenterApplyPriceInfo", ht);
        }

        /// <summary>
        /// 财务收费 统计
        /// </summary>
        /// <returns></returns>
        public IList<GetCenterApplyPriceAllInfo> GetCenterApplyPriceAllInfo(IList<long> DictFeeId, IList<int> HspId,int CenterHspId, 
            string BeginTime, string EndTime, string TimeLimit, string PatientName, 
            IList<long> Bussiness, IList<short> ChargeMethod, IList<long> ApplyArea, IList<long> ApplyDoc,
            IList<short> Status = null, IList<long> ApplyGroupId = null, IList<long> BarcodeId=null, short FlagLog = 1, short FlagFee = 0
            , IList<int> ApplyDealers = null)
        {
            // All seventeen keys are always added, with omitted optional arguments carrying their
            // defaults. Status, ApplyGroupId, BarcodeId and ApplyDealers arrive as null values,
            // FlagLog as 1 and FlagFee as 0. The time strings are passed without parsing.
            IDictionary ht = new Hashtable();
            ht.Add("DictFeeId", DictFeeId);
            ht.Add("HspId", HspId);
            ht.Add("CenterHspId", CenterHspId);
            ht.Add("BeginTime", BeginTime);
            ht.Add("EndTime", EndTime);
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("PatientName", PatientName);
            ht.Add("Bussiness", Bussiness);
            ht.Add("ChargeMethod", ChargeMethod);
            ht.Add("ApplyArea", ApplyArea);
            ht.Add("ApplyDoc", ApplyDoc);
            ht.Add("Status", Status);
            ht.Add("ApplyGroupId", ApplyGroupId);
            ht.Add("BarcodeId", BarcodeId);
            // FlagLog and FlagFee are the only keys this method sends that
            // GetCenterApplyPriceAllInfoV2 does not.
            ht.Add("FlagLog", FlagLog);
            ht.Add("FlagFee", FlagFee);
            ht.Add("ApplyDealers", ApplyDealers);
            // Rows from the statistics statement map to GetCenterApplyPriceAllInfo, one object per
            // row.
            return SqlMapper.QueryForList<GetCenterApplyPriceAllInfo>("CenterApplyPrice.GetCenterApplyPriceAllInfo", ht);
        }

        /// <summary>
        /// 财务收费 统计 优化
        /// </summary>
        /// <param name="DictFeeId"></param>
        /// <param name="HspId"></param>
        /// <param name="CenterHspId"></param>
        /// <param name="BeginTime"></param>
        /// <param name="EndTime"></param>
        /// <param name="TimeLimit"></param>
        /// <param name="PatientName"></param>
        /// <param name="Bussiness"></param>
        /// <param name="ChargeMethod"></param>
        /// <param name="ApplyArea"></param>
        /// <param name="ApplyDoc"></param>
        /// <param name="Status"></param>
        /// <param name="ApplyGroupId"></param>
        /// <param name="BarcodeId"></param>
        /// <param name="ApplyDealers"></param>
        /// <returns></returns>
        public IList<GetCenterApplyPriceAllInfo> GetCenterApplyPriceAllInfoV2(IList<long> DictFeeId, IList<int> HspId, int CenterHspId,
            string BeginTime, string EndTime, string TimeLimit, string PatientName,
            IList<long> Bussiness, IList<short> ChargeMethod, IList<long> ApplyArea, IList<long> ApplyDoc,
            IList<short> Status = null, IList<long> ApplyGroupId = null, IList<long> BarcodeId = null
            , IList<int> ApplyDealers = null)
        {
            // Sends the same filters as GetCenterApplyPriceAllInfo minus FlagLog and FlagFee,
            // fifteen keys in all, to the separate V2 statement.
            IDictionary ht = new Hashtable();
            ht.Add("DictFeeId", DictFeeId);
            ht.Add("HspId", HspId);
            ht.Add("CenterHspId", CenterHspId);
            ht.Add("BeginTime", BeginTime);
            ht.Add("EndTime", EndTime);
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("PatientName", PatientName);
            ht.Add("Bussiness", Bussiness);
            ht.Add("ChargeMethod", ChargeMethod);
            ht.Add("ApplyArea", ApplyArea);
            ht.Add("ApplyDoc", ApplyDoc);
            ht.Add("Status", Status);
            ht.Add("ApplyGroupId", ApplyGroupId);
            ht.Add("BarcodeId", BarcodeId);
            // ApplyDealers defaults to null here too, and the key is still added.
            ht.Add("ApplyDealers", ApplyDealers);
            return SqlMapper.QueryForList<GetCenterApplyPriceAllInfo>("CenterApplyPrice.GetCenterApplyPriceAllInfoV2", ht);
        }

        /// <summary>
        /// 查询备份折扣价格
        /// </summary>
        /// <param name="Barcode"></param>
        /// <param name="TimeLimit"></param>
        /// <returns></returns>
        public IList<GetDisPriceByBarcode> GetDisPriceByBarcode(string Barcode, string TimeLimit)
        {
            // Barcode and TimeLimit are strings passed unchanged; the rows come back as
            // GetDisPriceByBarcode objects.
            IDictionary ht = new Hashtable();
            ht.Add("Barcode", Barcode);
            ht.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<GetDisPriceByBarcode>("CenterApplyPrice.GetDisPriceByBarcode", ht);
        }

        /// <summary>
        /// 获取重复的价格组
        /// </summary>
        /// <param name="FeeId"></param>
        /// <param name="InspPrice"></param>
        /// <param name="Price"></param>
        /// <param name="Count"></param>
        /// <param name="ApplyId"></param>
        /// <param name="FeeStatus"></param>
        /// <returns></returns>
        public long GetApplyGroupIdByRepeat(long FeeId, decimal InspPrice, decimal Price, short Count, long ApplyId, short FeeStatus)
        {
            // Packs six scalar values, two of them decimal prices, under keys that must match the
            // statement's parameter names.
            IDictionary ht = new Hashtable();
            ht.Add("FeeId", FeeId);
            ht.Add("InspPrice", InspPrice);
            ht.Add("Price", Price);
            ht.Add("Count", Count);
            ht.Add("ApplyId", ApplyId);
            ht.Add("FeeStatus", FeeStatus);
            // Generic QueryForObject<long> reads the single value selected for these six inputs as
            // a long.
            return SqlMapper.QueryForObject<long>("CenterApplyPrice.GetApplyGroupIdByRepeat", ht);
        }

        /// <summary>
        /// 修改检验价格
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="TimeLimit"></param>
        /// <param name="InspPrice"></param>
        /// <returns></returns>
        public int UpdateInspPrice(IList<long> Id, string TimeLimit, decimal InspPrice)
        {
            // Because Id is a list, one call sets the same InspPrice on every row the statement
            // matches. TimeLimit is sent as a string alongside them.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("InspPrice", InspPrice);
            // Returns the affected-row count from Update, for example 3 when three rows changed.
            return SqlMapper.Update("CenterApplyPrice.UpdateInspPrice", ht);
        }

        /// <summary>
        /// 修改检验折扣价格
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="TimeLimit"></param>
        /// <param name="DisPrice"></param>
        /// <returns></returns>
        public int UpdateInspDisPrice(IList<long> Id, string TimeLimit,decimal DisPrice)
        {
            // Matches UpdateInspPrice in shape but sends DisPrice under its own key to a separate
            // statement, so the two prices are changed by separate calls.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("DisPrice", DisPrice);
            // Returns the number of rows whose discount price the statement changed.
            return SqlMapper.Update("CenterApplyPrice.UpdateInspDisPrice", ht);
        }

        /// <summary>
        /// 劳务数量统计
        /// </summary>
        /// <param name="ApplyGroupId"></param>
        /// <returns></returns>
        public int PDbaCenterApplyPrice(long ApplyGroupId)
        {
            // Wraps the group id in a PDbaCenterApplyPrice model instead of a Hashtable, so the
            // statement reads ApplyGroupId as a property of that object.
            PDbaCenterApplyPrice _CenterApplyPrice = new PDbaCenterApplyPrice();
            _CenterApplyPrice.ApplyGroupId = ApplyGroupId;
            // Returns the integer the statement yields for that group as an int.
            return SqlMapper.QueryForObject<int>("CenterApplyPrice.PDbaCenterApplyPrice", _CenterApplyPrice);
        }
    }
}
