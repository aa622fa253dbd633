/*
 * Wraps iBATIS.NET mapped statements in the InfInspRel namespace for reading and writing
 * InfInspRel objects. It also has one transactional method that updates through InspBarcode,
 * InspApplyGroup and InspBarcodeGroup statements as well. Most methods pack their arguments into a
 * Hashtable keyed by parameter name, run one statement through the inherited SqlMapper and return
 * its result as is. Two lookups rerun the same statement over a widening sequence of TimeLimit
 * values until a nonzero result appears. The single and list inserts open no transaction here,
 * while the four-step update commits or rolls back as one unit and reports a status code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

using IBatisNet.Common.Utilities;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.DataMapper.MappedStatements;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    public class InfInspRelDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes SqlMap.config to BaseIBatisDao, as the other DAOs in this group do.
        /// </summary>
        public InfInspRelDAO()
            : base("SqlMap.config")
        {
        }

        public InfInspRel SearchSingleInfInspRel(long Id)
        {
            InfInspRel iinfinsprel = SqlMapper.QueryForObject<InfInspRel>("InfInspRel.SearchSingleInfInspRel", Id);
            return iinfinsprel;
        }
        /// <summary>
        /// The filter object itself is the parameter object, and the result comes back as PageKey
        /// items rather than InfInspRel objects.
        /// </summary>
        public IList<PageKey> SearchInfInspRelByWhere(InfInspRel _InfInspRel)
        {
            IList<PageKey> iinfinsprelList = SqlMapper.QueryForList<PageKey>("InfInspRel.SearchInfInspRelByWhere", _InfInspRel);
            return iinfinsprelList;
        }
        /// <summary>
        /// The id list is the whole parameter object, not wrapped in a Hashtable;
        /// SearchInfInspRelCount and SearchInfInspRelById pass their lists the same way.
        /// </summary>
        public IList<InfInspRel> SearchInfInspRelByContent(IList<long> Ids)
        {
            IList<InfInspRel> iinfinsprelList = SqlMapper.QueryForList<InfInspRel>("InfInspRel.SearchInfInspRelByContent", Ids);
            return iinfinsprelList;
        }
        /// <summary>
        /// Returns the affected row count, which the transactional overload below requires to be
        /// exactly 1 for this same statement.
        /// </summary>
        public int UpdateInfInspRel(InfInspRel _InfInspRel)
        {
            return SqlMapper.Update("InfInspRel.UpdateInfInspRel", _InfInspRel);
        }
        public void InsertInfInspRel(InfInspRel _InfInspRel)
        {
            SqlMapper.Insert("InfInspRel.InsertInfInspRel", _InfInspRel);
        }

        public int SearchInfInspRelCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("InfInspRel.SearchInfInspRelCount", Ids);
        }
        public IList<InfInspRel> SearchInfInspRelById(IList<long> Ids)
        {
            IList<InfInspRel> iinfinsprelList = SqlMapper.QueryForList<InfInspRel>("InfInspRel.SearchInfInspRelById", Ids);
            return iinfinsprelList;
        }

        /// <summary>
        /// Counts matches for one id and lists of Type, SoftId and RelId, trying TimeLimit values
        /// Cache, Week, Month, 3Month and Year in that order and stopping at the first nonzero
        /// count, so at most five queries run. For example, zero for Cache and Week and 2 for Month
        /// returns 2 without querying 3Month or Year; zero in all five returns 0.
        /// </summary>
        public int CheckInfInspRelExists(long Id, IList<short> Type, IList<int> SoftId, IList<string> RelId)
        {
            int result = 0;
            // One Hashtable is reused for every attempt, and its keys must match the names the
            // mapped statement reads.
            IDictionary readDic = new Hashtable();

            readDic.Add("Id", Id);
            readDic.Add("Type", Type);
            readDic.Add("SoftId", SoftId);
            readDic.Add("RelId", RelId);
            readDic.Add("TimeLimit", "Cache");
            result = SqlMapper.QueryForObject<int>("InfInspRel.CheckInfInspRelExists", readDic);

            if (result.Equals(0))
            {
                // The indexer overwrites the existing TimeLimit entry; calling Add again with the
                // same key would throw ArgumentException.
                readDic["TimeLimit"] = "Week";
                result = SqlMapper.QueryForObject<int>("InfInspRel.CheckInfInspRelExists", readDic);
            }
            if (result.Equals(0))
            {
                readDic["TimeLimit"] = "Month";
                result = SqlMapper.QueryForObject<int>("InfInspRel.CheckInfInspRelExists", readDic);
            }
            if (result.Equals(0))
            {
                readDic["TimeLimit"] = "3Month";
                result = SqlMapper.QueryForObject<int>("InfInspRel.CheckInfInspRelExists", readDic);
            }
            if (result.Equals(0))
            {
                readDic["TimeLimit"] = "Year";
                result = SqlMapper.QueryForObject<int>("InfInspRel.CheckInfInspRelExists", readDic);
            }
            return result;
        }
        public IList<InfInspRel> GetInfInspRelInfo(long Id, IList<short> Type, IList<int> SoftId)
        {
            IDictionary readDic = new Hashtable();

            readDic.Add("Id", Id);
            readDic.Add("Type", Type);
            readDic.Add("SoftId", SoftId);

            return SqlMapper.QueryForList<InfInspRel>("InfInspRel.GetInfInspRelInfo", readDic);
        }
        /// <summary>
        /// Runs one query for the caller's TimeLimit with no fallback, unlike GetIdByTypeSoftRelId.
        /// </summary>
        public long GetIdByTypeSoftRelIdByTime(short Type, int SoftId, string RelId, string TimeLimit)
        {
            long result = 0;
            IDictionary readDic = new Hashtable();

            readDic.Add("Type", Type);
            readDic.Add("SoftId", SoftId);
            readDic.Add("RelId", RelId);
            readDic.Add("TimeLimit", TimeLimit);
            result = SqlMapper.QueryForObject<long>("InfInspRel.GetIdByTypeSoftRelIdByTime", readDic);

            return result;
        }
        /// <summary>
        /// Uses the same widening search as CheckInfInspRelExists, with a sixth value, All, after
        /// Year. A result of 0 counts as not found at each step, so the first nonzero id wins and 0
        /// comes back when all six attempts find nothing. Id is not a filter here, and each filter
        /// is a single value rather than a list.
        /// </summary>
        public long GetIdByTypeSoftRelId(short Type, int SoftId, string RelId)
        {
            long result = 0;
            IDictionary readDic = new Hashtable();

            readDic.Add("Type", Type);
            readDic.Add("SoftId", SoftId);
            readDic.Add("RelId", RelId);
            readDic.Add("TimeLimit", "Cache");
            result = SqlMapper.QueryForObject<long>("InfInspRel.GetIdByTypeSoftRelId", readDic);

            if (result.Equals(0L))
            {
                readDic["TimeLimit"] = "Week";
                result = SqlMapper.QueryForObject<long>("InfInspRel.GetIdByTypeSoftRelId", readDic);
            }
            if (result.Equals(0L))
            {
                readDic["TimeLimit"] = "Month";
                result = SqlMapper.QueryForObject<long>("InfInspRel.GetIdByTypeSoftRelId", readDic);
            }
            if (result.Equals(0L))
            {
                readDic["TimeLimit"] = "3Month";
                result = SqlMapper.QueryForObject<long>("InfInspRel.GetIdByTypeSoftRelId", readDic);
            }
            if (result.Equals(0L))
            {
                readDic["TimeLimit"] = "Year";
                result = SqlMapper.QueryForObject<long>("InfInspRel.GetIdByTypeSoftRelId", readDic);
            }
            if (result.Equals(0L))
            {
                readDic["TimeLimit"] = "All";
                result = SqlMapper.QueryForObject<long>("InfInspRel.GetIdByTypeSoftRelId", readDic);
            }
            return result;
        }
        /// <summary>
        /// No TimeLimit key is set, so this runs a single query with no window search.
        /// </summary>
        public String GetRelIdByTypeSoftId(short Type, int SoftId,long Id)
        {
            IDictionary readDic = new Hashtable();

            readDic.Add("Type", Type);
            readDic.Add("SoftId", SoftId);
            readDic.Add("Id", Id);
            return SqlMapper.QueryForObject<String>("InfInspRel.GetRelIdByTypeSoftId", readDic);
        }
        /// <summary>
        /// Inserts each item with its own call and opens no transaction, so an exception partway
        /// through does not by itself undo earlier inserts. Returns 1 whenever no exception
        /// escapes, including for an empty list; a null list throws from foreach.
        /// </summary>
        public int InsertInfInspRel(IList<InfInspRel> _Insert)
        {
            foreach (InfInspRel rel in _Insert)
            {
                SqlMapper.Insert("InfInspRel.InsertInfInspRel", rel);
            }
            return 1;
        }

        /// <summary>
        /// PrintFlag defaults to -1 and is always added, so the statement receives -1 rather than a
        /// missing key when the caller omits it.
        /// </summary>
        public IList<SimpleInfInspRel> GetInspRelByApplyGroupId(IList<short> Status, int SoftId, short InspSynchType, short PrintFlag = -1)
        {
            IDictionary readDic = new Hashtable();

            readDic.Add("Status", Status);
            readDic.Add("SoftId", SoftId);
            readDic.Add("InspSynchType", InspSynchType);
            readDic.Add("PrintFlag", PrintFlag);
            return SqlMapper.QueryForList<SimpleInfInspRel>("InfInspRel.GetInspRelByApplyGroupId", readDic);
        }
        
        public IList<String> GetListRelIdByTypeSoftId(short Type, int SoftId)
        {
            IDictionary readDic = new Hashtable();

            readDic.Add("Type", Type);
            readDic.Add("SoftId", SoftId);
            return SqlMapper.QueryForList<String>("InfInspRel.GetListRelIdByTypeSoftId", readDic);
        }


        /// <summary>
        /// HisApply写入Rel补条码
        /// </summary>
        /// <param name="_InfInspRel"></param>
        /// <param name="_InspBarcode"></param>
        /// <param name="oldApplyGroupId"></param>
        /// <returns></returns>
        public int UpdateInfInspRel(InfInspRel _InfInspRel, InspBarcode _InspBarcode, IList<long> oldApplyGroupId)
        {
            // Returns 1 on commit, or a negative code for the first failure. The codes are -2 when
            // the InfInspRel update does not touch exactly one row and -3 for the same check on
            // InspBarcode. They are -9 or -10 when the apply-group or barcode-group status update
            // touches a number of rows other than oldApplyGroupId.Count, and -1 for any exception.
            ISqlMapper localMapper = SqlMapper;
            ISqlMapSession localSession = null;

            short success = 1;
            int effectRow = 0;
            // With no local session, true asks BeginTransaction to open a connection; otherwise
            // the existing session's connection is reused.
            if (localMapper.LocalSession == null)
            {
                localSession = localMapper.BeginTransaction(true);
            }
            else
            {
                localSession = localMapper.BeginTransaction(false);
            }

            // Each block runs only while success is still 1, so after the first failure and
            // rollback the later updates are skipped and the commit never runs.
            try
            {
                //InfInspRel
                if (success.Equals((short)1) && _InfInspRel != null)
                {
                    effectRow = 0;
                    effectRow += localMapper.Update("InfInspRel.UpdateInfInspRel", _InfInspRel);
                    if (!effectRow.Equals(1))
                    {
                        // false keeps the connection open until the finally block runs.
                        localSession.RollBackTransaction(false);
                        success = -2;
                    }
                }

                if (success.Equals((short)1) && _InspBarcode != null)
                {
                    effectRow = 0;
                    effectRow += localMapper.Update("InspBarcode.UpdateInspBarcode", _InspBarcode);
                    if (!effectRow.Equals(1))
                    {
                        localSession.RollBackTransaction(false);
                        success = -3;
                    }
                }

                // A null oldApplyGroupId throws here only if the earlier steps succeeded; the
                // catch then rolls back and returns -1. An empty list skips both status updates.
                if (success.Equals((short)1) && oldApplyGroupId.Count > 0)
                {
                    //更新医嘱状态
                    effectRow = localMapper.Update("InspApplyGroup.UpdateStatus1ByApplyGroupId", oldApplyGroupId);
                    // The updated row count must equal the number of ids: with three ids and two
                    // rows updated, the transaction rolls back and -9 is returned.
                    if (!effectRow.Equals(oldApplyGroupId.Count))
                    {
                        localSession.RollBackTransaction(false);
                        success = -9;
                    }
                }

                if (success.Equals((short)1) && oldApplyGroupId.Count > 0)
                {
                    //更新条码组状态
                    effectRow = localMapper.Update("InspBarcodeGroup.UpdateInspBarcodeGroupStatusByApplyGroupId", oldApplyGroupId);
                    if (!effectRow.Equals(oldApplyGroupId.Count))
                    {
                        localSession.RollBackTransaction(false);
                        success = -10;
                    }
                }

                // With both objects null and an empty id list, nothing is updated but the commit
                // still runs and 1 is returned.
                if (success.Equals((short)1))
                {
                    localSession.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any throwing call in the try block runs while success is still 1, including a
                // rollback call, which runs before the code is set, so -1 never hides an earlier
                // code.
                localSession.RollBackTransaction(false);
                success = -1;
            }
            finally
            {
                // Complete runs on every path: after commit, after a rollback and after the catch.
                localSession.Complete();
            }
            // The short status is widened to int, and its values range from -10 to 1.
            return success;
        }
        /// <summary>
        /// Runs one query for the caller's TimeLimit and a list of RelIds, with no fallback to
        /// other windows.
        /// </summary>
        public IList<SimpleInfInspRel> GetListIdByTypeSoftRelId(String TimeLimit, short Type, int SoftId, IList<string> RelId)
        {
            IDictionary readDic = new Hashtable();

            readDic.Add("Type", Type);
            readDic.Add("SoftId", SoftId);
            readDic.Add("RelId", RelId);
            readDic.Add("TimeLimit", TimeLimit);

            return SqlMapper.QueryForList<SimpleInfInspRel>("InfInspRel.GetListIdByTypeSoftRelId", readDic);
        }

        public IList<GetInspRelBarcode> GetInspRelBarcode(long ApplyId, int SoftId)
        {
            IDictionary readDic = new Hashtable();

            readDic.Add("ApplyId", ApplyId);
            readDic.Add("SoftId", SoftId);
            return SqlMapper.QueryForList<GetInspRelBarcode>("InfInspRel.GetInspRelBarcode", readDic);
        }

    }
}
