/*
 * Links a MeunId to an AuthId with a Status. The constructor sets these and Id to -1, so
 * unassigned fields read -1, not 0.
 */
namespace Data.Model
{
    public class BasMeunAuth
    {
        public BasMeunAuth()
        {
            this.Id = -1;
            this.MeunId = -1;
            this.AuthId = -1;
            this.Status = -1;
        }



        public long Id { get; set; }

    	
	    public int MeunId { get; set; }

    	
	    public int AuthId { get; set; }

    	
	    public short Status { get; set; }

    }
}
