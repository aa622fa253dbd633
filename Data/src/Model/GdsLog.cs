/*
 * One stock-change log entry recording a product, the change and the resulting quantity, a related
 * record id, type, level, note and department.
 */
using System;
//药品操作日志
namespace Data.Model
{
	public class GdsLog
    {
		public  GdsLog () 
		{
			Id=-1;
			Level=-1;
			ProductId=-1;
			AfterNumber=decimal.MinusOne;
			ChangeNumber=decimal.MinusOne;
			RelationId=-1;
			Type=-1;
			Note="";
			DepId=-1;
		}
		
		public long Id{get;set;}
		public short Level{get;set;}
		public long ProductId{get;set;}
		public decimal AfterNumber{get;set;}
		public decimal ChangeNumber{get;set;}
		public long RelationId{get;set;}
		public short Type{get;set;}
		/// <summary>
		/// CreateTime is the only property the constructor leaves unset, so it starts at
		/// DateTime.MinValue.
		/// </summary>
		public DateTime CreateTime{get;set;}
		public string Note{get;set;}
		public int DepId{get;set;}
    }	
}
