/*
 * Links a MediId to a TemplateId with Status and Order. The constructor sets all five properties
 * to -1, so Order is -1 until it is assigned.
 */
namespace Data.Model
{
    public class DictMediTemplateMedi
    {
        public DictMediTemplateMedi()
        {
            this.Id = -1;
            this.MediId = -1;
            this.Status = -1;
            this.Order = -1;
            this.TemplateId = -1;
        }



        public long Id { get; set; }

    	
	    public int MediId { get; set; }

    	
	    public short Status { get; set; }

    	
	    public int Order { get; set; }

    	
	    public long TemplateId { get; set; }

    }
}
