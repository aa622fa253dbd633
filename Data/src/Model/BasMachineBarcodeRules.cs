/*
 * Holds a machine barcode rule with Rule, NumDate, Number and Name. The constructor sets Id,
 * HspId, Number and Status to -1, while Rule and Name start null.
 */
using System;


namespace Data.Model
{
    public class BasMachineBarcodeRules
    {
        public BasMachineBarcodeRules()
        {
            this.Id = -1;
            this.HspId = -1;
            this.Number = -1;
            this.Status = -1;

        }



        public int Id { get; set; }

    	
	    public int HspId { get; set; }

    	
	    public string Rule { get; set; }

    	
	    public DateTime NumDate { get; set; }

    	
	    public long Number { get; set; }

    	
	    public string Name { get; set; }

    	
	    public short Status { get; set; }

        /// <summary>
        /// Both times are kept as strings rather than DateTime, and both start null.
        /// </summary>
        public string BeginOperTime { get; set; }
        public string EndOperTime { get; set; }
    }
}
