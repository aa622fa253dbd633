namespace Data.Model
{
    public class CenterDisHsp
    {
        public CenterDisHsp()
        {
            this.Id = -1;
            this.DisId = -1;
            this.Status = -1;
            this.HspId = -1;
        }

        /// <summary>
        ///主键
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///折扣
        /// </summary>
        public long DisId { get; set; }

        /// <summary>
        ///状态 0：无效 1：有效
        /// </summary>
        public short Status { get; set; }

        /// <summary>
        ///医院
        /// </summary>
        public int HspId { get; set; }
    }
}
