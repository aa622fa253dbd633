/*
 * Holds two small shapes: FeeGroupingDetails ties a fee id to a grouping id, and GroupingSet
 * carries a grouping's id, name, colour and priority.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;


namespace Data.Model
{
    /// <summary>
    /// 项目归属组模型
    /// </summary>
    public class FeeGroupingDetails
    {
        public FeeGroupingDetails()
        {
            Id = -1;
            FeeId = -1;
            GroupingId = -1;
        }
        public int Id { get; set; }
        public long FeeId { get; set; }
        public int GroupingId { get; set; }
    }

    /// <summary>
    /// 项目归属组模型
    /// </summary>
    public class GroupingSet
    {
        /// <summary>
        /// GroupingSet has no constructor, so Name and DisplayColor stay null and the ints stay 0
        /// until assigned, unlike FeeGroupingDetails, whose ids start at -1.
        /// </summary>
        public int GroupingId { get; set; }
        public string Name { get; set; }
        public string DisplayColor { get; set; }
        public int Priority { get; set; }
    }

}
