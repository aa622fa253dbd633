/*
 * Links a FunctionId to a UserId with Status and CaCode. The constructor sets each numeric
 * property to -1 and sets CaCode to an empty string rather than null.
 */
namespace Data.Model
{
    public class BasFunctionUser
    {
        public BasFunctionUser()
        {
            this.Id = -1;
            this.Status = -1;
            this.FunctionId = -1;
            this.UserId = -1;
            this.CaCode = "";
        }



        public long Id { get; set; }

    	
	    public short Status { get; set; }

    	
	    public int FunctionId { get; set; }

    	
	    public long UserId { get; set; }

    	
	    public string CaCode { get; set; }

    }
}
