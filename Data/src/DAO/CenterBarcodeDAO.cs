/*
 * Reads and writes CenterBarcode rows through named iBATIS.NET statements on the inherited
 * SqlMapper, one mapper call per method. The single-row lookup takes optional barcode and status
 * filters alongside the id and sends all three in a Hashtable, unlike the id-only lookups of the
 * sibling classes. The extra methods reset status by barcode group, check a list of barcodes
 * within a group and time limit, fetch GetNoRegBarcodeInfo rows and update status by barcode text.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary> 
    /// CenterBarcode数据对象基类
    /// </summary> 
    public class CenterBarcodeDAO : BaseIBatisDao
    {

        #region 创建SqlMap.config连接对象

        ///<summary>
        ///创建SqlMap.config连接对象.
        ///</summary>
        public CenterBarcodeDAO()
            : base("SqlMap.config")
        {
        }
        #endregion


        #region 数据库操作类

        /// <summary> 
        /// 获取单条数据
        /// </summary>
        /// <param name="Id">单号</param>
        /// <returns></returns>
        public CenterBarcode SearchSingleCenterBarcode(long Id, string Barcode = "", IList<short> Status = null)
        {

            // Barcode defaults to an empty string and Status to null; both are always put in the
            // table, so the statement sees them even when the caller gives only an id.
            IDictionary _dic = new Hashtable();
            _dic.Add("Id", Id);
            _dic.Add("Barcode", Barcode);
            _dic.Add("Status", Status);

            CenterBarcode CenterBarcode = SqlMapper.QueryForObject<CenterBarcode>("CenterBarcode.SearchSingleCenterBarcode", _dic);
            return CenterBarcode;
            
        }

       

        
        /// <summary> 
        /// 根据Where语句查询数据
        /// </summary>
        /// <param name="_CenterBarcode">实体参数</param>
        /// <returns></returns>
        public IList<PageKey> SearchCenterBarcodeByWhere( CenterBarcode _CenterBarcode)
        {

            // The entity is the whole parameter; the result is PageKey rows rather than
            // CenterBarcode objects.
            IList<PageKey> CenterBarcode = SqlMapper.QueryForList<PageKey>("CenterBarcode.SearchCenterBarcodeByWhere", _CenterBarcode);
            return CenterBarcode;

        }

        /// <summary> 
        /// 根据Where语句查询数据
        /// </summary>
        /// <param name="Ids">唯一标识(IList<long>)</param>
        /// <returns></returns>
        public IList<CenterBarcode> SearchCenterBarcodeByContent(IList<long> Ids)
        {

            // The id list is handed over unchanged as the parameter object.
            IList<CenterBarcode> CenterBarcode = SqlMapper.QueryForList<CenterBarcode>("CenterBarcode.SearchCenterBarcodeByContent", Ids);
            return CenterBarcode;

        }

        /// <summary> 
        /// 更新数据
        /// </summary>
        public int UpdateCenterBarcode(CenterBarcode _CenterBarcode)
        {

            // Returns the affected row count, so 0 means no row matched.
            return SqlMapper.Update("CenterBarcode.UpdateCenterBarcode", _CenterBarcode);
            
        }

        /// <summary> 
        /// 添加数据
        /// </summary>
        public void InsertCenterBarcode(CenterBarcode _CenterBarcode)
        {
            // The value Insert returns is discarded, so no generated key comes back.
            SqlMapper.Insert("CenterBarcode.InsertCenterBarcode", _CenterBarcode);
        }

        /// <summary> 
        /// 返回记录条数
        /// </summary>
        /// <param name="Ids">唯一标识(IList<long>)</param>
        /// <returns></returns>
        public int SearchCenterBarcodeCount( IList<long> Ids)
        {

            // The count is returned as the statement produces it.
            return SqlMapper.QueryForObject<int>("CenterBarcode.SearchCenterBarcodeCount", Ids);

        }

        /// <summary> 
        /// 根据Id查找数据
        /// </summary>
        public IList<CenterBarcode> SearchCenterBarcodeById( IList<long> Ids)
        {

            IList<CenterBarcode> CenterBarcode = SqlMapper.QueryForList<CenterBarcode>("CenterBarcode.SearchCenterBarcodeById", Ids);
            return CenterBarcode;

        }


        /// <summary> 
        /// 根据条件查询是否存在
        /// </summary>
        public int CheckCenterBarcodeExists(long Id, long BarcodeGroupId, long CenterBatchId, IList<short> Status, IList<int> SampleId)
        {
            // Five filters go in under these key names, Status and SampleId as lists and the rest
            // as single values.
            IDictionary _dic = new Hashtable();
            _dic.Add("Id", Id);
            _dic.Add("BarcodeGroupId", BarcodeGroupId);
            _dic.Add("CenterBatchId", CenterBatchId);
            _dic.Add("Status", Status);
            _dic.Add("SampleId", SampleId);

            return SqlMapper.QueryForObject<int>("CenterBarcode.CheckCenterBarcodeExists", _dic);

        }


        /// <summary> 
        /// 根据条件查找数据
        /// </summary>
        public IList<GetCenterBarcodeInfo> GetCenterBarcodeInfo(long Id, long BarcodeGroupId, long CenterBatchId, IList<short> Status, IList<int> SampleId, String TimeLimit)
        {
            // Adds TimeLimit to the five keys of the Check method and returns GetCenterBarcodeInfo
            // rows rather than CenterBarcode entities.
            IDictionary _dic = new Hashtable();
            _dic.Add("Id", Id);
            _dic.Add("BarcodeGroupId", BarcodeGroupId);
            _dic.Add("CenterBatchId", CenterBatchId);
            _dic.Add("Status", Status);
            _dic.Add("SampleId", SampleId);
            _dic.Add("TimeLimit", TimeLimit);

            return SqlMapper.QueryForList<GetCenterBarcodeInfo>("CenterBarcode.GetCenterBarcodeInfo", _dic);

        }



        #region 特殊方法

        /// <summary> 
        /// 根据条件状态更为0
        /// </summary>
        public int UpdateCenterBarcodeStatus0(IList<long> BarcodeGroupId)
        {
            // The group id list is the whole parameter, and the statement id used is
            // UpdateCenterBarcodeFeeStatus0 within the CenterBarcode map; returns the affected row
            // count.
            return SqlMapper.Update("CenterBarcode.UpdateCenterBarcodeFeeStatus0", BarcodeGroupId);
        }


        /// <summary> 
        /// 根据条件查询是否存在
        /// </summary>
        public int CheckExistsCenterBarcode(long BarcodeGroupId, IList<string> Barcode, String TimeLimit)
        {
            // Checks a whole list of barcodes in one call, within one group and one time limit.
            IDictionary _dic = new Hashtable();
            _dic.Add("BarcodeGroupId", BarcodeGroupId);
            _dic.Add("Barcode", Barcode);
            _dic.Add("TimeLimit", TimeLimit);
            

            return SqlMapper.QueryForObject<int>("CenterBarcode.CheckExistsCenterBarcode", _dic);

        }



        /// <summary> 
        /// GetNoRegBarcodeInfo
        /// </summary>
        public IList<GetNoRegBarcodeInfo> GetNoRegBarcodeInfo()
        {
            // Null is the parameter object, so the statement runs with no filter supplied by the
            // caller.
            return SqlMapper.QueryForList<GetNoRegBarcodeInfo>("CenterBarcode.GetNoRegBarcodeInfo", null);
        }

        /// <summary> 
        /// UpdateStatusByBarcode
        /// </summary>
        public int UpdateStatusByBarcode(string Barcode)
        {
            // The barcode string itself is the parameter; returns the number of rows updated.
            return SqlMapper.Update("CenterBarcode.UpdateStatusByBarcode", Barcode);
        }



        #endregion



        #endregion
    }
}
