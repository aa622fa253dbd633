/*
 * Holds one Values string for an ItemId, with Status and two code strings. The constructor sets
 * the numbers to -1 and all three strings to empty.
 */
namespace Data.Model
{
    public class DictItemValues
    {
        public DictItemValues()
        {
            this.Id = -1;
            this.ItemId = -1;
            this.Status = -1;
            this.Values = "";
            this.WbCode = "";
            this.PyCode = "";
        }



        public long Id { get; set; }

    	
	    public long ItemId { get; set; }

    	
	    public short Status { get; set; }

    	
	    public string Values { get; set; }

    	
	    public string WbCode { get; set; }

    	
	    public string PyCode { get; set; }

    }
}
