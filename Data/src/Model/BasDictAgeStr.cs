/*
 * Holds an age range as numeric Sex, AgeUnit and bound codes. The constructor sets these, Id and
 * Status to -1.
 */
namespace Data.Model
{
    public class BasDictAgeStr
    {
        public BasDictAgeStr()
        {
            this.Id = -1;
            this.Sex = -1;
            this.AgeUnit = -1;
            this.AgeUpbound = -1;
            this.AgeLowbound = -1;
            this.Status = -1;

        }



        public int Id { get; set; }

    	
	    public short Sex { get; set; }

    	
	    public short AgeUnit { get; set; }

    	
	    public short AgeUpbound { get; set; }

    	
	    public short AgeLowbound { get; set; }

    	
	    public short Status { get; set; }

        /// <summary>
        /// The three string properties are not set by the constructor, so they start null.
        /// PetTypeStr has no numeric partner in this class.
        /// </summary>
        public string SexStr { get; set; }
        public string AgeUnitStr { get; set; }
        public string PetTypeStr { get; set; }
    }
}
