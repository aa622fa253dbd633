/*
 * Gives typed access to fee grouping detail rows by running named statements on the mapper that
 * the base class provides, with "SqlMap.config" passed to the base constructor. Each method passes
 * its argument directly as the statement parameter and returns what the mapper returns. Rows are
 * read by grouping id, by hospital id or by a fee id list. They are removed by row id, fee id or
 * grouping id.
 */
using Data.Common;
using Data.Model;
using System.Collections.Generic;

namespace Data.DAO
{
    public class FeeGroupingDetailsDAO : BaseIBatisDao
    {
        public FeeGroupingDetailsDAO()
            : base("SqlMap.config")
        { }
        #region 查询
        public IList<FeeGroupingDetailView> SearchFeeGroupingDetailsViewByGroupingId(int _GroupingId)
        {
            return SqlMapper.QueryForList<FeeGroupingDetailView>("FeeGroupingDetails.SearchFeeGroupingDetailsByGroupingId",
                _GroupingId);
        }
        public IList<FeeGroupingDetailView> SearchNotMatchFeeInfo(int hspId)
        {
            return SqlMapper.QueryForList<FeeGroupingDetailView>("FeeGroupingDetails.SearchNotMatchFeeInfo", hspId);
        }
        #endregion
        #region 添加
        public void InsertFeeGroupingDetails(FeeGroupingDetails _FeeGroupingDetails)
        {
            // This is the only write here that passes its entity through
            // FilterHelper.ObjTrimString first, and the statement receives whatever that call
            // returns.
            SqlMapper.Insert("FeeGroupingDetails.InsertFeeGroupingDetails", FilterHelper.ObjTrimString<FeeGroupingDetails>(_FeeGroupingDetails));
        }
        #endregion
        #region 删除
        public int DeleteFeeGroupingDetails(int _Id)
        {
            // The mapper's Delete gives back the affected-row count, so a caller can tell zero
            // rows removed from one or several.
            return SqlMapper.Delete("FeeGroupingDetails.DeleteFeeGroupingDetails", _Id);
        }

        public int DeleteFeeGroupingDetailsByFeeId(long _FeeId)
        {
            return SqlMapper.Delete("FeeGroupingDetails.DeleteFeeGroupingDetailsByFeeId", _FeeId);
        }
        public int DeleteFeeGroupingDetailsByGrpId(int _GrpId)
        {
            return SqlMapper.Delete("FeeGroupingDetails.DeleteFeeGroupingDetailsByGrpId", _GrpId);
        }
        #endregion


        public IList<GroupingSet> SearchGroupingSetByFeeIds(IList<long> feeIds)
        {
            // The whole id list is sent as the single statement parameter.
            return SqlMapper.QueryForList<GroupingSet>("FeeGroupingDetails.SearchGroupingSetByFeeIds", feeIds);
        }
    }
}
