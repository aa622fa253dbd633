/*
 * A flat result row of timing statistics for three intervals, CollectSign, SignSend and
 * CollectSend. Each has a minimum, maximum, average, set value, median and a field suffixed 09,
 * and the row adds a sample count, a time-out count and a qualified percentage. With no
 * constructor, numeric fields start at 0 and StatisticsItem at null.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// GetTatAnalysis实体类
    /// </summary>
    public class GetTatAnalysis
    {  

        public  Int16  Type { get; set; }
        public  Int32  SampleCount { get; set; }
        public  Int32  CollectSignMin { get; set; }
        public  Int32  CollectSignMax { get; set; }
        public  Int32  CollectSignAvg { get; set; }
        public  Int32  SignSendMin { get; set; }
        public  Int32  SignSendMax { get; set; }
        public  Int32  SignSendAvg { get; set; }
        public  Int32  CollectSendMin { get; set; }
        public  Int32  CollectSendMax { get; set; }
        public  Int32  CollectSendAvg { get; set; }
        public  Int32  CollectSignSet { get; set; }
        public  Int32  SignSendSet { get; set; }
        public  Int32  CollectSendSet { get; set; }
        public  Int32  CollectSignMedian { get; set; }
        public  Int32  CollectSign09 { get; set; }
        public  Int32  SignSendMedian { get; set; }
        public  Int32  SignSend09 { get; set; }
        public  Int32  CollectSendMedian { get; set; }
        public  Int32  CollectSend09 { get; set; }
        public  Int32  TimeOutCount { get; set; }
        /// <summary>
        /// QualifiedPercent is the only non-integer statistic, held as Decimal so it keeps its
        /// fractional part.
        /// </summary>
        public  Decimal  QualifiedPercent { get; set; }
        public  String  StatisticsItem { get; set; }
    }
}
