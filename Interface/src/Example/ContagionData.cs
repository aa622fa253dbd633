/*
 * Order shapes for nucleic acid testing: FeeList lists orderable tests with the test types each
 * one applies to, ContagionFeeData is a priced order line, and RelFeeInfoData is an external code
 * with its price.
 */
using System.Collections.Generic;

namespace Interface.Example
{
    /// <summary>
    /// 核酸检测医嘱
    /// </summary>
    public class FeeList
    {
        public long FeeId { get; set; }
        public string FeeName { get; set; }
        public string FeeSName { get; set; }
        public decimal InspPrice { get; set; }
        /// <summary>适用的检测类型</summary>
        public List<short> Type { get; set; }
        public int SampleId { get; set; }
        public string SampleName { get; set; }
    }

    /// <summary>
    /// 体检确认单医嘱
    /// </summary>
    public class ContagionFeeData
    {
        public long FeeId { get; set; }
        public string FeeName { get; set; }
        public decimal Price { get; set; }
    }

    /// <summary>
    /// 外部医嘱对照
    /// </summary>
    public class RelFeeInfoData
    {
        /// <summary>
        /// RelFeeId is text, unlike the long FeeId elsewhere, so external codes need not be
        /// numeric.
        /// </summary>
        public string RelFeeId { get; set; }
        public decimal Price { get; set; }
    }
}
