/*
 * Holds one restriction entry tied to a menu number, with a name, a description and a name key.
 */
namespace Data.Model
{
    /// <summary>
    ///基础字典-限制
    /// </summary>
    public class BasAction
    {
        /// <summary>
        /// Ids start at -1 and strings at empty, so a fresh instance has no null text.
        /// </summary>
        public BasAction()
        {
            this.Id = -1;
            this.MeunId = -1;
            this.Name = "";
            this.Describe = "";
            this.NameId = "";
        }

        public long Id { get; set; }

        /// <summary>
        ///菜单号
        /// </summary>
        public int MeunId { get; set; }

        public string Name { get; set; }

        public string Describe { get; set; }

        public string NameId { get; set; }
    }
}
