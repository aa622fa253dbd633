/*
 * Reads and writes CenterBarcodeFee rows by passing ids, id lists, entities or a Hashtable of
 * named filters to named iBATIS.NET statements on the inherited SqlMapper. Each method is one
 * independent call whose result is returned unchanged. The status reset by barcode group id list
 * has the same shape as UpdateCenterBarcodeStatus0 in CenterBarcodeDAO.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary> 
    /// CenterBarcodeFee数据对象基类
    /// </summary> 
    public class CenterBarcodeFeeDAO : BaseIBatisDao
    {

        #region 创建SqlMap.config连接对象

        ///<summary>
        ///创建SqlMap.config连接对象.
        ///</summary>
        public CenterBarcodeFeeDAO()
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
        public CenterBarcodeFee SearchSingleCenterBarcodeFee(long Id)
        {
            
            // The id is passed directly as the parameter object; the statement decides how it is
            // matched.
            CenterBarcodeFee CenterBarcodeFee = SqlMapper.QueryForObject<CenterBarcodeFee>("CenterBarcodeFee.SearchSingleCenterBarcodeFee", Id);
            return CenterBarcodeFee;
            
        }

       

        
        /// <summary> 
        /// 根据Where语句查询数据
        /// </summary>
        /// <param name="_CenterBarcodeFee">实体参数</param>
        /// <returns></returns>
        public IList<PageKey> SearchCenterBarcodeFeeByWhere( CenterBarcodeFee _CenterBarcodeFee)
        {

            // The entity is the whole parameter; the result is PageKey rows rather than fee
            // entities.
            IList<PageKey> CenterBarcodeFee = SqlMapper.QueryForList<PageKey>("CenterBarcodeFee.SearchCenterBarcodeFeeByWhere", _CenterBarcodeFee);
            return CenterBarcodeFee;

        }

        /// <summary> 
        /// 根据Where语句查询数据
        /// </summary>
        /// <param name="Ids">唯一标识(IList<long>)</param>
        /// <returns></returns>
        public IList<CenterBarcodeFee> SearchCenterBarcodeFeeByContent(IList<long> Ids)
        {

            // The id list goes to the statement unchanged, without any check for null or empty.
            IList<CenterBarcodeFee> CenterBarcodeFee = SqlMapper.QueryForList<CenterBarcodeFee>("CenterBarcodeFee.SearchCenterBarcodeFeeByContent", Ids);
            return CenterBarcodeFee;

        }

        /// <summary> 
        /// 更新数据
        /// </summary>
        public int UpdateCenterBarcodeFee(CenterBarcodeFee _CenterBarcodeFee)
        {

            // Returns the affected row count, so 0 means no row matched the entity.
            return SqlMapper.Update("CenterBarcodeFee.UpdateCenterBarcodeFee", _CenterBarcodeFee);
            
        }

        /// <summary> 
        /// 添加数据
        /// </summary>
        public void InsertCenterBarcodeFee(CenterBarcodeFee _CenterBarcodeFee)
        {
            // The value Insert returns is dropped, so callers get no generated key.
            SqlMapper.Insert("CenterBarcodeFee.InsertCenterBarcodeFee", _CenterBarcodeFee);
        }

        /// <summary> 
        /// 返回记录条数
        /// </summary>
        /// <param name="Ids">唯一标识(IList<long>)</param>
        /// <returns></returns>
        public int SearchCenterBarcodeFeeCount( IList<long> Ids)
        {

            // The count comes straight from the statement's single result.
            return SqlMapper.QueryForObject<int>("CenterBarcodeFee.SearchCenterBarcodeFeeCount", Ids);

        }

        /// <summary> 
        /// 根据Id查找数据
        /// </summary>
        public IList<CenterBarcodeFee> SearchCenterBarcodeFeeById( IList<long> Ids)
        {

            IList<CenterBarcodeFee> CenterBarcodeFee = SqlMapper.QueryForList<CenterBarcodeFee>("CenterBarcodeFee.SearchCenterBarcodeFeeById", Ids);
            return CenterBarcodeFee;

        }


        /// <summary> 
        /// 根据条件查询是否存在
        /// </summary>
        public int CheckCenterBarcodeFeeExists( long Id, long CenterBarcodeId, IList<short> Status, long FeeId)
        {
            // The Hashtable keys must keep the names the statement refers to; only Status is a
            // list here.
            IDictionary _dic = new Hashtable();
_dic.Add("Id", Id);
_dic.Add("CenterBarcodeId", CenterBarcodeId);
_dic.Add("Status", Status);
_dic.Add("FeeId", FeeId);

            return SqlMapper.QueryForObject<int>("CenterBarcodeFee.CheckCenterBarcodeFeeExists", _dic);

        }


        /// <summary> 
        /// 根据条件查找数据
        /// </summary>
        public IList<CenterBarcodeFee> GetCenterBarcodeFeeInfo( long Id, long CenterBarcodeId, IList<short> Status, long FeeId, String TimeLimit)
        {
            // Takes the same four keys as CheckCenterBarcodeFeeExists plus TimeLimit, so the Get
            // statement can narrow by time limit where the Check statement cannot.
            IDictionary _dic = new Hashtable();
            _dic.Add("Id", Id);
            _dic.Add("CenterBarcodeId", CenterBarcodeId);
            _dic.Add("Status", Status);
            _dic.Add("FeeId", FeeId);
            _dic.Add("TimeLimit", TimeLimit);

            return SqlMapper.QueryForList<CenterBarcodeFee>("CenterBarcodeFee.GetCenterBarcodeFeeInfo", _dic);

        }


        #region 特殊方法

        /// <summary> 
        /// 根据条件状态更为0
        /// </summary>
        public int UpdateCenterBarcodeFeeStatus0(IList<long> BarcodeGroupId)
        {
            // The barcode group id list is the whole parameter; returns the number of rows the
            // status update touched.
            return SqlMapper.Update("CenterBarcodeFee.UpdateCenterBarcodeFeeStatus0", BarcodeGroupId);
        }


        #endregion





        #endregion
    }
}
