/*
 * Associates a ProfId with a MachineId under a Status. The constructor sets these and Id to -1, so
 * unset values differ from zero.
 */
namespace Data.Model
{
    public class BasProfMachine
    {
        public BasProfMachine()
        {
            this.Id = -1;
            this.ProfId = -1;
            this.MachineId = -1;
            this.Status = -1;
        }



        public long Id { get; set; }

    	
	    public int ProfId { get; set; }

    	
	    public int MachineId { get; set; }

    	
	    public short Status { get; set; }

    }
}
