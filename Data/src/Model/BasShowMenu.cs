/*
 * Links a SystemShowId to a MenuId. The constructor sets all three long properties to -1.
 */
namespace Data.Model {
    public class BasShowMenu {
        public BasShowMenu() {
            Id = -1;
            SystemShowId = -1;
            MenuId = -1;
        }


        public long Id { get; set; }


        public long SystemShowId { get; set; }


        public long MenuId { get; set; }
    }
}
