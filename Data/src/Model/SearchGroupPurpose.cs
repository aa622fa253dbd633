/*
 * Holds SampleId, GroupId, PurposeName, GroupName and two code strings. It has no constructor, so
 * the ids start at zero.
 */
namespace Data.Model
{
    public class SearchGroupPurpose
    {

    	
	    public int SampleId { get; set; }

    	
	    public long GroupId { get; set; }

    	
	    public string PurposeName { get; set; }

    	
	    public string GroupName { get; set; }

    	
	    public string WbCode { get; set; }

    	
	    public string PyCode { get; set; }

    }
}
