/*
 * Wraps iBATIS.NET mapped statements in the InfInspSynch namespace. These cover single and id-list
 * reads, insert and update of InfInspSynch objects, and queries that return separate result types
 * for send, machine, sign, no-sign, fee and pathology data. Filter methods pack their arguments
 * into a Hashtable keyed by parameter name, pass it to the inherited SqlMapper and return its
 * result as is. No method here opens a transaction, so each call stands alone unless the caller
 * already holds one.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using IBatisNet.Common.Utilities;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.DataMapper.MappedStatements;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    public class InfInspSynchDAO : BaseIBatisDao
    {
        public InfInspSynchDAO()
            : base("SqlMap.config")
        {
        }

        public InfInspSynch SearchSingleInfInspSynch(long Id)
        {
            InfInspSynch iinfinspsynch = SqlMapper.QueryForObject<InfInspSynch>("InfInspSynch.SearchSingleInfInspSynch", Id);
            return iinfinspsynch;
        }
        /// <summary>
        /// The filter entity is the parameter object, and the result comes back as PageKey items,
        /// not InfInspSynch objects.
        /// </summary>
        public IList<PageKey> SearchInfInspSynchByWhere(InfInspSynch _InfInspSynch)
        {
            IList<PageKey> iinfinspsynchList = SqlMapper.QueryForList<PageKey>("InfInspSynch.SearchInfInspSynchByWhere", _InfInspSynch);
            return iinfinspsynchList;
        }
        /// <summary>
        /// The id list is the whole parameter object here and in SearchInfInspSynchCount and
        /// SearchInfInspSynchById.
        /// </summary>
        public IList<InfInspSynch> SearchInfInspSynchByContent(IList<long> Ids)
        {
            IList<InfInspSynch> iinfinspsynchList = SqlMapper.QueryForList<InfInspSynch>("InfInspSynch.SearchInfInspSynchByContent", Ids);
            return iinfinspsynchList;
        }
        public int UpdateInfInspSynch(InfInspSynch _InfInspSynch)
        {
            return SqlMapper.Update("InfInspSynch.UpdateInfInspSynch", _InfInspSynch);
        }
        public void InsertInfInspSynch(InfInspSynch _InfInspSynch)
        {
            SqlMapper.Insert("InfInspSynch.InsertInfInspSynch", _InfInspSynch);
        }

        public int SearchInfInspSynchCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("InfInspSynch.SearchInfInspSynchCount", Ids);
        }
        public IList<InfInspSynch> SearchInfInspSynchById(IList<long> Ids)
        {
            IList<InfInspSynch> iinfinspsynchList = SqlMapper.QueryForList<InfInspSynch>("InfInspSynch.SearchInfInspSynchById", Ids);
            return iinfinspsynchList;
        }


        /// <summary>
        /// Returns the count for one id and lists of SoftId and Type, in a single query with no
        /// TimeLimit fallback, unlike the relation check.
        /// </summary>
        public int CheckInfInspSynchExists(long Id, IList<int> SoftId, IList<short> Type)
        {
            IDictionary readDic = new Hashtable();

            readDic.Add("Id", Id);
            readDic.Add("SoftId", SoftId);
            readDic.Add("Type", Type);
            return SqlMapper.QueryForObject<int>("InfInspSynch.CheckInfInspSynchExists", readDic);
        }

        /// <summary>
        /// limitDate is passed through as given; no default or conversion is applied here.
        /// </summary>
        public IList<InfInspSynch> GetInfInspSynchInfo(long Id, IList<int> SoftId, IList<short> Type, DateTime limitDate)
        {
            IDictionary readDic = new Hashtable();

            readDic.Add("Id", Id);
            readDic.Add("SoftId", SoftId);
            readDic.Add("Type", Type);
            readDic.Add("limitDate", limitDate);
            return SqlMapper.QueryForList<InfInspSynch>("InfInspSynch.GetInfInspSynchInfo", readDic);
        }
        /// <summary>
        /// Inserts one item per call and opens no transaction. Returns 1 whenever no exception
        /// escapes, even for an empty list; a null list throws from foreach.
        /// </summary>
        public int InsertInfInspSynch(IList<InfInspSynch> _Insert)
        {
            foreach (InfInspSynch synch in _Insert)
            {
                SqlMapper.Insert("InfInspSynch.InsertInfInspSynch", synch);
            }
            return 1;
        }
        /// <summary>
        /// Count travels as a plain parameter beside the four filters, so any limit it places on
        /// the rows is applied by the mapped statement.
        /// </summary>
        public IList<GetSendSynchInfo> GetSendSynchInfo(short PatientType, int SoftId, int Count, short SoftHsp, short SoftDealers)
        {
            IDictionary readDic = new Hashtable();

            readDic.Add("PatientType", PatientType);
            readDic.Add("SoftId", SoftId);
            readDic.Add("Count", Count);
            readDic.Add("SoftHsp", SoftHsp);
            readDic.Add("SoftDealers", SoftDealers);
            return SqlMapper.QueryForList<GetSendSynchInfo>("InfInspSynch.GetSendSynchInfo", readDic);
        }
        /// <summary>
        /// Takes only PatientType and SoftId, the same pair GetSignSynchInfo uses.
        /// </summary>
        public IList<GetMachineSynchInfo> GetMachineSynchInfo(short PatientType, int SoftId)
        {
            IDictionary readDic = new Hashtable();

            readDic.Add("PatientType", PatientType);
            readDic.Add("SoftId", SoftId);
            return SqlMapper.QueryForList<GetMachineSynchInfo>("InfInspSynch.GetMachineSynchInfo", readDic);
        }
        public IList<GetSignSynchInfo> GetSignSynchInfo(short PatientType, int SoftId)
        {
            IDictionary readDic = new Hashtable();

            readDic.Add("PatientType", PatientType);
            readDic.Add("SoftId", SoftId);
            return SqlMapper.QueryForList<GetSignSynchInfo>("InfInspSynch.GetSignSynchInfo", readDic);
        }
        /// <summary>
        /// Runs through SqlMapper.Update and returns its affected row count; the RelationId list
        /// and Type go together in one Hashtable.
        /// </summary>
        public int DelSynchInfoByRelationId(IList<string> RelationId, short Type)
        {
            IDictionary readDic = new Hashtable();

            readDic.Add("RelationId", RelationId);
            readDic.Add("Type", Type);
            return SqlMapper.Update("InfInspSynch.DelSynchInfoByRelationId", readDic);
        }
        /// <summary>
        /// Status is a list, so several status values can be passed in one call.
        /// </summary>
        public IList<GetNoSignInfo> GetNoSignInfo(int HspId, int SoftId, IList<short> Status)
        {
            IDictionary readDic = new Hashtable();

            readDic.Add("HspId", HspId);
            readDic.Add("SoftId", SoftId);
            readDic.Add("Status", Status);
            return SqlMapper.QueryForList<GetNoSignInfo>("InfInspSynch.GetNoSignInfo", readDic);
        }

        /// <summary>
        /// Takes the same filters as GetNoSignInfo plus SignType.
        /// </summary>
        public IList<GetSignFeeInfo> GetSignFeeInfo(int HspId, int SoftId, IList<short> Status, short SignType)
        {
            IDictionary readDic = new Hashtable();

            readDic.Add("HspId", HspId);
            readDic.Add("SoftId", SoftId);
            readDic.Add("Status", Status);
            readDic.Add("SignType", SignType);
            return SqlMapper.QueryForList<GetSignFeeInfo>("InfInspSynch.GetSignFeeInfo", readDic);
        }

        /// <summary>
        /// Although only SoftId is needed, it is still wrapped in a Hashtable so the statement
        /// reads it by the SoftId key.
        /// </summary>
        public IList<GetReportPathologyInfo> GetReportPathologyInfo(int SoftId)
        {
            IDictionary readDic = new Hashtable();

            readDic.Add("SoftId", SoftId);
            return SqlMapper.QueryForList<GetReportPathologyInfo>("InfInspSynch.GetReportPathologyInfo", readDic);
        }
    }
}
