/*
 * Holds a machine type with Name, Status, Type and Validity. Id, Status, Type and Validity start
 * at -1, while Name stays null.
 */
using System;


namespace Data.Model
{
    public class DictMachineType
    {
        public DictMachineType()
        {
            this.Id = -1;
            this.Status = -1;
            this.Type = -1;
            this.Validity = -1;
        }



        public int Id { get; set; }

    	
	    public short Status { get; set; }

    	
	    public string Name { get; set; }

    	
	    public short Type { get; set; }

    	
	    public int Validity { get; set; }

    }
}
