namespace Data.Model
{
    /// <summary>
    /// Pairs a central fee id with a fee id.
    /// </summary>
    public class GetCenterFeeId
    {
        public long CenterFeeId { get; set; }

        public long FeeId { get; set; }
    }
}
