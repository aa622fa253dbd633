/*
 * Holds a single GermMediId, stored as a string rather than a number.
 */
namespace Data.Model {
    public class GermMediIdList {
        public string GermMediId { get; set; }
    }
}
