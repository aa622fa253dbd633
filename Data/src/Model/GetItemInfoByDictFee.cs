namespace Data.Model
{
    public class GetItemInfoByDictFee
    {
         /// <summary>
        /// 组Id
        /// </summary>
        public int ItemId { get; set; } 
        
         /// <summary>
        /// 缩写名
        /// </summary>
        public string ItemAlias { get; set; }
    }
}
