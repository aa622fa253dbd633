/*
 * Describes one named grouping of fee items with a remark, a priority, a display colour and an
 * enable flag.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;
using System;


namespace Data.Model
{
    /// <summary>
    /// 项目分组模型
    /// </summary>
    public class FeeGrouping
    {
        /// <summary>
        /// Only Id starts at -1; Priority and IsEnable are set to 0, which is also int's default,
        /// and the strings start empty.
        /// </summary>
        public FeeGrouping()
        {
            Id = -1;
            Name = String.Empty;
            Remark = String.Empty;
            Priority = 0;
            DisplayColor = String.Empty;
            IsEnable = 0;
        }

        public int Id { get; set;}
        public string Name { get; set; }
        public string Remark { get; set; }
        public int Priority { get; set; }
        public string DisplayColor { get; set; }
        public int IsEnable { get; set; }


    }
}
