namespace Data.Model
{
    /// <summary>
    ///client与his项目对照表
    /// </summary>
    public class CenterHspFee
    {
        public CenterHspFee()
        {
            this.Id = -1;
            this.FeeId = -1;
            this.Status = -1;
            this.HspId = -1;
            this.DictFeeId = -1;
        }

        /// <summary>
        ///主键
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///审批项目ID
        /// </summary>
        public long FeeId { get; set; }

        /// <summary>
        ///状态
        /// </summary>
        public short Status { get; set; }

        /// <summary>
        ///医院ID
        /// </summary>
        public int HspId { get; set; }

        /// <summary>
        ///医院项目字典ID
        /// </summary>
        public long DictFeeId { get; set; }
    }
}
