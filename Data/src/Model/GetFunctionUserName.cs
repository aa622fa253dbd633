/*
 * Holds Id, Name and CaCode. It has no constructor, so CaCode starts null, unlike in
 * BasFunctionUser.
 */
namespace Data.Model {
    public class GetFunctionUserName {
        public long Id { get; set; }
        public string Name { get; set; }
        public string CaCode { get; set; }
    }
}
