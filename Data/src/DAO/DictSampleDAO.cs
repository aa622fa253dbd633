/*
 * Maps reads and writes of sample-dictionary records onto named statements run through the
 * inherited SqlMapper. Most methods pass their argument straight through as the statement
 * parameter and return the mapped list or scalar. Update and insert first trim the record's
 * strings through FilterHelper, then copy each field into a Hashtable keyed by parameter name. One
 * lookup runs two statements and merges their rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data.Common;
using Data.Model;


namespace Data.DAO
{
	public class DictSampleDAO : BaseIBatisDao
	{
		/// <summary>
		/// The base constructor receives "SqlMap.config"; SqlMapper, used by every method here, is
		/// not declared in this class.
		/// </summary>
		public DictSampleDAO() : base("SqlMap.config") { }

		public IList<DictSample> SearchDictSample()
		{
			var lstResult = SqlMapper.QueryForList<DictSample>("DictSample.SearchDictSample", null);
			return lstResult;
		}
		/// <summary>
		/// Filters by the fields of the given sample but maps rows to PageKey, not DictSample.
		/// </summary>
		public IList<PageKey> SearchDictSampleByWhere(DictSample _DictSample)
		{
			var lstResult = SqlMapper.QueryForList<PageKey>("DictSample.SearchDictSampleByWhere", _DictSample);
			return lstResult;

		}
		public IList<DictSample> SearchDictSampleByContent(IList<long> Ids)
		{
			var lstResult = SqlMapper.QueryForList<DictSample>("DictSample.SearchDictSampleByContent", Ids);
			return lstResult;
		}
		public int UpdateDictSample(DictSample _DictSample)
		{
			// Only update replaces a null EngName with "-". Insert passes a null EngName through
			// unchanged.
			if (_DictSample.EngName == null)
				_DictSample.EngName = "-";
			_DictSample = FilterHelper.ObjTrimString<DictSample>(_DictSample);
			// These keys are the parameter names the mapped statement reads, so renaming one
			// breaks that binding.
			Hashtable ht = new Hashtable();
			ht.Add("Id", _DictSample.Id);
			ht.Add("Name", _DictSample.Name);
			ht.Add("EngName", _DictSample.EngName);
			ht.Add("PyCode", _DictSample.PyCode);
			ht.Add("WbCode", _DictSample.WbCode);
			ht.Add("Type", _DictSample.Type);
			ht.Add("Description", _DictSample.Description);
			ht.Add("Status", _DictSample.Status);
			ht.Add("WhonetSpecCode", _DictSample.WhonetSpecCode);
			ht.Add("WhonetSpecType", _DictSample.WhonetSpecType);
			return SqlMapper.Update("DictSample.UpdateDictSample", ht);

		}
		public int InsertDictSample(DictSample _DictSample)
		{
			_DictSample = FilterHelper.ObjTrimString<DictSample>(_DictSample);
			Hashtable ht = new Hashtable();
			ht.Add("Id", _DictSample.Id);
			ht.Add("Name", _DictSample.Name);
			ht.Add("EngName", _DictSample.EngName);
			ht.Add("PyCode", _DictSample.PyCode);
			ht.Add("WbCode", _DictSample.WbCode);
			ht.Add("Type", _DictSample.Type);
			ht.Add("Description", _DictSample.Description);
			ht.Add("Status", _DictSample.Status);
			ht.Add("WhonetSpecCode", _DictSample.WhonetSpecCode);
			ht.Add("WhonetSpecType", _DictSample.WhonetSpecType);
			// Any exception from the insert is swallowed. The caller gets 1 on success and 0 on
			// failure, with no error detail.
			try
			{

				SqlMapper.Insert("DictSample.InsertDictSample", ht);
				return 1;
			}
			catch (Exception ex)
			{
				return 0;
			}
		}
		public IList<DictSample> SearchSampleHasGroup()
		{
			var lstResult = SqlMapper.QueryForList<DictSample>("DictSample.SearSempleHasGroup", null);
			return lstResult;
		}
		public IList<SearchDictSampleTypeByMachine> SearchDictSampleTypeByMachine(int Machine = -1)
		{
			var lsFomart = SqlMapper.QueryForList<SearchDictSampleTypeByMachine>("DictSample.SearchDictSampleTypeByMachineFomart", Machine);
			var lstResult = SqlMapper.QueryForList<SearchDictSampleTypeByMachine>("DictSample.SearchDictSampleTypeByMachine", Machine);
			// Union drops duplicates using the row type's equality and keeps rows from the second
			// query first, followed by format rows not already present.
			return lstResult.Union(lsFomart.ToList()).ToList();

		}
		public IList<SearchWbAndPyCode> SearchSampleWbAndPyCodeList()
		{
			var lstResult = SqlMapper.QueryForList<SearchWbAndPyCode>("DictSample.SearchWbAndPyCode", null);
			return lstResult;
		}
		public IList<DictType> GetDictSample()
		{
			var lstResult = SqlMapper.QueryForList<DictType>("DictSample.GetDictSample", null);
			return lstResult;
		}
		public IList<GetDictSampleInfo> GetDictSampleInfo(string SampleName = "")
		{
			IDictionary dic = new Hashtable();
			dic.Add("SampleName", SampleName);
			var lsFomart = SqlMapper.QueryForList<GetDictSampleInfo>("DictSample.GetDictSampleInfo", dic);
			return lsFomart;

		}
		public string SearchSingleInfoSampleNameById(int Id)
		{
			// A missing row comes back as null, and the cast passes that null to the caller.
			var lstResult = (String)SqlMapper.QueryForObject("DictSample.SearchSingleInfoSampleNameById",Id);
			return lstResult;
		}
		public IList<GetAllSampleFomartInfo> GetAllSampleFomartInfo(string SampleName = "", string PySampleName = "", short AddFomart = 1, IList<int> SampleId=null, long FeeId = -1)
		{
			IDictionary dic = new Hashtable();
			dic.Add("SampleName", SampleName);
			dic.Add("PySampleName", PySampleName);
			dic.Add("AddFomart", AddFomart);
			// A null SampleId is stored as a null value under its key; Hashtable accepts null
			// values.
			dic.Add("SampleId", SampleId);
			dic.Add("FeeId", FeeId);
			var lsFomart = SqlMapper.QueryForList<GetAllSampleFomartInfo>("DictSample.GetAllSampleFomartInfo", dic);
			return lsFomart;
		}
		public short GetSampleTypeById(int Id)
		{
			// This is an unboxing cast, so it throws if no row is found or if the provider returns
			// a type other than a boxed short.
			var lsFomart =(short) SqlMapper.QueryForObject("DictSample.GetSampleTypeById",Id);
			return lsFomart;
		}
	}

}
