/*
 * Wraps one NameId string, which is null until assigned.
 */
namespace Data.Model {
    public class UserSystemMenus {
        public string NameId { get; set; }
    }
}
