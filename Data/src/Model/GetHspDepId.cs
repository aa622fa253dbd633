namespace Data.Model
{
    public class GetHspDepId
    {
        /// <summary>
        /// 医院ID
        /// </summary>
        public int HspId { get; set; }

        /// <summary>
        /// 科室ID
        /// </summary>
        public int DepId { get; set; }
    }
}
