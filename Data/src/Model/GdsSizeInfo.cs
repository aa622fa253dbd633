/*
 * Holds one product size entry in the same shape as GdsFactoryInfo: an int id, a short status and
 * a name, starting at -1, -1 and an empty string.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;

namespace Data.Model
{
    /// <summary>
    /// 产品规格
    /// </summary>
    public class GdsSizeInfo
    {
        public GdsSizeInfo()
        {
            Id = -1;
            Status = -1;
            Name = "";
        }
        public int Id { get; set; }
        public short Status { get; set; }
        public string Name { get; set; }
    }

}
