/*
 * Ties a MediId to a range given by RangeType and RangeId, with Description and Paper. It also
 * carries eight string values in a Kb set and a Mic set, each with S, I, R and Sdd members.
 */
namespace Data.Model
{
    public class DictBreakpoint
    {
        public DictBreakpoint()
        {
            // Numeric properties start at -1 and all ten strings start empty, so no property is
            // null right after construction.
            this.Id = -1;
            this.RangeType = -1;
            this.RangeId = -1;
            this.MediId = -1;
            this.Description = "";
            this.Paper = "";
            this.KbI = "";
            this.KbSdd = "";
            this.KbS = "";
            this.KbR = "";
            this.MicS = "";
            this.MicI = "";
            this.MicR = "";
            this.MicSdd = "";
        }



        public long Id { get; set; }

    	
	    public short RangeType { get; set; }

    	
	    public long RangeId { get; set; }

    	
	    public int MediId { get; set; }

    	
	    public string Description { get; set; }

    	
	    public string Paper { get; set; }

    	
	    /// <summary>
	    /// The Kb and Mic values are strings, not numbers, so they hold whatever text the caller
	    /// stores.
	    /// </summary>
	    public string KbI { get; set; }

    	
	    public string KbSdd { get; set; }

    	
	    public string KbS { get; set; }

    	
	    public string KbR { get; set; }

    	
	    public string MicS { get; set; }

    	
	    public string MicI { get; set; }

    	
	    public string MicR { get; set; }

    	
	    public string MicSdd { get; set; }

    }
}
