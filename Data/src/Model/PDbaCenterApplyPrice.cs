namespace Data.Model
{
    using System;

    /// <summary>
    /// A parameter pair made of an apply group id and a short type code.
    /// </summary>
    public class PDbaCenterApplyPrice
    {
        /// <summary>
        ///主键
        /// </summary>
        public long ApplyGroupId { get; set; }

        public short Type { get; set; }
    }
}
