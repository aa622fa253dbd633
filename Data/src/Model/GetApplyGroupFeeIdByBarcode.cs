/*
 * Pairs a fee id with its FastFlag, which is held as a 32-bit integer.
 */
using System;

namespace Data.Model
{
    public class GetApplyGroupFeeIdByBarcode
    {
        public long FeeId { get; set; }
        public Int32 FastFlag { get; set; }
    }
}
