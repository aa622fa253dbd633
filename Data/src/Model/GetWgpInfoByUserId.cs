/*
 * Pairs a WgpName with its int WgpId. Both are unset until assigned.
 */
namespace Data.Model {
    public class GetWgpInfoByUserId {
        public string WgpName { get; set; }
        public int WgpId { get; set; }
    }
}
