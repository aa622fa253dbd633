/*
 * Reads and writes fee-group records through iBATIS.NET mapped statements. Insert and update first
 * pass the object through FilterHelper.ObjTrimString and store whatever that returns.
 */
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using IBatisNet.Common;
using IBatisNet.DataMapper.Configuration;
using System.Collections;
using System.Collections.Concurrent;
namespace Data.DAO
{
    public class FeeGroupingDAO : BaseIBatisDao
    {
        public FeeGroupingDAO()
            : base("SqlMap.config")
        {
        }

        #region public


        public FeeGrouping SearchSingleFeeGrouping(int Id)
        {
            FeeGrouping houseFeeTypeModel = SqlMapper.QueryForObject<FeeGrouping>("FeeGrouping.SearchSingleFeeGrouping", Id);
            return houseFeeTypeModel;
        }

        public void InsertFeeGrouping(FeeGrouping _FeeGrouping)
        {
            // The object returned by ObjTrimString is what gets inserted.
            SqlMapper.Insert("FeeGrouping.InsertFeeGrouping", FilterHelper.ObjTrimString<FeeGrouping>(_FeeGrouping));
        }

        /// <summary>
        /// 查询所有费用分组
        /// </summary>
        /// <returns>FeeGrouping列表</returns>
        public IList<FeeGrouping> SearchAllFeeGrouping()
        {

            // The parameter object is null, so the statement takes no input.
            return SqlMapper.QueryForList<FeeGrouping>("FeeGrouping.SearchAllFeeGrouping", null);

        }

        /// <summary>
        /// 根据启用状态查询费用分组
        /// </summary>
        /// <returns>FeeGrouping列表</returns>
        public IList<FeeGrouping> SearchAllFeeGroupingWithEnable(int isEnable)
        {

            // The int flag is the whole parameter object.
            return SqlMapper.QueryForList<FeeGrouping>("FeeGrouping.SearchAllFeeGroupingWithEnable", isEnable);

        }
        
        /// <summary>
        /// 修改
        /// </summary>
        public int UpdateFeeGrouping(FeeGrouping _FeeGrouping)
        {
            return SqlMapper.Update("FeeGrouping.UpdateFeeGrouping", FilterHelper.ObjTrimString<FeeGrouping>(_FeeGrouping));
        }




        #endregion
    }
}
