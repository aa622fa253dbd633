namespace Data.Model
{
    /// <summary>
    ///用于获取审批单号
    /// </summary>
    public class GetCurrentNumberByBookId
    {
        /// <summary>
        ///主键
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///当前审批号
        /// </summary>
        public string CurrentNum { get; set; }
    }
}
