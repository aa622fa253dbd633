/*
 * Holds a germ entry with names, two code strings, type, class and group ids, Status and
 * WhonetOrganism. The constructor sets every number to -1 and every string to empty.
 */
namespace Data.Model
{
    public class DictGerm
    {
        public DictGerm()
        {
            this.Id = -1;
            this.Name = "";
            this.EngName = "";
            this.WbCode = "";
            this.PyCode = "";
            this.GermTypeId = -1;
            this.Status = -1;
            this.GermClassId = -1;
            this.GermGroupId = -1;
            this.WhonetOrganism = "";
        }



        public int Id { get; set; }

    	
	    public string Name { get; set; }

    	
	    public string EngName { get; set; }

    	
	    public string WbCode { get; set; }

    	
	    public string PyCode { get; set; }

    	
	    /// <summary>
	    /// GermTypeId, GermClassId and GermGroupId are short here, while SearchDictGermByContent
	    /// carries the same ids as int.
	    /// </summary>
	    public short GermTypeId { get; set; }

    	
	    public short Status { get; set; }

    	
	    public short GermClassId { get; set; }

    	
	    public short GermGroupId { get; set; }

    	
	    public string WhonetOrganism { get; set; }

    }
}
