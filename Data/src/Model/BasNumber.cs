/*
 * Holds NumType, NumDate and Number. It has no constructor, so all three keep their default
 * values.
 */
using System;


namespace Data.Model
{
    public class BasNumber
    {


        public short NumType { get; set; }

    	
	    public DateTime NumDate { get; set; }

    	
	    public long Number { get; set; }

    }
}
