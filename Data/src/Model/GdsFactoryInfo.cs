/*
 * Holds one product manufacturer entry as an int id, a short status and a name; the constructor
 * sets both numbers to -1 and the name to empty.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;

namespace Data.Model
{
    /// <summary>
    /// 产品生产厂家
    /// </summary>
    public class GdsFactoryInfo
    {
        public GdsFactoryInfo()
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
