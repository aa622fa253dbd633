/*
 * Holds a sample with names, two code strings, Description, Status, Type and two Whonet spec
 * strings. The constructor sets Id, Status and Type to -1 and both Whonet strings to empty.
 */
using System;


namespace Data.Model
{
    public class DictSample
    {
        public DictSample()
        {
            this.Id = -1;
            this.Status = -1;
            this.Type = -1;
            this.WhonetSpecType = "";
            this.WhonetSpecCode = "";
        }



        public int Id { get; set; }

    	
	    /// <summary>
	    /// The constructor does not set Name, EngName, WbCode, PyCode or Description, so they start
	    /// null.
	    /// </summary>
	    public string Name { get; set; }

    	
	    public string EngName { get; set; }

    	
	    public string WbCode { get; set; }

    	
	    public string PyCode { get; set; }

    	
	    public string Description { get; set; }

    	
	    public short Status { get; set; }

    	
	    public short Type { get; set; }

    	
	    public string WhonetSpecType { get; set; }

    	
	    public string WhonetSpecCode { get; set; }

    }
}
