namespace Data.Model
{
    /// <summary>
    /// Database table mapping object InfSoftHsp
    /// Created by the T4 tool, please do not modify
    /// </summary>
    public class InfSoftHsp
    {
        /// <summary>
        /// InfSoftHsp constructor
        /// </summary>
        public InfSoftHsp()
        {
            Id = -1L;
            SoftId = -1;
            Status = -1;
            HspId = -1;
        }
        public long Id { get; set; }
        public int SoftId { get; set; }
        public short Status { get; set; }
        public int HspId { get; set; }
    }

}
