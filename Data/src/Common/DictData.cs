namespace Data.Common
{
    public class DictData
    {
        /// <summary>
        /// key
        /// </summary>
        public int SubClassNo { get; set; }
        /// <summary>
        /// value
        /// </summary>
        public string SubClassName { get; set; }
    }
}
