/*
 * Wraps the mapped statements in the GdsProduct namespace. Each method packs its arguments into a
 * Hashtable, a list of ids or the entity, makes one mapper call and returns the cast result or the
 * affected-row count. Nothing here opens a transaction, so every call stands alone. GdsOutDAO's
 * transactional methods run the same GdsProduct.UpdateGdsProduct statement through their own
 * mapper session rather than through this class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;

namespace Data.DAO
{
    public class GdsProductDAO : BaseIBatisDao
    {
        public GdsProductDAO() : base("SqlMap.config") 
        {


        }
        /// <summary>
        /// 获取 GdsProduct 单条明细记录
        /// </summary>
        /// <returns> GdsProduct </returns>
        public GdsProduct SearchSingleGdsProduct(long Id)
        {
            
        // The Id is passed as a bare scalar, not inside a map; if the mapper yields null, the cast
        // returns null.
        GdsProduct _GdsProduct = (GdsProduct)SqlMapper.QueryForObject("GdsProduct.SearchSingleGdsProduct",  Id);
            return _GdsProduct;

        }
        

		/// <summary>
        /// 获取 GdsProduct 信息列表
        /// </summary>
        /// <returns> PageKey 列表 </returns>
        public IList<PageKey> SearchGdsProductByWhere(GdsProduct _GdsProduct)
        {
            
            // The GdsProduct entity is the filter, and only PageKey rows come back.
            IList<PageKey> ls = SqlMapper.QueryForList<PageKey>("GdsProduct.SearchGdsProductByWhere",  _GdsProduct);
            return ls;
        }
        
              public IList<GdsProduct> SearchGdsProductByContent(IList<long> Ids)
        {
            
            IList<GdsProduct> ls = SqlMapper.QueryForList<GdsProduct>("GdsProduct.SearchGdsProductByContent",  Ids);
            return ls;
        }

        public int UpdateGdsProduct(GdsProduct _GdsProduct)
        {
            // Returns the affected-row count; callers that need exactly one row must check it
            // themselves.
            return SqlMapper.Update("GdsProduct.UpdateGdsProduct", _GdsProduct);
        }

        public void InsertGdsProduct(GdsProduct _GdsProduct)
        {
            SqlMapper.Insert("GdsProduct.InsertGdsProduct", _GdsProduct);
            
        }
        public int SearchGdsProductCount(IList<long> Ids)
        {
           // The count must come back as a boxed int, or the unboxing cast throws.
           return (int)SqlMapper.QueryForObject("GdsProduct.SearchGdsProductCount", Ids);
           
        }
        
        public IList<GdsProduct> SearchGdsProductById(IList<long> Ids)
        {
            IList<GdsProduct> ls = SqlMapper.QueryForList<GdsProduct>("GdsProduct.SearchGdsProductById",  Ids);
            return ls;
        }

        /// <summary>
        /// 获取 GdsProduct 条数
        /// </summary>
        /// <returns> Int32 </returns>
        public int CheckGdsProductExists(long Id, IList<int> GdsBasisId, IList<int> Number, IList<int> Factory, IList<short> Status, long PutId, IList<int> DepId, short FlagEnd)
        {
            // Uses the same filter set as GetGdsProductInfo plus FlagEnd, but returns only the
            // number of matches.
            IDictionary parameters = new Hashtable();

            parameters.Add("Id", Id);
parameters.Add("GdsBasisId", GdsBasisId);
parameters.Add("Number", Number);
parameters.Add("Factory", Factory);
parameters.Add("Status", Status);
parameters.Add("PutId", PutId);
parameters.Add("DepId", DepId);
parameters.Add("FlagEnd", FlagEnd);
            int total = (int)SqlMapper.QueryForObject("GdsProduct.CheckGdsProductExists", parameters);
            
            return total;
        }
        

        /// <summary>
        /// 获取 GdsProductInfo 信息
        /// </summary>
        /// <returns> GdsProduct </returns>
        public IList<GdsProduct> GetGdsProductInfo(long Id, IList<int> GdsBasisId, IList<int> Number, IList<int> Factory, IList<short> Status, long PutId, IList<int> DepId)
        {
            // Sends the existence-check filters without FlagEnd and returns the matching product
            // rows themselves.
            IDictionary parameters = new Hashtable();

            parameters.Add("Id", Id);
parameters.Add("GdsBasisId", GdsBasisId);
parameters.Add("Number", Number);
parameters.Add("Factory", Factory);
parameters.Add("Status", Status);
parameters.Add("PutId", PutId);
parameters.Add("DepId", DepId);
            IList<GdsProduct> _GdsProductInfo = SqlMapper.QueryForList<GdsProduct>("GdsProduct.GetGdsProductInfo", parameters);
            return _GdsProductInfo;

        }


        /// <summary>
        /// 获取 GdsProductSimpleInfo 信息
        /// </summary>
        /// <returns> GetGdsProductSimpleInfo </returns>
        public IList<GetGdsProductSimpleInfo> GetGdsProductSimpleInfo(short Type, int GdsBasisId, int DepId, long Id = -1, string TimeLimit = "Cache")
        {
            // Id defaults to -1 and TimeLimit to "Cache"; both are always sent, so the statement
            // must handle the sentinel values.
            IDictionary parameters = new Hashtable();

            parameters.Add("Type", Type);
parameters.Add("GdsBasisId", GdsBasisId);
parameters.Add("Id", Id);
parameters.Add("DepId", DepId);
parameters.Add("TimeLimit", TimeLimit);
            IList<GetGdsProductSimpleInfo> _GdsProductList = SqlMapper.QueryForList<GetGdsProductSimpleInfo>("GdsProduct.GetGdsProductSimpleInfo", parameters);
            return _GdsProductList;

        }

        /// <summary>
        /// 获取 GdsProduct 单条明细记录
        /// </summary>
        /// <returns> GdsProduct </returns>
        public GdsProduct SearchSingleGdsProductByBarcode(string Barcode, string FactoryBarcode, int GdsBasisId = -1, IList<int> Size = null, long ProductId = -1)
        {
            // Size defaults to null and is still added as a key, because a Hashtable accepts null
            // values.
            IDictionary parameters = new Hashtable();

            parameters.Add("Barcode", Barcode);
parameters.Add("FactoryBarcode", FactoryBarcode);
parameters.Add("GdsBasisId", GdsBasisId);
parameters.Add("Size", Size);
parameters.Add("ProductId", ProductId);
            // Expects at most one match; if the mapper yields null, the cast passes null to the
            // caller.
            GdsProduct _GdsProduct = (GdsProduct)SqlMapper.QueryForObject("GdsProduct.SearchSingleGdsProductByBarcode", parameters);
            return _GdsProduct;

        }

        /// <summary>
        /// 获取 GdsProductWarnInfo 信息
        /// </summary>
        /// <returns> GetGdsProductWarnInfo </returns>
        public IList<GetGdsProductWarnInfo> GetGdsProductWarnInfo(short CboTime, string BeginTime, string EndTime, string Barcode, string BatchNumber, short NumberStatus, int GdsBasisId, int DepId, string FactoryBarcode)
        {
            IDictionary parameters = new Hashtable();

            // All nine filters are sent, including the CboTime and NumberStatus selectors, whose
            // meaning is left to the statement.
            parameters.Add("CboTime", CboTime);
parameters.Add("BeginTime", BeginTime);
parameters.Add("EndTime", EndTime);
parameters.Add("Barcode", Barcode);
parameters.Add("BatchNumber", BatchNumber);
parameters.Add("NumberStatus", NumberStatus);
parameters.Add("DepId", DepId);
parameters.Add("GdsBasisId", GdsBasisId);
parameters.Add("FactoryBarcode", FactoryBarcode);
            IList<GetGdsProductWarnInfo> _GdsProductWarn = SqlMapper.QueryForList<GetGdsProductWarnInfo>("GdsProduct.GetGdsProductWarnInfo", parameters);
            return _GdsProductWarn;

        }

        public int UpdateFlagEndById(IList<long> Ids, short FlagEnd)
        {
            // One FlagEnd value is applied to every id in the list; the return value is the number
            // of rows changed.
            IDictionary parameters = new Hashtable();
            parameters.Add("Ids", Ids);
            parameters.Add("FlagEnd", FlagEnd);
            return SqlMapper.Update("GdsProduct.UpdateFlagEndById", parameters);
        }

        /// <summary>
        /// 获取 GdsProductInventoryInfo 信息
        /// </summary>
        /// <returns> GetGdsProductInventoryInfo </returns>
        public IList<GetGdsProductInventoryInfo> GetGdsProductInventoryInfo(IList<int> GdsBasisId, int DepId)
        {
            IDictionary parameters = new Hashtable();

            parameters.Add("GdsBasisId", GdsBasisId);
            parameters.Add("DepId", DepId);
            // Inventory rows for the given GdsBasisId list, limited to one DepId.
            IList<GetGdsProductInventoryInfo> _GetGdsProductInventoryInfo = SqlMapper.QueryForList<GetGdsProductInventoryInfo>("GdsProduct.GetGdsProductInventoryInfo", parameters);
            return _GetGdsProductInventoryInfo;

        }
        /// <summary>
        /// 收费价格修改
        /// </summary>
        /// <returns> Int32 </returns>
        public int UpdateGdsProductPrice(long PutId, decimal Price)
        {
            // Changes the price of the products tied to one PutId; the affected-row count may be 0
            // or more than 1.
            IDictionary parameters = new Hashtable();

            parameters.Add("PutId", PutId);
            parameters.Add("Price", Price);
            return SqlMapper.Update("GdsProduct.UpdateGdsProductPrice", parameters);
        }
     



    }
}
