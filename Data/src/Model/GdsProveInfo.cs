/*
 * Holds one proof record for a BuyersId and GdsBasisId pair: name, id number, note, status and
 * ValidDate, each given a placeholder in the constructor.
 */
using System;
//药品证明
namespace Data.Model
{
    public class GdsProveInfo
    {
		public  GdsProveInfo () 
		{
			Id=-1;
			BuyersId=-1;
			GdsBasisId=-1;
			Status=-1;
			Name="";
			Note="";
			IdNumber="";
			ValidDate=DateTime.Parse("2000-01-01 23:59:59.000");
		}
		
		public long Id{get;set;}
		public long BuyersId{get;set;}
		public int GdsBasisId{get;set;}
		public short Status{get;set;}
		public string Name{get;set;}
		public string Note{get;set;}
		public string IdNumber{get;set;}
		public DateTime ValidDate{get;set;}
    }	
}
