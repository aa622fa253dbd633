/*
 * Reads and changes file barcode records through iBATIS.NET, passing each call to the inherited
 * SqlMapper with a statement id of the form "DomFileBarcode.<method name>". An id, an entity or an
 * id list goes straight in as the parameter object. The existence check and the two info queries
 * first gather their criteria into a Hashtable whose keys the mapped SQL reads by name. The class
 * keeps no state of its own.
 */
using System.Collections.Generic;
using System.Collections;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class DomFileBarcodeDAO : BaseIBatisDao
    {
        public DomFileBarcodeDAO() : base("SqlMap.config")
        { }

        #region Search

        /// <summary>
        /// 查询单条文件条码记录
        /// </summary>
        public DomFileBarcode SearchSingleDomFileBarcode(long Id)
        {
            var ret = SqlMapper.QueryForObject<DomFileBarcode>("DomFileBarcode.SearchSingleDomFileBarcode", Id);
            return ret;
        }
        /// <summary>
        /// 根据条件获取文件条码表所有记录
        /// </summary>
        public IList<PageKey> SearchDomFileBarcodeByWhere(DomFileBarcode _DomFileBarcode)
        {
            // The entity is the parameter object, so its property values drive the filter, and
            // each result row is mapped to PageKey.
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("DomFileBarcode.SearchDomFileBarcodeByWhere", _DomFileBarcode);
            return list;
        }

        /// <summary>
        /// 根据条件获取文件条码表记录
        /// </summary>
        public IList<DomFileBarcode> SearchDomFileBarcodeByContent(IList<long> Ids)
        {
            IList<DomFileBarcode> list = SqlMapper.QueryForList<DomFileBarcode>("DomFileBarcode.SearchDomFileBarcodeByContent", Ids);
            return list;
        }

        /// <summary>
        /// 修改文件条码表
        /// </summary>
        public int UpdateDomFileBarcode(DomFileBarcode _DomFileBarcode)
        {
            // Returns the number of rows the update changed.
            return SqlMapper.Update("DomFileBarcode.UpdateDomFileBarcode", _DomFileBarcode);
        }

        /// <summary>
        /// 插入文件条码表
        /// </summary>
        public void InsertDomFileBarcode(DomFileBarcode _DomFileBarcode)
        {
            SqlMapper.Insert("DomFileBarcode.InsertDomFileBarcode", _DomFileBarcode);
        }


        /// <summary>
        /// 根据条件获取文件条码表总条数
        /// </summary>
        public int SearchDomFileBarcodeCount(IList<long> Ids)
        {
            // The id list is passed directly, and the statement yields a single integer count.
            int num = SqlMapper.QueryForObject<int>("DomFileBarcode.SearchDomFileBarcodeCount", Ids);
            return num;
        }

        /// <summary>
        /// 根据Id获取文件条码表记录
        /// </summary>
        public IList<DomFileBarcode> SearchDomFileBarcodeById(IList<long> Ids)
        {
            IList<DomFileBarcode> list = SqlMapper.QueryForList<DomFileBarcode>("DomFileBarcode.SearchDomFileBarcodeById", Ids);
            return list;
        }

        /// <summary>
        /// 根据条件获取文件条码表匹配条数
        /// </summary>
        public int CheckDomFileBarcodeExists(long Id, long FileCode, long BarcodeId, IList<short> Status)
        {
            // Each value is stored under the name the statement reads; BarcodeId is a single value
            // here, and zero ids and a null Status list are added as they are.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("FileCode", FileCode);
            ht.Add("BarcodeId", BarcodeId);
            ht.Add("Status", Status);
            int num = SqlMapper.QueryForObject<int>("DomFileBarcode.CheckDomFileBarcodeExists", ht);

            return num;
        }

        public IList<DomFileBarcode> GetDomFileBarcodeInfo(long Id, long FileCode, IList<long> BarcodeId, IList<short> Status, string TimeLimit = "Cache")
        {
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("FileCode", FileCode);
            // BarcodeId is a list in this query, unlike the single value sent by
            // CheckDomFileBarcodeExists, so several barcodes can be matched in one call.
            ht.Add("BarcodeId", BarcodeId);
            ht.Add("Status", Status);
            ht.Add("TimeLimit", TimeLimit);
            IList<DomFileBarcode> list = SqlMapper.QueryForList<DomFileBarcode>("DomFileBarcode.GetDomFileBarcodeInfo", ht);

            return list;
        }
        /// <summary>
        /// Unlike GetDomFileBarcodeInfo, TimeLimit has no default here, so every caller must supply
        /// it; rows map to GetFileBarcodeInfoByBarcodeId.
        /// </summary>
        public IList<GetFileBarcodeInfoByBarcodeId> GetFileBarcodeInfoByBarcodeId(IList<long> BarcodeId, string TimeLimit)
        {
            IDictionary ht = new Hashtable();
            ht.Add("BarcodeId", BarcodeId);
            ht.Add("TimeLimit", TimeLimit);
            IList<GetFileBarcodeInfoByBarcodeId> list = SqlMapper.QueryForList<GetFileBarcodeInfoByBarcodeId>("DomFileBarcode.GetFileBarcodeInfoByBarcodeId", ht);

            return list;
        }
        #endregion
    }
}
