/*
 * Carries one check item's id, name and key; with no constructor, the strings start null.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;


namespace Data.Model
{
    public class GetMachineCheckItemByGroup
    {
        public long ItemId { get; set; }
        public string ItemName { get; set; }

        public string ItemKey { get; set; }
    }

}
