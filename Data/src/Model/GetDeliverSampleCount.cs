/*
 * Holds three Int16 sample counts; the constructor sets each to zero, so an instance that is never
 * assigned reports zero for all three rather than relying on the type default.
 */
using System;

namespace Data.Model
{
    /// <summary>
    /// 送检数量统计实体
    /// </summary>
    public class GetDeliverSampleCount
    {
        /// <summary>
        /// 构造
        /// </summary>
        public GetDeliverSampleCount()
        {
            HasMachine = 0;
            Confirm = 0;
            Send = 0;
        }
        /// <summary>
        /// 有仪器数据的标本计数
        /// </summary>
        public Int16 HasMachine { get; set; }
        public Int16 Confirm { get; set; }
        public Int16 Send { get; set; }
    }
}
