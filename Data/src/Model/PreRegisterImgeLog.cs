namespace Data.Model
{
    /// <summary>
    /// 预登记图文日志表
    /// </summary>
    public class PreRegisterImgeLog
    {
        public PreRegisterImgeLog()
        {
            Id = -1;
            Name = "";
            PreRegisterId = -1;
            GroupId = -1;
            Location = "";
        }

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 文件名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 预登记ID
        /// </summary>
        public long PreRegisterId { get; set; }
        /// <summary>
        /// 预设项目对应的组合项目ID
        /// </summary>
        public int GroupId { get; set; }
        /// <summary>
        /// 存储后的地址
        /// </summary>
        public string Location { get; set; }
    }
}
