/*
 * Holds an item with names, two code strings, Unit, Status, Type, ScopeType, Expression and
 * MethodId. The constructor sets every number to -1 and every string to empty.
 */
using System;


namespace Data.Model
{
    public class DictItem
    {
        public DictItem()
        {
            this.Id = -1;
            this.Name = "";
            this.EngName = "";
            this.WbCode = "";
            this.PyCode = "";
            this.Unit = "";
            this.Status = -1;
            this.Type = -1;
            this.ScopeType = -1;
            this.Expression = "";
            this.MethodId = -1;
        }



        public long Id { get; set; }

    	
	    public string Name { get; set; }

    	
	    public string EngName { get; set; }

    	
	    public string WbCode { get; set; }

    	
	    public string PyCode { get; set; }

    	
	    public string Unit { get; set; }

    	
	    public short Status { get; set; }

    	
	    public short Type { get; set; }

    	
	    public short ScopeType { get; set; }

    	
	    /// <summary>
	    /// Expression starts as an empty string, so reading it before it is assigned never gives
	    /// null.
	    /// </summary>
	    public string Expression { get; set; }

    	
	    public int MethodId { get; set; }

    }
}
