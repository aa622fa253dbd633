/*
 * Hands out serial numbers, barcodes, the database time and paged copy data by running named
 * iBATIS statements from the "SqlMap.config" mapping. Each public method fills a parameter object
 * and runs one named statement, then returns a value. The single-value serial and barcode methods
 * ignore what the query call returns and read SerialNumber back off the parameter object they
 * passed in. The list methods and GetCurrentDateTime instead return the query results directly.
 */
using System;
using Data.Common;
using Data.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Data.DAO
{
    /// <summary>
    /// Class 0: 數據库操作
    /// </summary>
    public class BasNumberDAO : BaseIBatisDao
    {
        /// <summary>
        /// Constructor 0:數據庫操作
        /// </summary>
        public BasNumberDAO() : base("SqlMap.config") { }

        /// <summary>
        /// Public Method 0:查詢所有
        /// </summary>
        /// <returns></returns>
        public IList<BasNumber> SearchBasNumber()
        {
            // No parameter object is passed, so nothing filters the statement from here, and each
            // returned row becomes one BasNumber.
            IList<BasNumber> res = SqlMapper.QueryForList<BasNumber>("BasNumber.SearchBasNumber", null);
            return res;
        }

        /// <summary>
        /// 获取码号
        /// </summary>
        /// <param name="numType">编码类型</param>
        public long GetSerialNumber(Int16 numType)
        {
            PBasNumberUpdateM number = new PBasNumberUpdateM();
            number.NumType = numType;

            // The object returned by the call is discarded. The method reads SerialNumber off the
            // same parameter object afterwards, so the number comes through only if the mapped
            // statement writes it back into that object.
            SqlMapper.QueryForObject<PBasNumberUpdateM>("BasNumber.PBasNumberUpdate", number);

            return number.SerialNumber;
        }

        /// <summary>
        /// 获取码号
        /// </summary>
        /// <param name="numType">编码类型</param>
        public long GetSerialNumberShort(Int16 numType)
        {
            PBasNumberUpdateM number = new PBasNumberUpdateM();
            number.NumType = numType;

            // Same pattern as GetSerialNumber. Only the statement name differs, so any difference
            // in the number produced is decided in the mapping, not here.
            SqlMapper.QueryForObject<PBasNumberUpdateM>("BasNumber.PBasNumberUpdateShort", number);

            return number.SerialNumber;
        }
        /// <summary>
        /// 获取码号
        /// </summary>
        /// <param name="numType">编码类型</param>
        public long GetSerialNumberSmall(Int16 numType)
        {
            PBasNumberUpdateM number = new PBasNumberUpdateM();
            number.NumType = numType;

            // Again only the statement name changes, so the result still comes back through the
            // parameter object's SerialNumber.
            SqlMapper.QueryForObject<PBasNumberUpdateM>("BasNumber.PBasNumberUpdateSmall", number);

            return number.SerialNumber;
        }


        /// <summary>
        /// 获取码号
        /// </summary>
        /// <param name="numType">编码类型</param>
        public long GetSerialNumberSmallint(Int16 numType)
        {
            PBasNumberUpdateM number = new PBasNumberUpdateM();
            number.NumType = numType;

            SqlMapper.QueryForObject<PBasNumberUpdateM>("BasNumber.PBasNumberUpdateSmallint", number);

            return number.SerialNumber;
        }

        /// <summary>
        /// 获取码号
        /// </summary>
        /// <param name="numType">编码类型</param>
        public long GetSerialNumberSmallBig(Int16 numType)
        {
            PBasNumberUpdateM number = new PBasNumberUpdateM();
            number.NumType = numType;

            // The code only picks this statement by name. Whatever sets this variant apart from
            // the others lives in the mapping.
            SqlMapper.QueryForObject<PBasNumberUpdateM>("BasNumber.PBasNumberUpdateSmallBig", number);

            return number.SerialNumber;
        }

        /// <summary>
        /// 获取码号
        /// </summary>
        /// <param name="hspId">医院编号</param>
        /// <param name="barcodeType">编码类型</param>
        /// <param name="OnlyFormat">规则类型</param>
        public string GetBarcode(int hspId, Int16 barcodeType, Int16 OnlyFormat)
        {
            PBasBarcode number = new PBasBarcode();
            number.HspId = hspId;
            number.BarcodeType = barcodeType;
            number.OnlyFormat = OnlyFormat;


            // The result is a string and is read back from the parameter object, not from the
            // discarded return value. The query is typed with PBasNumberUpdateM even though a
            // PBasBarcode is passed.
            SqlMapper.QueryForObject<PBasNumberUpdateM>("BasBarcodeRules.PBasBarcode", number);

            return number.SerialNumber;
        }

        /// <summary>
        /// 获取机器条码
        /// </summary>
        /// <param name="hspId">医院编号</param>
        /// <param name="PurposeId">用途编号</param>
        /// <param name="Number">个数</param>
        public string GetMachineBarcode(int hspId, int PurposeId, int Number)
        {
            PBasMachineBarcodeRules number = new PBasMachineBarcodeRules();
            number.HspId = hspId;
            number.PurposeId = PurposeId;
            number.Number = Number;


            // Number carries a count, yet the method still returns one string taken from
            // SerialNumber after the call.
            SqlMapper.QueryForObject<PBasMachineBarcodeRules>("BasMachineBarcodeRules.PBasMachineBarcodeRules", number);

            return number.SerialNumber;
        }

        /// <summary>
        /// 获取Id
        /// </summary>
        /// <param name="Id">编号</param>
        public string GetBoxBarcode(long Id)
        {
            PBoxBarcodeRules number = new PBoxBarcodeRules();
            number.Id = Id;

            // This statement comes from the TatTag map rather than BasNumber. Id is the only input
            // set, and the string is read back from SerialNumber.
            SqlMapper.QueryForObject<PBoxBarcodeRules>("TatTag.PBoxBarcodeRules", number);

            return number.SerialNumber;
        }

        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        public DateTime GetCurrentDateTime()
        {

            // The time is read from the database through the mapped statement, not from this
            // machine's clock.
            return SqlMapper.QueryForObject<DateTime>("BasNumber.GetCurrentDateTime", null);
        }

        /// <summary>
        /// 复制数据
        /// </summary>
        /// <param name="Table">表名</param>
        /// <param name="IdKey">主键</param>
        /// <param name="Where">条件</param>
        /// <param name="PageIndex">页码</param>
        /// <param name="PageSize">每页条数</param>
        public IList<RCopyDataSqlV2> PCopyDataSqlV2(string Table, string IdKey, string Where, int PageIndex, int PageSize)
        {
            PCopyDataSqlV2 model = new PCopyDataSqlV2();
            model.Table = Table;
            model.IdKey = IdKey;
            model.Where = Where;
            model.PageIndex = PageIndex;
            model.PageSize = PageSize;
            // All five values go unchanged into the parameter object. Paging by PageIndex and
            // PageSize, and use of the Where text, are left to the mapped statement, and each row
            // maps to one RCopyDataSqlV2.
            return SqlMapper.QueryForList<RCopyDataSqlV2>("BasNumber.PCopyDataSqlV2", model);
        }

        /// <summary>
        /// 获取码号
        /// </summary>
        /// <param name="numType">编码类型</param>
        /// <param name="num">个数</param>
        public IList<long> GetSerialNumberBatch(int numType, int num)
        {
            PBasNumberUpdateBatch number = new PBasNumberUpdateBatch();
            number.NumType = numType;
            number.Num = num;

            // Unlike the single-number methods, the numbers arrive as result rows, one long per
            // row. The list length is whatever the statement returns and is not checked against
            // num here.
            return SqlMapper.QueryForList<long>("BasNumber.PBasNumberUpdateBatch", number);
        }
    }
}
