/*
 * Holds a germ class with Name, EngName, Status, WhonetOrgType and GermSubject, and a short Id.
 * The constructor sets the numbers to -1 and all three strings to empty.
 */
namespace Data.Model
{
    public class DictGermClass
    {
        public DictGermClass()
        {
            this.Id = -1;
            this.Name = "";
            this.Status = -1;
            this.WhonetOrgType = "";
            this.GermSubject = -1;
            this.EngName = "";
        }



        public short Id { get; set; }

    	
	    public string Name { get; set; }

    	
	    public short Status { get; set; }

    	
	    public string WhonetOrgType { get; set; }

    	
	    public short GermSubject { get; set; }

    	
	    public string EngName { get; set; }

    }
}
