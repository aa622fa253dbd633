/*
 * Wraps a single long ShareId, the same type as SampleShareTat.ShareId, with no other data.
 */
namespace Data.Model
{
    public class ShareAndTatConfig
    {
        public long ShareId { get; set; }
    }
}
