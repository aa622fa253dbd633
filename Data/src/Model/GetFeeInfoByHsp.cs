namespace Data.Model
{
    /// <summary>
    /// A fee with its name, its WbCode and PyCode search codes, and the hospital fee id HspFeeId.
    /// </summary>
    public class GetFeeInfoByHsp
    {
        public long Id { get; set; }

        public string FeeName { get; set; }

        public string WbCode { get; set; }

        public string PyCode { get; set; }

        public long HspFeeId { get; set; }
    }
}
