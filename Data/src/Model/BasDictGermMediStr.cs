/*
 * Holds an Id with Name, EngName, two code strings and MediStr. The constructor sets Id to -1 and
 * all five strings to empty, so none of them start null.
 */
namespace Data.Model
{
    public class BasDictGermMediStr
    {
        public BasDictGermMediStr()
        {
            this.Id = -1;
            this.Name = "";
            this.EngName = "";
            this.WbCode = "";
            this.PyCode = "";
            this.MediStr = "";
        }



        public int Id { get; set; }

    	
	    public string Name { get; set; }

    	
	    public string EngName { get; set; }

    	
	    public string WbCode { get; set; }

    	
	    public string PyCode { get; set; }

    	
	    public string MediStr { get; set; }

    }
}
