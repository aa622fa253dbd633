/*
 * Reads and writes prompt-dictionary rows through statements in the DictPrompt namespace of the
 * SqlMap.config map. Filter methods wrap the id, status, type and HspId lists in a Hashtable.
 * GetDictDepSumInfo takes no parameter, and GetDictPromptInfoByDiseasesId passes a single int.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;


namespace Data.DAO
{
	public class DictPromptDAO : BaseIBatisDao
	{
		public DictPromptDAO() : base("SqlMap.config") { }

		public DictPrompt SearchSingleDictPrompt(long Id)
		{
			var lstResult = SqlMapper.QueryForObject<DictPrompt>("DictPrompt.SearchSingleDictPrompt", Id);
			return lstResult;
		}
		public IList<PageKey> SearchDictPromptByWhere(DictPrompt _DictPrompt)
		{
			var lstResult = SqlMapper.QueryForList<PageKey>("DictPrompt.SearchDictPromptByWhere", _DictPrompt);
			return lstResult;

		}
		public IList<DictPrompt> SearchDictPromptByContent(IList<long> Ids)
		{
			var lstResult = SqlMapper.QueryForList<DictPrompt>("DictPrompt.SearchDictPromptByContent", Ids);
			return lstResult;
		}
		public int UpdateDictPrompt(DictPrompt _DictPrompt)
		{
			return SqlMapper.Update("DictPrompt.UpdateDictPrompt", _DictPrompt);

		}
		public void InsertDictPrompt(DictPrompt _DictPrompt)
		{
			SqlMapper.Insert("DictPrompt.InsertDictPrompt", _DictPrompt);
		}
		public int SearchDictPromptCount(IList<long> Ids)
		{
			var lResult = SqlMapper.QueryForObject<int>("DictPrompt.SearchDictPromptCount", Ids);
			return lResult;
		}
		public IList<DictPrompt> SearchDictPromptById(IList<long> Ids)
		{
			var lstResult = SqlMapper.QueryForList<DictPrompt>("DictPrompt.SearchDictPromptById", Ids);
			return lstResult;

		}
		/// <summary>
		/// The Hashtable keys must match the names used by the mapped statement, and the int
		/// returned is the scalar that statement selects.
		/// </summary>
		public int CheckDictPromptExists(IList<int> Id, IList<short> Status, IList<short> Type, IList<int> HspId)
		{
			IDictionary dic = new Hashtable();
			dic.Add("Id", Id);
			dic.Add("Status", Status);
			dic.Add("Type", Type);
			dic.Add("HspId", HspId);
			var lResult = SqlMapper.QueryForObject<int>("DictPrompt.CheckDictPromptExists", dic);
			return lResult;
		}
		/// <summary>
		/// Builds the same four keys as CheckDictPromptExists, so both filter on the same fields.
		/// </summary>
		public IList<DictPrompt> GetDictPromptInfo(IList<int> Id, IList<short> Status, IList<short> Type, IList<int> HspId)
		{
			IDictionary dic = new Hashtable();
			dic.Add("Id", Id);
			dic.Add("Status", Status);
			dic.Add("Type", Type);
			dic.Add("HspId", HspId);
			var lstResult = SqlMapper.QueryForList<DictPrompt>("DictPrompt.GetDictPromptInfo", dic);
			return lstResult;
		}
		/// <summary>
		/// Null is passed because the statement takes no parameter, and rows map to
		/// GetDictDepSumInfo, a type separate from DictPrompt.
		/// </summary>
		public IList<GetDictDepSumInfo> GetDictDepSumInfo()
		{
			var lstResult = SqlMapper.QueryForList<GetDictDepSumInfo>("DictPrompt.GetDictDepSumInfo", null);
			return lstResult;

		}
		/// <summary>
		/// The disease id is the whole parameter object, so the mapped statement reads it as a bare
		/// value rather than a named key.
		/// </summary>
		public IList<DictPrompt> GetDictPromptInfoByDiseasesId(int DiseasesId)
		{
			var lstResult = SqlMapper.QueryForList<DictPrompt>("DictPrompt.GetDictPromptInfoByDiseasesId", DiseasesId);
			return lstResult;
		}
	}
}
