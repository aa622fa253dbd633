/*
 * Pairs a BarcodeId with a CreateTime; neither member has a custom default.
 */
using System;

namespace Data.Model
{
    public partial class GetFeeReturnSignInfo
    {
        public long BarcodeId { get; set; }

        public DateTime CreateTime { get; set; }
    }
}
