/*
 * Maps template-medicine rows to and from the database by passing ids, id lists, model objects or
 * a Hashtable to named statements in the DictMediTemplateMedi namespace of the iBATIS SQL map
 * loaded from SqlMap.config. Each method issues its statement through the inherited SqlMapper and
 * returns the mapper's result unchanged. The exceptions are the two list overloads of
 * UpdateDictMediTemplateMedi, which loop over single-row statements and return a fixed value. No
 * state is kept between calls beyond what the base class holds.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;


namespace Data.DAO
{
	public class DictMediTemplateMediDAO : BaseIBatisDao
	{
		/// <summary>
		/// The config file name is handed to the base class, which sets up SqlMapper, and every
		/// statement id used below must exist in that map.
		/// </summary>
		public DictMediTemplateMediDAO() : base("SqlMap.config") { }

		public DictMediTemplateMedi SearchSingleDictMediTemplateMedi(long Id)
		{
			var lstResult = SqlMapper.QueryForObject<DictMediTemplateMedi>("DictMediTemplateMedi.SearchSingleDictMediTemplateMedi", Id);
			return lstResult;
		}
		public IList<PageKey> SearchDictMediTemplateMediByWhere(DictMediTemplateMedi _DictMediTemplateMedi)
		{
			var lstResult = SqlMapper.QueryForList<PageKey>("DictMediTemplateMedi.SearchDictMediTemplateMediByWhere", _DictMediTemplateMedi);
			return lstResult;

		}
		public IList<DictMediTemplateMedi> SearchDictMediTemplateMediByContent(IList<long> Ids)
		{
			var lstResult = SqlMapper.QueryForList<DictMediTemplateMedi>("DictMediTemplateMedi.SearchDictMediTemplateMediByContent", Ids);
			return lstResult;
		}
		public int UpdateDictMediTemplateMedi(DictMediTemplateMedi _DictMediTemplateMedi)
		{
			return SqlMapper.Update("DictMediTemplateMedi.UpdateDictMediTemplateMedi", _DictMediTemplateMedi);

		}
		public void InsertDictMediTemplateMedi(DictMediTemplateMedi _DictMediTemplateMedi)
		{
			SqlMapper.Insert("DictMediTemplateMedi.InsertDictMediTemplateMedi", _DictMediTemplateMedi);
		}
		public int SearchDictMediTemplateMediCount(IList<long> Ids)
		{
			var lResult = SqlMapper.QueryForObject<int>("DictMediTemplateMedi.SearchDictMediTemplateMediCount", Ids);
			return lResult;
		}
		public IList<DictMediTemplateMedi> SearchDictMediTemplateMediById(IList<long> Ids)
		{
			var lstResult = SqlMapper.QueryForList<DictMediTemplateMedi>("DictMediTemplateMedi.SearchDictMediTemplateMediById", Ids);
			return lstResult;

		}
		/// <summary>
		/// Bundles the arguments into a Hashtable whose keys are the parameter names the mapped
		/// statement reads, so a renamed key stops that value from reaching the query. The int
		/// returned is whatever scalar the statement selects.
		/// </summary>
		public int CheckDictMediTemplateMediExists(long Id, IList<int> MediId, IList<short> Status, IList<int> Order, long TemplateId)
		{
			IDictionary dic = new Hashtable();
			dic.Add("Id", Id);
			dic.Add("MediId", MediId);
			dic.Add("Status", Status);
			dic.Add("Order", Order);
			dic.Add("TemplateId", TemplateId);
			var lResult = SqlMapper.QueryForObject<int>("DictMediTemplateMedi.CheckDictMediTemplateMediExists", dic);
			return lResult;
		}
		public IList<GetMediByTemplateId> GetMediByTemplateId(long TemplateId)
		{
			var lstResult = SqlMapper.QueryForList<GetMediByTemplateId>("DictMediTemplateMedi.GetMediByTemplateId", TemplateId);
			return lstResult;

		}
		/// <summary>
		/// Each row goes through the same single-row update statement. The per-row counts from
		/// Update are discarded, so the method returns 1 even for an empty list or when no row
		/// matched.
		/// </summary>
		public int UpdateDictMediTemplateMedi(IList<DictMediTemplateMedi> listDictMediTemplateMedi)
		{
			foreach (DictMediTemplateMedi _DictMediTemplateMedi in listDictMediTemplateMedi)
			{
				SqlMapper.Update("DictMediTemplateMedi.UpdateDictMediTemplateMedi", _DictMediTemplateMedi);
			}
			return 1;

		}
		public IList<ComparerM> GetInfoByTemplateId(long TemplateId)
		{
			var lstResult = SqlMapper.QueryForList<ComparerM>("DictMediTemplateMedi.GetInfoByTemplateId", TemplateId);
			return lstResult;

		}
		/// <summary>
		/// Rows in Update are written before rows in Insert, with one statement per row, and the
		/// result is 1 whatever the counts.
		/// </summary>
		public int UpdateDictMediTemplateMedi(IList<DictMediTemplateMedi> Insert, IList<DictMediTemplateMedi> Update)
		{
			foreach (DictMediTemplateMedi _DictMediTemplateMedi in Update)
			{
				SqlMapper.Update("DictMediTemplateMedi.UpdateDictMediTemplateMedi", _DictMediTemplateMedi);
			}
			foreach (DictMediTemplateMedi _DictMediTemplateMedi in Insert)
			{
				SqlMapper.Insert("DictMediTemplateMedi.InsertDictMediTemplateMedi", _DictMediTemplateMedi);
			}
			return 1;
		}
		public IList<int> GetMediIdByTemplateId(long TemplateId)
		{
			var lstResult = SqlMapper.QueryForList<int>("DictMediTemplateMedi.GetMediIdByTemplateId", TemplateId);
			return lstResult;
		}
		public IList<DictMediTemplateMedi> GetMediInfoByTemplateId(long TemplateId)
		{
			var lstResult = SqlMapper.QueryForList<DictMediTemplateMedi>("DictMediTemplateMedi.GetMediInfoByTemplateId", TemplateId);
			return lstResult;

		}
	}
}
