/*
 * Ties a SampleId and GroupId to a Name, Status, DefaultResults and AutoPrint. The constructor
 * sets every number to -1 and DefaultResults to empty, but leaves Name null.
 */
namespace Data.Model
{
    public class DictGroupPurpose
    {
        public DictGroupPurpose()
        {
            this.Id = -1;
            this.SampleId = -1;
            this.GroupId = -1;
            this.Status = -1;
	        this.DefaultResults = "";
            this.AutoPrint = -1;
        }



        public int Id { get; set; }

    	
	    public int SampleId { get; set; }

    	
	    public long GroupId { get; set; }

    	
	    public string Name { get; set; }

    	
	    public short Status { get; set; }

    	
	    public string DefaultResults { get; set; }

    	
	    public short AutoPrint { get; set; }

    }
}
