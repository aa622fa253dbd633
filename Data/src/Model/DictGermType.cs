/*
 * Holds a germ type with Name, Status and WhonetOrgType. Id and Status start at -1, and both
 * strings start empty.
 */
namespace Data.Model
{
    public class DictGermType
    {
        public DictGermType()
        {
            this.Id = -1;
            this.Name = "";
            this.Status = -1;
            this.WhonetOrgType = "";
        }



        public short Id { get; set; }

    	
	    public string Name { get; set; }

    	
	    public short Status { get; set; }

    	
	    public string WhonetOrgType { get; set; }

    }
}
