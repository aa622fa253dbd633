/*
 * Row shape for the lines of one invoice. It combines the quantity, confirmed and needed
 * quantities, batch, validity, price, Amont, and product, size and factory names. Nothing is
 * initialised, so unset decimals read zero.
 */
using System;
//获取发票详细信息
namespace Data.Model
{
	public class GetGdsInvoiceDetailInfoByInvoiceId
    {
		public  GetGdsInvoiceDetailInfoByInvoiceId () {}
		
		public long Id{get;set;}
		public decimal Number{get;set;}
		public string BatchNumber{get;set;}
		public short Status{get;set;}
		public DateTime ValidityDay{get;set;}
		public string SizeName{get;set;}
		public int Factory{get;set;}
		public string FactoryName{get;set;}
		public decimal ConfirmNumber{get;set;}
		public short Unit{get;set;}
		public string GdsBasisName{get;set;}
		public decimal Amont{get;set;}
		public decimal Price{get;set;}
		public string Barcode{get;set;}
		public decimal NeedNumber{get;set;}
    }
}
