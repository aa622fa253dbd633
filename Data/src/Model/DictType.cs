/*
 * A Key and Name string pair, both null until assigned.
 */
namespace Data.Model {
    public class DictType {
        public string Key { get; set; }
        public string Name { get; set; }
    }
}
