namespace Data.Model
{
    /// <summary>
    /// Database table mapping object InfSoft
    /// Created by the T4 tool, please do not modify
    /// </summary>
    public class InfSoft
    {
        /// <summary>
        /// InfSoft constructor
        /// </summary>
        public InfSoft()
        {
            Id = -1;
            Name = "";
            Status = -1;
            Key = "";
            Description = "";
        }
        public int Id { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        public short Status { get; set; }
        /// <summary>
        /// 32位码
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 仪器描述
        /// </summary>
        public string Description { get; set; }
    }

}
