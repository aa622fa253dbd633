/*
 * Attachment row for an invoice, holding its stored Location, a Name and a short Type code, each
 * given a placeholder value on construction.
 */
using System;
//药品发票附件
namespace Data.Model
{
	public class GdsInvoiceInclosure
    {
		public  GdsInvoiceInclosure () 
		{
			Id=-1;
			InvoiceId=-1;
			Location="";
			Type=-1;
			Name="";
		}
		
		public long Id{get;set;}
		public long InvoiceId{get;set;}
		public string Location{get;set;}
		public short Type{get;set;}
		public string Name{get;set;}
    }	
}
