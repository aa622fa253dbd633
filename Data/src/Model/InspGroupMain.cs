/*
 * Links an ApplyGroupId to an EasyApplyGroupId, both long like EasyApplyGroup.Id; the constructor
 * sets all three ids to -1.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;
namespace Data.Model
{
    public class InspGroupMain
    {
        public InspGroupMain()
        {
            Id = -1;
            ApplyGroupId = -1;
            EasyApplyGroupId = -1;
        }
        public long Id { get; set; }
        public long ApplyGroupId { get; set; }
        public long EasyApplyGroupId { get; set; }

    }
}
