/*
 * Reads and writes method-dictionary rows through statements in the DictMethod namespace of the
 * SqlMap.config map. Insert and update first pass the model through FilterHelper.ObjTrimString and
 * write the object it returns. The other methods pass their arguments straight to the mapper.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
namespace Data.DAO
{
	public class DictMethodDAO : BaseIBatisDao
	{
		public DictMethodDAO() : base("SqlMap.config") { }

		public DictMethod SearchSingleDictMethod(long Id)
		{
			var lstResult = SqlMapper.QueryForObject<DictMethod>("DictMethod.SearchSingleDictMethod", Id);
			return lstResult;
		}
		public IList<DictMethod> SearchDictMethod()
		{
			var lstResult = SqlMapper.QueryForList<DictMethod>("DictMethod.SearchDictMethod", null);
			return lstResult;
		}
		public IList<PageKey> SearchDictMethodByWhere(DictMethod _DictMethod)
		{
			var lstResult = SqlMapper.QueryForList<PageKey>("DictMethod.SearchDictMethodByWhere", _DictMethod);
			return lstResult;

		}
		public IList<DictMethod> SearchDictMethodByContent(IList<long> Ids)
		{
			var lstResult = SqlMapper.QueryForList<DictMethod>("DictMethod.SearchDictMethodByContent", Ids);
			return lstResult;
		}
		/// <summary>
		/// Before writing, the argument is replaced by the value FilterHelper.ObjTrimString
		/// returns, so the update sees that result rather than the caller's object as given.
		/// </summary>
		public int UpdateDictMethod(DictMethod _DictMethod)
		{
			_DictMethod = FilterHelper.ObjTrimString<DictMethod>(_DictMethod);
			return SqlMapper.Update("DictMethod.UpdateDictMethod", _DictMethod);

		}
		/// <summary>
		/// Applies the same FilterHelper.ObjTrimString step as UpdateDictMethod before the insert
		/// statement runs.
		/// </summary>
		public void InsertDictMethod(DictMethod _DictMethod)
		{
			_DictMethod = FilterHelper.ObjTrimString<DictMethod>(_DictMethod);
			SqlMapper.Insert("DictMethod.InsertDictMethod", _DictMethod);
		}
		public IList<DictMethod> SearchAllDictMethod()
		{
			var lstResult = SqlMapper.QueryForList<DictMethod>("DictMethod.SearchAllDictMethod", null);
			return lstResult;
		}
		/// <summary>
		/// NotId and Name go into the same Hashtable as the id and status lists, and the keys must
		/// match the names the mapped statement reads. The int returned is the scalar that
		/// statement selects.
		/// </summary>
		public int CheckDictMethodExists(IList<int> Id, IList<short> Status, IList<int> NotId, string Name)
		{
			IDictionary dic = new Hashtable();
			dic.Add("Id", Id);
			dic.Add("Status", Status);
			dic.Add("NotId", NotId);
			dic.Add("Name", Name);
			var lResult = SqlMapper.QueryForObject<int>("DictMethod.CheckDictMethodExists", dic);
			return lResult;
		}
		public IList<DictMethod> GetDictMethodInfo(IList<int> Id, IList<short> Status)
		{
			IDictionary dic = new Hashtable();
			dic.Add("Id", Id);
			dic.Add("Status", Status);
			var lstResult = SqlMapper.QueryForList<DictMethod>("DictMethod.GetDictMethodInfo", dic);
			return lstResult;

		}
	}
}
