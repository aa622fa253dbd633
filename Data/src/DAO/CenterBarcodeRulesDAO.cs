/*
 * Reads and writes barcode-range rule records through the iBATIS SqlMapper inherited from
 * BaseIBatisDao, which is set up from SqlMap.config in the constructor. Each method forwards to a
 * mapped statement in the CenterBarcodeRules namespace of that map, so the SQL itself lives in the
 * mapping files. Simple calls pass an id, an id list or a whole entity as the parameter. The
 * filter methods pack their arguments into a Hashtable whose keys must match the property names
 * the mapped statement reads. No method here opens a transaction, so each statement runs in
 * whatever session the mapper currently has.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using IBatisNet.DataMapper;
using System.Data;
using Data.Model;
using Data.Common;
using System.Linq.Expressions;

namespace Data.DAO
{
    /// <summary>
    /// CenterBarcodeRules 
    /// 01GMT_Table
    /// 2016-11-15 9:37:10
    /// </summary>
    public class CenterBarcodeRulesDAO : BaseIBatisDao
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CenterBarcodeRulesDAO()
            : base("SqlMap.config")
        {

        }
        #endregion

        #region 单表查询
        /// <summary>
        /// 查询 CenterBarcodeRules (单表)
        /// </summary>
        /// <returns></returns>
        public CenterBarcodeRules SearchSingleCenterBarcodeRules(long Id)
        {
            // The Id is passed as the bare parameter object, so the mapped statement must read it
            // as a scalar value rather than as a named property.
            CenterBarcodeRules _MObject = SqlMapper.QueryForObject<CenterBarcodeRules>
                ("CenterBarcodeRules.SearchSingleCenterBarcodeRules", Id);
            return _MObject;
        }

        #endregion

        /// <summary>
        ///  查询 CenterBarcodeRules (List For 分页)
        /// </summary>
        /// <returns></returns>
        public IList<PageKey> SearchCenterBarcodeRulesByWhere(CenterBarcodeRules _CenterBarcodeRules)
        {
            // The query returns PageKey entries instead of full entities; the entity's filled-in
            // properties act as the filter.
            IList<PageKey> _MObject = SqlMapper.QueryForList<PageKey>
                ("CenterBarcodeRules.SearchCenterBarcodeRulesByWhere", _CenterBarcodeRules);
            return _MObject;
        }

        /// <summary>
        ///  查询 CenterBarcodeRules (List For 根据ID集合取数据)
        /// </summary>
        /// <returns></returns>
        public IList<CenterBarcodeRules> SearchCenterBarcodeRulesByContent(IList<long> Ids)
        {
            // Full records for a list of ids; the list itself is the parameter, so the mapped
            // statement has to iterate over it.
            IList<CenterBarcodeRules> _MObject = SqlMapper.QueryForList<CenterBarcodeRules>
                ("CenterBarcodeRules.SearchCenterBarcodeRulesByContent", Ids);
            return _MObject;
        }

        #region 修改信息
        /// <summary>
        ///  更新信息 CenterBarcodeRules 
        /// </summary>
        /// <voaram name="_CenterBarcodeRules"></voaram>
        /// <returns></returns>
        public int UpdateCenterBarcodeRules(CenterBarcodeRules _CenterBarcodeRules)
        {
            // Returns the affected row count reported by the mapper, so 0 means no row matched.
            return SqlMapper.Update("CenterBarcodeRules.UpdateCenterBarcodeRules", _CenterBarcodeRules);
        }

        #endregion
        #region 增加信息

        /// <summary>
        ///  增加信息 CenterBarcodeRules 
        /// </summary>
        /// <voaram name="_CenterBarcodeRules"></voaram>
        public void InsertCenterBarcodeRules(CenterBarcodeRules _CenterBarcodeRules)
        {
            // The value returned by Insert is discarded, so callers get no generated key from this
            // method.
            SqlMapper.Insert("CenterBarcodeRules.InsertCenterBarcodeRules", _CenterBarcodeRules);
        }
        #endregion

        #region  查询数据Count
        /// <summary>
        /// 查询 CenterBarcodeRules (Count 后台比对)
        /// </summary>
        /// <returns></returns>
        public int SearchCenterBarcodeRulesCount(IList<long> Ids)
        {

            // The id list is the whole parameter, and the count comes back as a single scalar
            // mapped to int.
            int num = SqlMapper.QueryForObject<int>
                ("CenterBarcodeRules.SearchCenterBarcodeRulesCount", Ids);
            return num;

        }
        #endregion
        #region  查询数据集合
        /// <summary>
        /// 查询 CenterBarcodeRules (根据Id查询集合)
        /// </summary>
        /// <returns></returns>
        public IList<CenterBarcodeRules> SearchCenterBarcodeRulesById(IList<long> Ids)
        {
            IList<CenterBarcodeRules> _MObject = SqlMapper.QueryForList<CenterBarcodeRules>
                ("CenterBarcodeRules.SearchCenterBarcodeRulesById", Ids);
            return _MObject;
        }
        #endregion

        #region 自定义方法
        /// <summary>
        /// 查询起始终至号生成规则是否存在
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="HspId"></param>
        /// <param name="Number"></param>
        /// <param name="CenterHspId"></param>
        /// <param name="PreFlag"></param>
        /// <param name="Status"></param>
        /// <param name="Rule"></param>
        /// <returns></returns>
        public int CheckCenterBarcodeRulesExists(IList<int> Id, IList<int> HspId, long Number, IList<int> CenterHspId, IList<short> PreFlag, IList<short> Status, string Rule = "", IList<int> NotId = null)
        {

            // Keys are added once each, so Hashtable.Add never meets a duplicate. A null list such
            // as the default NotId is stored as a null value, which the mapped statement has to
            // tolerate.
            IDictionary Table = new Hashtable();
            Table.Add("Id", Id);
            Table.Add("HspId", HspId);
            Table.Add("Number", Number);
            Table.Add("CenterHspId", CenterHspId);
            Table.Add("PreFlag", PreFlag);
            Table.Add("Status", Status);
            Table.Add("Rule", Rule);
            Table.Add("NotId", NotId);
            // The result is read as a single int, so the statement must return a one-row scalar,
            // for example a count of matching rules.
            return SqlMapper.QueryForObject<int>("CenterBarcodeRules.CheckCenterBarcodeRulesExists", Table);

        }
        /// <summary>
        /// 查询起始终至号生成规则信息
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="HspId"></param>
        /// <param name="Number"></param>
        /// <param name="CenterHspId"></param>
        /// <param name="PreFlag"></param>
        /// <param name="Status"></param>
        /// <param name="Rule"></param>
        /// <returns></returns>
        public IList<CenterBarcodeRules> GetCenterBarcodeRulesInfo(IList<int> Id, IList<int> HspId, long Number, IList<int> CenterHspId, IList<short> PreFlag, IList<short> Status, string Rule = "", int HspStatus = 1)
        {

            // Same filter keys as CheckCenterBarcodeRulesExists, except that HspStatus (default 1)
            // takes the place of NotId.
            IDictionary Table = new Hashtable();
            Table.Add("Id", Id);
            Table.Add("HspId", HspId);
            Table.Add("Number", Number);
            Table.Add("CenterHspId", CenterHspId);
            Table.Add("PreFlag", PreFlag);
            Table.Add("Status", Status);
            Table.Add("Rule", Rule);
            Table.Add("HspStatus", HspStatus);
            // Unlike the existence check, this returns the matching rule rows themselves.
            IList<CenterBarcodeRules> _MObject = SqlMapper.QueryForList<CenterBarcodeRules>("CenterBarcodeRules.GetCenterBarcodeRulesInfo", Table);
            return _MObject;
        }

        /// <summary>
        /// 起始终至号规则号使用
        /// </summary>
        /// <param name="hspId"></param>
        /// <param name="centerHspId"></param>
        /// <param name="OnlyMax"></param>
        /// <returns></returns>
        public String GetCenterBarcode(int hspId, int centerHspId, short OnlyMax)
        {
            // The parameter object carries the inputs and is also where the result is read from.
            PCenterBarcode pCenterBarcode = new PCenterBarcode();
            pCenterBarcode.HspId = hspId;
            pCenterBarcode.CenterHspId = centerHspId;
            pCenterBarcode.OnlyMax = OnlyMax;

            // The object returned by QueryForObject is discarded. The result depends on the mapped
            // statement writing SerialNumber back into pCenterBarcode; otherwise SerialNumber
            // keeps whatever value it had after construction.
            SqlMapper.QueryForObject<PCenterBarcode>
                ("CenterBarcodeRules.PCenterBarcode", pCenterBarcode);
            return pCenterBarcode.SerialNumber;
        }

        /// <summary>
        /// 更新起始终至号生成规则
        /// </summary>
        /// <param name="_Insert"></param>
        /// <param name="_Update"></param>
        /// <returns></returns>
        public int UpdateCenterBarcodeRules(IList<CenterBarcodeRules> _Insert, IList<CenterBarcodeRules> _Update)
        {
            // All updates run before any insert, each through the same statements as the
            // single-record methods. A thrown exception stops the loop, and rows written before it
            // are not undone here.
            foreach (CenterBarcodeRules item in _Update)
            {
                SqlMapper.Update("CenterBarcodeRules.UpdateCenterBarcodeRules", item);
            }
            foreach (CenterBarcodeRules item in _Insert)
            {
                SqlMapper.Insert("CenterBarcodeRules.InsertCenterBarcodeRules", item);
            }
            // The result is 1 whatever the affected row counts were, so it does not show how many
            // rows changed.
            return 1;
        }

        /// <summary>
        /// 通过起始终至号，获取医院ID
        /// </summary>
        /// <param name="Barcode"></param>
        /// <returns></returns>
        public IList<int> GetHspIdByBarcode(string Barcode)
        {
            // A barcode can map to several hospital ids, so the result is a list, and it is empty
            // when nothing matches.
            return SqlMapper.QueryForList<int>("CenterBarcodeRules.GetHspIdByBarcode", Barcode);
        }
        #endregion
    }
}
