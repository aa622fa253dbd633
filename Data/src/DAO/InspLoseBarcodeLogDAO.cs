/*
 * Data access for InspLoseBarcodeLog records over iBATIS.NET, passing ids, id lists, the entity or
 * a Hashtable of filters to "InspLoseBarcodeLog." mapped statements. The existence check and the
 * info lookup share the same five filters: Barcode as a string, Id and OperId as scalars, and
 * DepId and HspId as lists. The lookup adds a TimeLimit string on top. Results come back exactly
 * as the mapper returns them.
 */
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class InspLoseBarcodeLogDAO:BaseIBatisDao
    {

        public InspLoseBarcodeLogDAO()
            : base("SqlMap.config")
        {
           
        }

        public InspLoseBarcodeLog SearchSingleInspLoseBarcodeLog(long Id)
        {
            // The id is the parameter object, and the row is mapped into one InspLoseBarcodeLog.
            InspLoseBarcodeLog _InspLoseBarcodeLog = SqlMapper.QueryForObject<InspLoseBarcodeLog>("InspLoseBarcodeLog.SearchSingleInspLoseBarcodeLog", Id);
            return _InspLoseBarcodeLog;
        }

        public IList<PageKey> SearchInspLoseBarcodeLogByWhere(InspLoseBarcodeLog _InspLoseBarcodeLog)
        {
            // The entity's property values act as the filter, and only PageKey rows are returned.
            IList<PageKey> _InspLoseBarcodeLogKeys = SqlMapper.QueryForList<PageKey>("InspLoseBarcodeLog.SearchInspLoseBarcodeLogByWhere", _InspLoseBarcodeLog);
            return _InspLoseBarcodeLogKeys;
        }

        public IList<InspLoseBarcodeLog> SearchInspLoseBarcodeLogByContent(IList<long> Ids)
        {
            IList<InspLoseBarcodeLog> _InspLoseBarcodeLogs = SqlMapper.QueryForList<InspLoseBarcodeLog>("InspLoseBarcodeLog.SearchInspLoseBarcodeLogByContent", Ids);
            return _InspLoseBarcodeLogs;
        }

        public int UpdateInspLoseBarcodeLog(InspLoseBarcodeLog _InspLoseBarcodeLog)
        {
            return SqlMapper.Update("InspLoseBarcodeLog.UpdateInspLoseBarcodeLog", _InspLoseBarcodeLog);
        }

        public void InsertInspLoseBarcodeLog(InspLoseBarcodeLog _InspLoseBarcodeLog)
        {
            SqlMapper.Insert("InspLoseBarcodeLog.InsertInspLoseBarcodeLog", _InspLoseBarcodeLog);
        }

        public int SearchInspLoseBarcodeLogCount(IList<long> Ids)
        {
            // The id list is passed as one parameter, and the single integer from the count
            // statement is returned.
            return SqlMapper.QueryForObject<int>("InspLoseBarcodeLog.SearchInspLoseBarcodeLogCount", Ids);
        }

        public IList<InspLoseBarcodeLog> SearchInspLoseBarcodeLogById(IList<long> Ids)
        {
            IList<InspLoseBarcodeLog> _InspLoseBarcodeLogs = SqlMapper.QueryForList<InspLoseBarcodeLog>("InspLoseBarcodeLog.SearchInspLoseBarcodeLogById", Ids);
            return _InspLoseBarcodeLogs;
        }

        /// <summary>
        /// 判断是否存在补条码记录
        /// </summary>
        /// <param name="Barcode">空值-忽略、非空-根据条码号</param>
        /// <param name="Id">0-忽略、>0-根据ID</param>
        /// <param name="OperId">0-忽略、>0-根据操作员ID</param>
        /// <param name="DepId">空值-忽略、非空-根据科室ID判断</param>
        /// <param name="HspId">空值-忽略、非空-根据医院ID</param>
        /// <returns></returns>
        public int CheckInspLoseBarcodeLogExists(string Barcode, long Id, long OperId, IList<int> DepId,IList<int> HspId)
        {
            // Key order is irrelevant in a Hashtable. A null Barcode and null DepId or HspId lists
            // are kept as null values, so every key exists for the statement.
            IDictionary where = new Hashtable();
            where.Add("Id", Id);
            where.Add("OperId", OperId);
            where.Add("DepId", DepId);
            where.Add("HspId", HspId);
            where.Add("Barcode", Barcode);

            return SqlMapper.QueryForObject<int>("InspLoseBarcodeLog.CheckInspLoseBarcodeLogExists", where);
        }

        /// <summary>
        /// 获取补条码记录信息
        /// </summary>
        /// <param name="Barcode">空值-忽略、非空-根据条码号</param>
        /// <param name="Id">0-忽略、>0-根据ID</param>
        /// <param name="OperId">0-忽略、>0-根据操作员ID</param>
        /// <param name="DepId">空值-忽略、非空-根据科室ID判断</param>
        /// <param name="HspId">空值-忽略、非空-根据医院ID</param>
        /// <param name="TimeLimit">空值-忽略、非空-根据时间限制</param>
        /// <returns></returns>
        public IList<InspLoseBarcodeLog> GetInspLoseBarcodeLogInfo(string Barcode,long Id, long OperId, IList<int> DepId, IList<int> HspId,string TimeLimit)
        {
            // Same keys as CheckInspLoseBarcodeLogExists plus TimeLimit, which is passed through
            // as an unparsed string.
            IDictionary where = new Hashtable();
            where.Add("Id", Id);
            where.Add("OperId", OperId);
            where.Add("DepId", DepId);
            where.Add("HspId", HspId);
            where.Add("Barcode", Barcode);
            where.Add("TimeLimit", TimeLimit);

            return SqlMapper.QueryForList<InspLoseBarcodeLog>("InspLoseBarcodeLog.GetInspLoseBarcodeLogInfo", where);
        }
    }
}
