/*
 * Flattens a link between a fee and a grouping into one row, together with the grouping's name,
 * priority and remark and the fee's name, FeePyCode and FeeWbCode.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;


namespace Data.Model
{
    /// <summary>
    /// 项目分组详细视图模型
    /// </summary>
    public class FeeGroupingDetailView
    {
        /// <summary>
        /// Every string starts empty rather than null and GroupingPriority starts at 0, so a view
        /// can be read before it is filled without a null string appearing.
        /// </summary>
        public FeeGroupingDetailView()
        {
            Id = -1;
            FeeId = -1;
            GroupingId = -1;
            GroupingName = string.Empty;
            GroupingPriority = 0;
            GroupingRemark = string.Empty;
            FeeName = string.Empty;
            FeePyCode = string.Empty;
            FeeWbCode = string.Empty;
        }

        public int Id { get; set; }
        public long FeeId { get; set; }
        public int GroupingId { get; set; }
        public string FeeName { get; set; }
        public string GroupingName { get; set; }
        public int GroupingPriority { get; set; }
        public string GroupingRemark { get; set; }
        public string FeeWbCode { get; set; }
        public string FeePyCode { get; set; }

    }
}
