/*
 * Carries the germ fields of DictGerm, with the type, class and group ids as int plus a name for
 * each. It has no constructor, so ids start at zero and strings at null.
 */
namespace Data.Model {
    public class SearchDictGermByContent {
        public int Id { get; set; }
        public string Name { get; set; }
        public string EngName { get; set; }
        public string WbCode { get; set; }
        public string PyCode { get; set; }
        public int GermTypeId { get; set; }
        public string GermTypeName { get; set; }
        public short Status { get; set; }
        public int GermClassId { get; set; }
        public string GermClassName { get; set; }
        public int GermGroupId { get; set; }
        public string GermGroupName { get; set; }
        public string WhonetOrganism { get; set; }
    }
}
