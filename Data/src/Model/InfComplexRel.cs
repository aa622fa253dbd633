/*
 * InfComplexRel holds one relation record, and SearchInfComplexRelByContentFeeSample holds one
 * search result row with software, fee and sample names plus the relation text. The search row has
 * no constructor, so its strings start null.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;
using System;

namespace Data.Model
{
    /// <summary>
    /// 组合关系表
    /// </summary>
    public class InfComplexRel
    {
        public InfComplexRel()
        {
            Id = -1;
            RelId = "";
            Type = -1;
            SoftId = -1;
            Description = "";
            MainId = "";
        }
        public long Id { get; set; }
        /// <summary>
        /// RelId and MainId are strings, not numbers like the ids elsewhere, and start empty, while
        /// Type and SoftId start at -1.
        /// </summary>
        public string RelId { get; set; }
        public short Type { get; set; }
        public int SoftId { get; set; }
        public string Description { get; set; }
        public string MainId { get; set; }
    }

    /// <summary>
    /// 根据关系状态模糊检索文件关系
    /// </summary>
    public class SearchInfComplexRelByContentFeeSample
    {
        /// <summary>
        /// 分离软件名称
        /// </summary>
        public string SoftName { get; set; }
        /// <summary>
        /// 项目名称
        /// </summary>
        public string FeeName { get; set; }
        /// <summary>
        /// 样本名称
        /// </summary>
        public string SampleName { get; set; }
        /// <summary>
        /// 软件产生的关系信息
        /// </summary>
        public string RelInfo { get; set; }
    }

}
