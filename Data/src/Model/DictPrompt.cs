/*
 * Holds Contetn text with Type, two code strings, Status and HspId. The numbers start at -1 and
 * the strings start empty.
 */
using System;


namespace Data.Model
{
    public class DictPrompt
    {
        public DictPrompt()
        {
            this.Id = -1;
            this.Status = -1;
            this.Contetn = "";
            this.Type = -1;
            this.WbCode = "";
            this.PyCode = "";
            this.HspId = -1;
        }



        public int Id { get; set; }

    	
	    public short Status { get; set; }

    	
	    /// <summary>
	    /// GetDictDepSumInfo uses the same Contetn name for its text.
	    /// </summary>
	    public string Contetn { get; set; }

    	
	    public short Type { get; set; }

    	
	    public string WbCode { get; set; }

    	
	    public string PyCode { get; set; }

    	
	    public int HspId { get; set; }

    }
}
