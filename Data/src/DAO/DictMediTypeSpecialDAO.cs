/*
 * Reads, writes and deletes special medicine-type rows through statements in the
 * DictMediTypeSpecial namespace of the SqlMap.config map. Filter queries pack their arguments into
 * a Hashtable keyed by parameter name. The existence check and the info query build the same six
 * keys, so they filter on the same fields and differ only in returning a scalar versus rows.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;


namespace Data.DAO
{
	public class DictMediTypeSpecialDAO : BaseIBatisDao
	{
		public DictMediTypeSpecialDAO() : base("SqlMap.config") { }

		public DictMediTypeSpecial SearchSingleDictMediTypeSpecial(long Id)
		{
			var lstResult = SqlMapper.QueryForObject<DictMediTypeSpecial>("DictMediTypeSpecial.SearchSingleDictMediTypeSpecial", Id);
			return lstResult;
		}
		public IList<PageKey> SearchDictMediTypeSpecialByWhere(DictMediTypeSpecial _DictMediTypeSpecial)
		{
			var lstResult = SqlMapper.QueryForList<PageKey>("DictMediTypeSpecial.SearchDictMediTypeSpecialByWhere", _DictMediTypeSpecial);
			return lstResult;

		}
		public IList<DictMediTypeSpecial> SearchDictMediTypeSpecialByContent(IList<long> Ids)
		{
			var lstResult = SqlMapper.QueryForList<DictMediTypeSpecial>("DictMediTypeSpecial.SearchDictMediTypeSpecialByContent", Ids);
			return lstResult;
		}
		public int UpdateDictMediTypeSpecial(DictMediTypeSpecial _DictMediTypeSpecial)
		{
			return SqlMapper.Update("DictMediTypeSpecial.UpdateDictMediTypeSpecial", _DictMediTypeSpecial);

		}
		public void InsertDictMediTypeSpecial(DictMediTypeSpecial _DictMediTypeSpecial)
		{
			SqlMapper.Insert("DictMediTypeSpecial.InsertDictMediTypeSpecial", _DictMediTypeSpecial);
		}
		public int SearchDictMediTypeSpecialCount(IList<long> Ids)
		{
			var lResult = SqlMapper.QueryForObject<int>("DictMediTypeSpecial.SearchDictMediTypeSpecialCount", Ids);
			return lResult;
		}
		public IList<DictMediTypeSpecial> SearchDictMediTypeSpecialById(IList<long> Ids)
		{
			var lstResult = SqlMapper.QueryForList<DictMediTypeSpecial>("DictMediTypeSpecial.SearchDictMediTypeSpecialById", Ids);
			return lstResult;

		}
		/// <summary>
		/// Scalar and list inputs share one Hashtable, and the key strings must match the names
		/// used in the mapped statement or that filter is not seen by it. The int returned is
		/// whatever the statement selects.
		/// </summary>
		public int CheckDictMediTypeSpecialExists(long Id, IList<short> Status, IList<short> MediType, IList<short> RangeType, long RangeId, IList<int> MediId)
		{
			IDictionary dic = new Hashtable();
			dic.Add("Id", Id);
			dic.Add("Status", Status);
			dic.Add("MediType", MediType);
			dic.Add("RangeType", RangeType);
			dic.Add("RangeId", RangeId);
			dic.Add("MediId", MediId);
			var lResult = SqlMapper.QueryForObject<int>("DictMediTypeSpecial.CheckDictMediTypeSpecialExists", dic);
			return lResult;

		}
		/// <summary>
		/// Builds the same keys as CheckDictMediTypeSpecialExists so the two stay aligned, and a
		/// change to one key set belongs in both.
		/// </summary>
		public IList<DictMediTypeSpecialInfo> GetDictMediTypeSpecialInfo(long Id,IList<short> Status, IList<short> MediType, IList<short> RangeType, long RangeId, IList<int> MediId)
		{
			IDictionary dic = new Hashtable();
			dic.Add("Id", Id);
			dic.Add("Status", Status);
			dic.Add("MediType", MediType);
			dic.Add("RangeType", RangeType);
			dic.Add("RangeId", RangeId);
			dic.Add("MediId", MediId);
			var lResult = SqlMapper.QueryForList<DictMediTypeSpecialInfo>("DictMediTypeSpecial.GetDictMediTypeSpecialInfo", dic);
			return lResult;
		}
		/// <summary>
		/// Returns the row count from SqlMapper.Delete, so 0 means no row had that Id.
		/// </summary>
		public int DelDictMediTypeSpecial(long Id)
		{
			var lResult = SqlMapper.Delete("DictMediTypeSpecial.DelDictMediTypeSpecial", Id);
			return lResult;
		}

	}
}
