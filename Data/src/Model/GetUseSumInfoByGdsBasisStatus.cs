/*
 * Carries a Number for one item with the user's id and name, a ProfId, and text for UseProf,
 * UseDep and UseObject; UseObject is a string here, while GdsUse keeps it as a short.
 */
namespace Data.Model
{
    public class GetUseSumInfoByGdsBasisStatus
    {
        public string GdsBasisName{ get; set; }
        public int GdsBasisId { get; set; }
        public long UseNameId { get; set; }
        public string UseName { get; set; }
        public int ProfId { get; set; }
        public string UseProf { get; set; }
		public decimal Number { get; set; }
        public string Code{ get; set; }
        public string UseDep { get; set; }
        public string UseObject { get; set; }
    }
}
