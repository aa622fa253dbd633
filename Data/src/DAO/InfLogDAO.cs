/*
 * Wraps iBATIS.NET mapped statements in the InfLog namespace for reading, inserting and updating
 * InfLog objects. Filters reach the inherited SqlMapper either as a bare id list or in a Hashtable
 * keyed by parameter name. Each method that returns a value gives back the mapper's result
 * unchanged.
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
    public class InfLogDAO : BaseIBatisDao
    {
        public InfLogDAO()
            : base("SqlMap.config")
        {
        }

        public InfLog SearchSingleInfLog(long Id)
        {
            InfLog iinflog = SqlMapper.QueryForObject<InfLog>("InfLog.SearchSingleInfLog", Id);
            return iinflog;
        }
        /// <summary>
        /// All eight arguments are added, so every key is present even when a caller passes null
        /// strings. BeginTime, EndTime and TimeLimit stay strings and are not parsed here.
        /// </summary>
        public IList<PageKey> SearchInfLogByWhere(long Id, short Type, string SubmitData, string BackData, string RelationId, string BeginTime, string EndTime, string TimeLimit)
        {
            IDictionary readDic = new Hashtable();
            readDic.Add("Id", Id);
            readDic.Add("Type", Type);
            readDic.Add("SubmitData", SubmitData);
            readDic.Add("BackData", BackData);
            readDic.Add("RelationId", RelationId);
            readDic.Add("BeginTime", BeginTime);
            readDic.Add("EndTime", EndTime);
            readDic.Add("TimeLimit", TimeLimit);

            IList<PageKey> iinflogList = SqlMapper.QueryForList<PageKey>("InfLog.SearchInfLogByWhere", readDic);
            return iinflogList;
        }
        /// <summary>
        /// Unlike the other content searches, the ids travel inside a Hashtable together with
        /// TimeLimit, and rows come back as BasSimpleInfLog rather than InfLog.
        /// </summary>
        public IList<BasSimpleInfLog> SearchInfLogByContent(IList<long> Ids, string TimeLimit)
        {
            IDictionary readDic = new Hashtable();
            readDic.Add("Ids", Ids);
            readDic.Add("TimeLimit", TimeLimit);

            IList<BasSimpleInfLog> iinflogList = SqlMapper.QueryForList<BasSimpleInfLog>("InfLog.SearchInfLogByContent", readDic);
            return iinflogList;
        }
        public int UpdateInfLog(InfLog _InfLog)
        {
            return SqlMapper.Update("InfLog.UpdateInfLog", _InfLog);
        }
        public void InsertInfLog(InfLog _InfLog)
        {
            SqlMapper.Insert("InfLog.InsertInfLog", _InfLog);
        }

        /// <summary>
        /// The bare id list is the parameter object, as in SearchInfLogById.
        /// </summary>
        public int SearchInfLogCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("InfLog.SearchInfLogCount", Ids);
        }
        public IList<InfLog> SearchInfLogById(IList<long> Ids)
        {
            IList<InfLog> iinflogList = SqlMapper.QueryForList<InfLog>("InfLog.SearchInfLogById", Ids);
            return iinflogList;
        }


        /// <summary>
        /// Takes one id and a list of Type values, the same pair GetInfLogInfo uses, but returns a
        /// count instead of rows.
        /// </summary>
        public int CheckInfLogExists(long Id, IList<short> Type)
        {
            IDictionary readDic = new Hashtable();

            readDic.Add("Id", Id);
            readDic.Add("Type", Type);
            return SqlMapper.QueryForObject<int>("InfLog.CheckInfLogExists", readDic);
        }
        public IList<InfLog> GetInfLogInfo(long Id, IList<short> Type)
        {
            IDictionary readDic = new Hashtable();

            readDic.Add("Id", Id);
            readDic.Add("Type", Type);

            return SqlMapper.QueryForList<InfLog>("InfLog.GetInfLogInfo", readDic);
        }
    }
}
