/*
 * Reads and writes pathology-format rows through statements in the DictPathologyFomart namespace
 * of the SqlMap.config map. It also offers two lookups that return their own result types, keyed
 * by SystermType or by an id list. The existence check and the info query take the same four
 * filters and build identical Hashtable parameters, differing only in whether a scalar or rows
 * come back.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;


namespace Data.DAO
{
	public class DictPathologyFomartDAO : BaseIBatisDao
	{
		public DictPathologyFomartDAO() : base("SqlMap.config") { }

		public DictPathologyFomart SearchSingleDictPathologyFomart(long Id)
		{
			var lstResult = SqlMapper.QueryForObject<DictPathologyFomart>("DictPathologyFomart.SearchSingleDictPathologyFomart", Id);
			return lstResult;
		}
		public IList<PageKey> SearchDictPathologyFomartByWhere(DictPathologyFomart _DictPathologyFomart)
		{
			var lstResult = SqlMapper.QueryForList<PageKey>("DictPathologyFomart.SearchDictPathologyFomartByWhere", _DictPathologyFomart);
			return lstResult;

		}
		public IList<DictPathologyFomart> SearchDictPathologyFomartByContent(IList<long> Ids)
		{
			var lstResult = SqlMapper.QueryForList<DictPathologyFomart>("DictPathologyFomart.SearchDictPathologyFomartByContent", Ids);
			return lstResult;
		}
		/// <summary>
		/// Returns the count from SqlMapper.Update, where 0 means no row matched.
		/// </summary>
		public int UpdateDictPathologyFomart(DictPathologyFomart _DictPathologyFomart)
		{
			return SqlMapper.Update("DictPathologyFomart.UpdateDictPathologyFomart", _DictPathologyFomart);

		}
		public void InsertDictPathologyFomart(DictPathologyFomart _DictPathologyFomart)
		{
			SqlMapper.Insert("DictPathologyFomart.InsertDictPathologyFomart", _DictPathologyFomart);
		}
		public int SearchDictPathologyFomartCount(IList<long> Ids)
		{
			var lResult = SqlMapper.QueryForObject<int>("DictPathologyFomart.SearchDictPathologyFomartCount", Ids);
			return lResult;
		}
		public IList<DictPathologyFomart> SearchDictPathologyFomartById(IList<long> Ids)
		{
			var lstResult = SqlMapper.QueryForList<DictPathologyFomart>("DictPathologyFomart.SearchDictPathologyFomartById", Ids);
			return lstResult;

		}
		/// <summary>
		/// The Hashtable keys are the parameter names the mapped statement reads, so they must stay
		/// spelled as here, including SystermType. The int returned is whatever scalar that
		/// statement selects.
		/// </summary>
		public int CheckDictPathologyFomartExists(IList<int> Id, IList<short> SystermType, IList<int> SampleFomartId, IList<short> Status)
		{
			IDictionary dic = new Hashtable();
			dic.Add("Id",Id);
			dic.Add("SystermType",SystermType);
			dic.Add("SampleFomartId",SampleFomartId);
			dic.Add("Status",Status);
			var lResult = SqlMapper.QueryForObject<int>("DictPathologyFomart.CheckDictPathologyFomartExists", dic);
			return lResult;
		}
		/// <summary>
		/// Uses the same four keys as CheckDictPathologyFomartExists, so changing one key set
		/// without the other makes the two disagree.
		/// </summary>
		public IList<DictPathologyFomart> GetDictPathologyFomartInfo(IList<int> Id, IList<short> SystermType, IList<int> SampleFomartId, IList<short> Status)
		{
			IDictionary dic = new Hashtable();
			dic.Add("Id", Id);
			dic.Add("SystermType", SystermType);
			dic.Add("SampleFomartId", SampleFomartId);
			dic.Add("Status", Status);
			var lstResult = SqlMapper.QueryForList<DictPathologyFomart>("DictPathologyFomart.GetDictPathologyFomartInfo", dic);
			return lstResult;

		}
		/// <summary>
		/// The single short is passed directly as the parameter object, and rows map to
		/// SearchPathologyFomartInfoBySysterm rather than DictPathologyFomart.
		/// </summary>
		public IList<SearchPathologyFomartInfoBySysterm> SearchPathologyFomartInfoBySysterm(short SystermType)
		{
			var lstResult = SqlMapper.QueryForList<SearchPathologyFomartInfoBySysterm>("DictPathologyFomart.SearchPathologyFomartInfoBySysterm", SystermType);
			return lstResult;

		}
		/// <summary>
		/// Unlike the filter methods, the id list is passed directly as the parameter object rather
		/// than inside a Hashtable.
		/// </summary>
		public IList<GetPathologyFomartById> GetPathologyFomartById(IList<int> Id)
		{
			var lstResult = SqlMapper.QueryForList<GetPathologyFomartById>("DictPathologyFomart.GetPathologyFomartById", Id);
			return lstResult;

		}
	}
}
