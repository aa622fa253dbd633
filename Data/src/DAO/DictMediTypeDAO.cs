/*
 * Reads and writes medicine-type rows through named statements in the DictMediType namespace of
 * the SqlMap.config map, returning the mapper's results unchanged.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;


namespace Data.DAO
{
	public class DictMediTypeDAO : BaseIBatisDao
	{
		public DictMediTypeDAO() : base("SqlMap.config") { }

		/// <summary>
		/// Passes null as the parameter object because the statement takes none;
		/// SearchDictMediTypeAll does the same with a different statement id.
		/// </summary>
		public IList<DictMediType> SearchDictMediType()
		{
			var lstResult = SqlMapper.QueryForList<DictMediType>("DictMediType.SearchDictMediType", null);
			return lstResult;
		}
		public IList<PageKey> SearchDictMediTypeByWhere(DictMediType _DictMediType)
		{
			var lstResult = SqlMapper.QueryForList<PageKey>("DictMediType.SearchDictMediTypeByWhere", _DictMediType);
			return lstResult;

		}
		public IList<DictMediType> SearchDictMediTypeByContent(IList<long> Ids)
		{
			var lstResult = SqlMapper.QueryForList<DictMediType>("DictMediType.SearchDictMediTypeByContent", Ids);
			return lstResult;
		}
		/// <summary>
		/// Returns the row count reported by SqlMapper.Update, which is 0 when nothing matched.
		/// </summary>
		public int UpdateDictMediType(DictMediType _DictMediType)
		{
			return SqlMapper.Update("DictMediType.UpdateDictMediType", _DictMediType);

		}
		public void InsertDictMediType(DictMediType _DictMediType)
		{
			SqlMapper.Insert("DictMediType.InsertDictMediType", _DictMediType);
		}
		public IList<DictMediType> SearchDictMediTypeAll()
		{
			var lstResult = SqlMapper.QueryForList<DictMediType>("DictMediType.SearchDictMediTypeAll", null);
			return lstResult;
		}
	}
}
