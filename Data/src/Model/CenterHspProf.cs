namespace Data.Model
{
    /// <summary>
    ///hospital科室表,
    /// </summary>
    public class CenterHspProf
    {
        public CenterHspProf()
        {
            this.Id = -1;
            this.HspId = -1;
            this.Status = -1;
            this.ProfId = -1;
        }

        /// <summary>
        ///主键
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        ///医院ID
        /// </summary>
        public int HspId { get; set; }

        /// <summary>
        ///0-无效 </br>1-有效
        /// </summary>
        public short Status { get; set; }

        /// <summary>
        ///科室ID
        /// </summary>
        public int ProfId { get; set; }
    }
}
