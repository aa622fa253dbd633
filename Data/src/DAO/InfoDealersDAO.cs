/*
 * Reads and writes dealer records by running named statements from the InfoDealers map, using the
 * mapper that the constructor sets up from SqlMap.config through BaseIBatisDao. Each method hands
 * one mapped statement a single value, a model object, an id list or a Hashtable of named filter
 * lists, and returns the mapper's result unchanged. The SQL and its filtering rules therefore live
 * in the mapping file, not here. The methods keep no state of their own and need no particular
 * call order; the only thing they share is the inherited SqlMapper.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using System.Collections;
using Data.Model;
using Data.Common;
using Newtonsoft.Json.Linq;

namespace Data.DAO
{
    /// <summary>
    /// Every statement id here is a string with the InfoDealers prefix, so renaming a statement in
    /// the map breaks the matching method at run time, not at compile time.
    /// </summary>
    public class InfoDealersDAO : BaseIBatisDao
    {
        /// <summary>
		/// 构造函数
		/// </summary>
        public InfoDealersDAO()
            : base("SqlMap.config")
        { }
       
        /// <summary>
		/// 查询单个sql映射表(InfoDealers)
		/// </summary>
        /// <returns></returns>
        public new Data.Model.InfoDealers SearchSingleInfoDealers(long Id)
        {
            // The long Id is sent as a bare parameter, not wrapped in a map.
            Data.Model.InfoDealers item = SqlMapper.QueryForObject<Data.Model.InfoDealers>("InfoDealers.SearchSingleInfoDealers", Id);
            return item;
        }
       
        /// <summary>
		/// 根据检索条件查询数据
		/// </summary>
        /// <returns></returns>
        public IList<PageKey> SearchInfoDealersByWhere(Data.Model.InfoDealers _InfoDealers)
        {
            // The filter entity itself is the parameter, so the statement reads its properties as
            // criteria; the rows come back as PageKey objects, not InfoDealers entities.
            IList<PageKey> List = SqlMapper.QueryForList<PageKey>("InfoDealers.SearchInfoDealersByWhere", _InfoDealers);
            return List;
        }
       
        /// <summary>
		/// 根据ID List<long>查询数据
		/// </summary>
        /// <returns></returns>
        public IList<Data.Model.InfoDealers> SearchInfoDealersByContent(IList<long> Ids)
        {
            // SearchInfoDealersById passes the same id list to a different statement and also
            // returns InfoDealers entities, so any difference between the two lies only in the
            // mapped SQL.
            IList<Data.Model.InfoDealers> List = SqlMapper.QueryForList<Data.Model.InfoDealers>("InfoDealers.SearchInfoDealersByContent", Ids);
            return List;
        }
       
        /// <summary>
		/// 修改
		/// </summary>
        /// <returns></returns>
        public new int UpdateInfoDealers(Data.Model.InfoDealers _InfoDealers)
        {
            // Returns the row count the mapper reports for the UPDATE; 0 means the statement
            // changed no row.
            int results = SqlMapper.Update("InfoDealers.UpdateInfoDealers", _InfoDealers);
            return results;
        }
       
        /// <summary>
		/// 添加
		/// </summary>
        /// <returns></returns>
        public new void InsertInfoDealers(Data.Model.InfoDealers _InfoDealers)
        {
            // The mapper's insert result is discarded, so the caller gets neither a generated key
            // nor a count back.
            SqlMapper.Insert("InfoDealers.InsertInfoDealers", _InfoDealers);
        }
       
        /// <summary>
		/// 查询数据数量
		/// </summary>
        /// <returns></returns>
        public new int SearchInfoDealersCount(IList<long> Ids)
        {
            // Sends the whole id list as the parameter and returns the single integer the
            // statement selects.
            int dataCount = SqlMapper.QueryForObject<int>("InfoDealers.SearchInfoDealersCount", Ids);
            return dataCount;
        }
       
        /// <summary>
		/// 根据ID List<long>查询
		/// </summary>
        /// <returns></returns>
        public IList<Data.Model.InfoDealers> SearchInfoDealersById(IList<long> Ids)
        {
            IList<Data.Model.InfoDealers> List = SqlMapper.QueryForList<Data.Model.InfoDealers>("InfoDealers.SearchInfoDealersById", Ids);
            return List;
        }
       
        /// <summary>
		/// 检查是否存在数据
		/// </summary>
        /// <returns></returns>
        public int CheckInfoDealersExists(IList<int> Id, IList<int> CenterHspId, IList<short> Status)
        {
            // The three lists go in under the keys Id, CenterHspId and Status, which must match
            // the names the mapped statement reads; a null or empty list is passed through
            // unchanged, and its meaning is up to the statement.
            IDictionary map = new Hashtable();
            map.Add("Id", Id);
            map.Add("CenterHspId", CenterHspId);
            map.Add("Status", Status);
            // The result is a count, not a flag; an existence check compares it with 0.
            int dataCount = SqlMapper.QueryForObject<int>("InfoDealers.CheckInfoDealersExists", map);
            return dataCount;
        }
       
        /// <summary>
		/// 根据Id List<int> CenterHspId List<int> Status List<short>查询
		/// </summary>
        /// <returns></returns>
        public IList<Data.Model.InfoDealers> GetInfoDealersInfo(IList<int> Id, IList<int> CenterHspId, IList<short> Status)
        {
            IDictionary map = new Hashtable();
            map.Add("Id", Id);
            map.Add("CenterHspId", CenterHspId);
            map.Add("Status", Status);
            // Uses the same Id, CenterHspId and Status map as CheckInfoDealersExists, but returns
            // the matching entities instead of a count.
            IList<Data.Model.InfoDealers> List = SqlMapper.QueryForList<Data.Model.InfoDealers>("InfoDealers.GetInfoDealersInfo", map);
            return List;
        }

        /// <summary>
        /// 根据机构取得Barcode
        /// </summary>
        /// <returns></returns>
        public string GetDealersBarcode(long DealersId,short OnlyMax)
        {
            PDealersBarcode PDealersBarcode = new PDealersBarcode();
            PDealersBarcode.DealersId = DealersId;
            PDealersBarcode.OnlyMax = OnlyMax;
            // The value returned by QueryForObject is ignored and the result is read back from the
            // parameter object. The PDealersBarcode statement must therefore write SerialNumber
            // onto the object passed in, as an output parameter would; if it does not, the method
            // returns whatever SerialNumber a new PDealersBarcode holds.
            SqlMapper.QueryForObject<PDealersBarcode>("InfoDealers.PDealersBarcode", PDealersBarcode);
            return PDealersBarcode.SerialNumber;
        }
        
        /// <summary>
        /// 根据名称查询机构ID
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public int GetId(string Name)
        {
            // Looks up by name alone, with the string as the bare parameter.
            int Id = SqlMapper.QueryForObject<int>("InfoDealers.GetId", Name);
            return Id;
        }

        /// <summary>
        /// 根据HspId查询机构
        /// </summary>
        /// <returns></returns>
        public InfoDealers SearchInfoDealersByHspId(int HspId)
        {
            // HspId is passed directly, and a single InfoDeals object is expected back.
            InfoDealers item = SqlMapper.QueryForObject<InfoDealers>("InfoDealers.SearchInfoDealersByHspId", HspId);
            return item;
        }
    }
}
