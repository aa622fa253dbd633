/*
 * Maps ReportImgeSample operations onto the iBATIS.NET statements named in SqlMap.config through
 * the SqlMapper inherited from the base class. Each method makes exactly one mapper call, passing
 * an id, an id list, a sample object or a Hashtable, and returns the mapper's result unchanged. No
 * transaction is opened here.
 */
using System;
using System.Collections.Generic;

using Data.Model;
using Data.Common;

using IBatisNet.Common;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using System.Collections;
using Newtonsoft.Json;

namespace Data.DAO
{
   public class ReportImgeSampleDAO : BaseIBatisDao
    {
        public ReportImgeSampleDAO()
            : base("SqlMap.config")
        {

        }

        public ReportImgeSample SearchSingleReportImgeSample(Int64 Id)
        {
            ReportImgeSample _ReportImgeSample = SqlMapper.QueryForObject<ReportImgeSample>("ReportImgeSample.SearchSingleReportImgeSample", Id);

            return _ReportImgeSample;
        }

        /// <summary>
        /// Returns only PageKey rows; the sample passed in is the filter object whose properties
        /// the statement reads.
        /// </summary>
        public IList<PageKey> SearchReportImgeSampleByWhere(ReportImgeSample _ReportImgeSample)
        {
            IList<PageKey> SearchReportImgeSampleList = SqlMapper.QueryForList<Data.Common.PageKey>("ReportImgeSample.SearchReportImgeSampleByWhere", _ReportImgeSample);

            return SearchReportImgeSampleList;
        }

        public IList<ReportImgeSample> SearchReportImgeSampleByContent(IList<Int64> Ids)
        {
            IList<ReportImgeSample> SearchReportImgeSampleList = SqlMapper.QueryForList<ReportImgeSample>("ReportImgeSample.SearchReportImgeSampleByContent", Ids);

            return SearchReportImgeSampleList;
        }

        /// <summary>
        /// Returns the affected-row count, so 0 means no row matched.
        /// </summary>
        public int UpdateReportImgeSample(ReportImgeSample _ReportImgeSample)
        {
            return SqlMapper.Update("ReportImgeSample.UpdateReportImgeSample", _ReportImgeSample);
        }

        public void InsertReportImgeSample(ReportImgeSample _ReportImgeSample)
        {
            SqlMapper.Insert("ReportImgeSample.InsertReportImgeSample", _ReportImgeSample);
        }

        public int SearchReportImgeSampleCount(IList<Int64> Ids)
        {
            return SqlMapper.QueryForObject<int>("ReportImgeSample.SearchReportImgeSampleCount", Ids);
        }

        public IList<ReportImgeSample> SearchReportImgeSampleById(IList<Int64> Ids)
        {
            IList<ReportImgeSample> LastResult = SqlMapper.QueryForList<ReportImgeSample>("ReportImgeSample.SearchReportImgeSampleById", Ids);

            return LastResult;
        }

        /// <summary>
        /// Every argument goes into one Hashtable under its own name, so the keys must match the
        /// statement's parameter names. Status, OperaDepId and Type travel as lists, each a set of
        /// accepted values, while the three ids and OperaId are single values.
        /// </summary>
        public int CheckReportImgeSampleExists(Int64 Id, Int64 ReportBarcodeId, Int64 ImgeLogId, IList<Int16> Status, Int64 OperaId, IList<int> OperaDepId, IList<Int16> Type)
        {
            IDictionary Pram = new Hashtable();

            Pram.Add("Id", Id);
            Pram.Add("ReportBarcodeId", ReportBarcodeId);
            Pram.Add("ImgeLogId", ImgeLogId);
            Pram.Add("Status", Status);
            Pram.Add("OperaId", OperaId);
            Pram.Add("OperaDepId", OperaDepId);
            Pram.Add("Type", Type);

            return SqlMapper.QueryForObject<int>("ReportImgeSample.CheckReportImgeSampleExists", Pram);
        }
    }
}
