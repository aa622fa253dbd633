/*
 * Gives callers typed methods over the TatSample statements of an iBATIS SQL map. Each method
 * picks a statement id, hands its arguments to the mapper as the parameter object, and returns
 * what the mapper returns. Single values and lists of Ids are passed as they are. Queries with
 * several arguments pack them into a Hashtable keyed by the names the statements read. Every
 * instance builds its own mapper from SqlMap.config through the base constructor. No method
 * catches exceptions, so mapper errors reach the caller.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper.Exceptions;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    /// <summary>
    /// NOTE:Auto Generated record table: TatSample
    /// 表说明：样本信息
	/// </summary>
    public class TatSampleDAO : BaseIBatisDao
    {
        /// <summary>
        /// The base constructor builds the mapper at once, so a missing or invalid SqlMap.config
        /// fails when the DAO is created, not at the first query.
        /// </summary>
        public TatSampleDAO()
            : base("SqlMap.config")
        {
         
        }

        /// <summary>
        /// Runs the single-object query with Id as the whole parameter; QueryForObject expects at
        /// most one row and maps it to a TatSample.
        /// </summary>
        public TatSample SearchSingleTatSample(long Id)
        {
            TatSample t = SqlMapper.QueryForObject<TatSample>("TatSample.SearchSingleTatSample", Id);
            return t;
        }

        /// <summary>
        /// The whole TatSampleParam is the parameter object, and each result row is mapped to a
        /// PageKey rather than a full TatSample.
        /// </summary>
        public IList<PageKey> SearchTatSampleByWhere(TatSampleParam _TatSampleParam)
        {
            IList<PageKey> t = SqlMapper.QueryForList<PageKey>("TatSample.SearchTatSampleByWhere", _TatSampleParam);
            return t;
        }

        public IList<TatSampleExt> SearchTatSampleByContent(IList<long> Ids, string TimeLimit)
        {
            // The statement reads its inputs by these key names, so renaming a key here without
            // changing the statement breaks the binding. The Ids list is stored under BarcodeId.
            IDictionary param = new Hashtable();
            param.Add("TimeLimit", TimeLimit);
            param.Add("BarcodeId", Ids);
            IList<TatSampleExt> t = SqlMapper.QueryForList<TatSampleExt>("TatSample.SearchTatSampleByContent", param);
            return t;
        }

        /// <summary>
        /// Builds the same two-key map as SearchTatSampleByContent but runs SearchTatSample and
        /// maps rows to plain TatSample instead of TatSampleExt.
        /// </summary>
        public IList<TatSample> SearchTatSample(IList<long> Ids, string TimeLimit)
        {
            IDictionary param = new Hashtable();
            param.Add("TimeLimit", TimeLimit);
            param.Add("BarcodeId", Ids);
            IList<TatSample> t = SqlMapper.QueryForList<TatSample>("TatSample.SearchTatSample", param);
            return t;
        }

        /// <summary>
        /// Takes the same parameter type as SearchTatSampleByWhere but returns full TatSampleExt
        /// rows instead of PageKey rows.
        /// </summary>
        public IList<TatSampleExt> SearchTatSampleByType(TatSampleParam _TatSampleParam)
        {
            IList<TatSampleExt> t = SqlMapper.QueryForList<TatSampleExt>("TatSample.SearchTatSampleByType", _TatSampleParam);
            return t;
        }

        public int UpdateTatSample(TatSample _TatSample)
        {
            // Returns the affected row count reported by the mapper; 0 means the statement matched
            // no row.
            return SqlMapper.Update("TatSample.UpdateTatSample", _TatSample);
        }

        public void InsertTatSample(TatSample _TatSample)
        {
            // The value returned by Insert is discarded.
            SqlMapper.Insert("TatSample.InsertTatSample", _TatSample);
        }

        public int SearchTatSampleCount(IList<long> Ids)
        {
            // The whole Ids list is the parameter object, so the mapped statement decides how the
            // ids are matched and counted.
            return SqlMapper.QueryForObject<int>("TatSample.SearchTatSampleCount", Ids);
        }

        public IList<TatSample> SearchTatSampleById(IList<long> Ids)
        {
            IList<TatSample> t = SqlMapper.QueryForList<TatSample>("TatSample.SearchTatSampleById", Ids);
            return t;
        }

         /// <summary>
         /// Packs eight filters into one map and returns the int the statement yields. List
         /// arguments go in as lists and scalars as single values.
         /// </summary>
         public int CheckTatSampleExists(IList<int> SampleId, IList<short> Sex, IList<short> Age, IList<int> ApplyDep, long ApplyDocId, IList<int> GroupId, long SampleShareId, long BarcodeId)
         {
             IDictionary param = new Hashtable();
             param.Add("SampleId", SampleId);
             param.Add("Sex", Sex);
             param.Add("Age", Age);
             param.Add("ApplyDep", ApplyDep);
             param.Add("ApplyDocId", ApplyDocId);
             param.Add("GroupId", GroupId);
             // The key is ShareId, not SampleShareId, so the statement sees this argument under
             // that name.
             param.Add("ShareId", SampleShareId);
             param.Add("BarcodeId", BarcodeId);

             return SqlMapper.QueryForObject<int>("TatSample.CheckTatSampleExists", param);
         }

         public int DelInfoByReportId(IList<long> Ids)
         {
             // Hands the Ids list straight to the delete statement and returns the number of rows
             // it removed.
             return SqlMapper.Delete("TatSample.DelInfoByReportId", Ids);
         }

         public IList<TatSample> GetInfoByColletionTime(IList<long> Ids)
         {
             return SqlMapper.QueryForList<TatSample>("TatSample.GetInfoByColletionTime", Ids);
         }

         /// <summary>
         /// Builds an eleven-key map. BeginTime and EndTime stay strings, so their format must be
         /// one the statement can use.
         /// </summary>
         public IList<TatSample> GetTatSampleInfo(string BeginTime,string EndTime,long BarcodeId,long ShareId,IList<short> Sex, IList<int> SampleId, IList<short> Age, IList<int> ApplyDep, long ApplyDocId, IList<short> FastFlag, IList<int> ExcuteDep)
         {
             IDictionary param = new Hashtable();
             param.Add("BeginTime", BeginTime);
             param.Add("EndTime", EndTime);
             param.Add("BarcodeId", BarcodeId);
             param.Add("ShareId", ShareId);
             param.Add("Sex", Sex);
             param.Add("SampleId", SampleId);
             param.Add("Age", Age);
             param.Add("ApplyDep", ApplyDep);
             param.Add("ApplyDocId", ApplyDocId);
             param.Add("FastFlag", FastFlag);
             param.Add("ExcuteDep", ExcuteDep);

             // Returns every TatSample row the statement selects with these filters.
             return SqlMapper.QueryForList<TatSample>("TatSample.GetTatSampleInfo", param);
         }
    }
}
