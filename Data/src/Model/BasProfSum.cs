/*
 * Associates a ProfId with a SumId under a Status. All four properties, Id included, start at -1
 * from the constructor.
 */
namespace Data.Model
{
    public class BasProfSum
    {
        public BasProfSum()
        {
            this.Id = -1;
            this.ProfId = -1;
            this.SumId = -1;
            this.Status = -1;
        }



        public long Id { get; set; }

    	
	    public int ProfId { get; set; }

    	
	    public long SumId { get; set; }

    	
	    public short Status { get; set; }
    }
}
