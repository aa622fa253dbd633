/*
 * Carries Id, Contetn, Type and two code strings as in DictPrompt, plus DepId. It has no
 * constructor, so numbers start at zero.
 */
namespace Data.Model {
    public class GetDictDepSumInfo {
        public int Id { get; set; }
        public int DepId { get; set; }
        public string Contetn { get; set; }
        public short Type { get; set; }
        public string WbCode { get; set; }
        public string PyCode { get; set; }
    }
}
