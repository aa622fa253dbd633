/*
 * Holds one barcode rule as plain properties. The constructor sets Id, HspId, BarcodeType and
 * Number to -1, while Rule stays null and NumDate keeps DateTime.MinValue.
 */
using System;


namespace Data.Model
{
    public class BasBarcodeRules
    {
        public BasBarcodeRules()
        {
            this.Id = -1;
            this.HspId = -1;
            this.BarcodeType = -1;
            this.Number = -1;

        }



        public int Id { get; set; }

    	
	    public int HspId { get; set; }

    	
	    public short BarcodeType { get; set; }

    	
	    public string Rule { get; set; }

    	
	    public DateTime NumDate { get; set; }

    	
	    public long Number { get; set; }

    }
}
