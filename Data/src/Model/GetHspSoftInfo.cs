/*
 * Holds a name and id plus the HspId and HspName they belong to, with no logic.
 */
namespace Data.Model
{
    /// <summary>
    /// 自定义对象：2013-7-29对应医院对象
    /// </summary>
    public class GetHspSoftInfo
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public int HspId { get; set; }
        public string HspName { get; set; }
    }
}
