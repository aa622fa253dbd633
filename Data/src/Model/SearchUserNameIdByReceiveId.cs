/*
 * Pairs a long UserId with a Name string. Both are unset until assigned.
 */
namespace Data.Model {
    public class SearchUserNameIdByReceiveId {
        public long UserId { get; set; }
        public string Name { get; set; }
    }
}
