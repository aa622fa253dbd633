/*
 * Pairs Content text with its GermId, a subset of the properties of DictGermAmount.
 */
namespace Data.Model {
    public class GetDictGermAmountInfo {
        public string Content { get; set; }
        public int GermId { get; set; }
    }
}
