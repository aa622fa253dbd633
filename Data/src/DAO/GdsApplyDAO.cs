/*
 * Wraps named iBATIS.NET statements in the GdsApply map for reading and writing GdsApply records.
 * Each method passes SqlMapper either its argument as is or a Hashtable of named parameters, and
 * returns the mapped result. Most methods are single calls that share nothing but the mapper taken
 * from BaseIBatisDao. The three-argument UpdateGdsApply is the exception: inside one transaction
 * it runs an apply update, an optional GdsProduct update and a GdsLog insert. It stops at the
 * first failed step and reports which step failed through a numeric code.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    public class GdsApplyDAO : BaseIBatisDao
    {
        /// <summary>
        /// Every DAO here is built on SqlMap.config, so every statement id below must resolve
        /// against that configuration.
        /// </summary>
        public GdsApplyDAO()
            : base("SqlMap.config")
        { }
        #region 查询
        /// <summary>
        /// The Hashtable keys must match the parameter names the mapped statement reads. TimeLimit
        /// is "Cache" when callers omit it, and QueryForObject yields null when no row matches.
        /// </summary>
        public GdsApply SearchSingleGdsApply(Int64 Id, string TimeLimit = "Cache")
        {
            IDictionary dic = new Hashtable();
            dic.Add("Id", Id);
            dic.Add("TimeLimit", TimeLimit);
            GdsApply _GdsApply = SqlMapper.QueryForObject<GdsApply>("GdsApply.SearchSingleGdsApply", dic);
            return _GdsApply;
        }
        /// <summary>
        /// The filter object's properties feed the statement, and what comes back is PageKey rows,
        /// not full GdsApply records.
        /// </summary>
        public IList<PageKey> SearchGdsApplyByWhere(GdsApply _GdsApply)
        {
            IList<PageKey> _GdsApplyList = SqlMapper.QueryForList<PageKey>("GdsApply.SearchGdsApplyByWhere", _GdsApply);
            return _GdsApplyList;
        }
        public IList<GdsApply> SearchGdsApplyByContent(IList<Int64> Ids)
        {
            IList<GdsApply> _GdsApplyList = SqlMapper.QueryForList<GdsApply>("GdsApply.SearchGdsApplyByContent", Ids);
            return _GdsApplyList;
        }

        /// <summary>
        /// Returns the affected-row count from iBATIS without checking it. Unlike the transactional
        /// overload, it writes no log.
        /// </summary>
        public int UpdateGdsApply(GdsApply _GdsApply)
        {
            return SqlMapper.Update("GdsApply.UpdateGdsApply", _GdsApply);
        }

        /// <summary>
        /// The value returned by Insert is discarded, so any generated key can only be read back
        /// from the object, and only if the statement sets it.
        /// </summary>
        public void InsertGdsApply(GdsApply _GdsApply)
        {
            SqlMapper.Insert("GdsApply.InsertGdsApply", _GdsApply);
        }

        public int SearchGdsApplyCount(IList<Int64> Ids)
        {
            return SqlMapper.QueryForObject<int>("GdsApply.SearchGdsApplyCount", Ids);
        }

        public IList<GdsApply> SearchGdsApplyById(IList<Int64> Ids)
        {
            IList<GdsApply> _GdsApplyList = SqlMapper.QueryForList<GdsApply>("GdsApply.SearchGdsApplyById", Ids);
            return _GdsApplyList;
        }

        /// <summary>
        /// Builds the same nine keys as GetGdsApplyInfo but returns a single int. List filters may
        /// be null, since a Hashtable stores null values; Add throws only on a repeated key.
        /// </summary>
        public Int32 CheckGdsApplyExists(Int64 Id, IList<Int32> GdsBasisId, Int64 ProductId, Int64 AuditId, IList<Int16> Status, Int64 CreateId, Int64 ApplyId, IList<Int32> ProfId, IList<Int32> DepId)
        {
            IDictionary dic = new Hashtable();
            dic.Add("Id", Id);
            dic.Add("GdsBasisId", GdsBasisId);
            dic.Add("ProductId", ProductId);
            dic.Add("AuditId", AuditId);
            dic.Add("Status", Status);
            dic.Add("CreateId", CreateId);
            dic.Add("ApplyId", ApplyId);
            dic.Add("ProfId", ProfId);
            dic.Add("DepId", DepId);
            return SqlMapper.QueryForObject<int>("GdsApply.CheckGdsApplyExists", dic);
        }

        public IList<GdsApply> GetGdsApplyInfo(Int64 Id, IList<Int32> GdsBasisId, Int64 ProductId, Int64 AuditId, IList<Int16> Status, Int64 CreateId, Int64 ApplyId, IList<Int32> ProfId, IList<Int32> DepId)
        {
            IDictionary dic = new Hashtable();
            dic.Add("Id", Id);
            dic.Add("GdsBasisId", GdsBasisId);
            dic.Add("ProductId", ProductId);
            dic.Add("AuditId", AuditId);
            dic.Add("Status", Status);
            dic.Add("CreateId", CreateId);
            dic.Add("ApplyId", ApplyId);
            dic.Add("ProfId", ProfId);
            dic.Add("DepId", DepId);
            return SqlMapper.QueryForList<GdsApply>("GdsApply.GetGdsApplyInfo", dic);
        }

        /// <summary>
        /// The parameters become twelve map keys. FlagDelete is 0 and TimeKey is "CreateTime" when
        /// they are omitted.
        /// </summary>
        public IList<GetApplyInfoByGdsBasisStatus> GetApplyInfoByGdsBasisStatus(String BeginTime, String EndTime, Int32 GdsBasisId, Int32 ProfId, Int32 DepId, Int16 Status, String BatchNumber, String Barcode, String FactoryBarcode, String TimeLimit, Int16 FlagDelete = 0, String TimeKey="CreateTime")
        {
            IDictionary dic = new Hashtable();
            dic.Add("BeginTime", BeginTime);
            dic.Add("EndTime", EndTime);
            dic.Add("DepId", DepId);
            dic.Add("GdsBasisId", GdsBasisId);
            dic.Add("Status", Status);
            dic.Add("BatchNumber", BatchNumber);
            dic.Add("Barcode", Barcode);
            dic.Add("ProfId", ProfId);
            dic.Add("FactoryBarcode", FactoryBarcode);
            dic.Add("TimeLimit", TimeLimit);
            dic.Add("FlagDelete", FlagDelete);
            dic.Add("TimeKey", TimeKey);
            IList<GetApplyInfoByGdsBasisStatus> _GetApplyInfoByGdsBasisStatusList = SqlMapper.QueryForList<GetApplyInfoByGdsBasisStatus>("GdsApply.GetApplyInfoByGdsBasisStatus", dic);
            return _GetApplyInfoByGdsBasisStatusList;
        }

        /// <summary>
        /// Runs the apply update, the optional product update and the log insert as one unit.
        /// Returns 1 on commit, -2 if the apply update does not touch exactly one row, -3 if the
        /// product update does not, -5 if the new log is not counted back exactly once, and -1 if
        /// any step throws.
        /// </summary>
        public int UpdateGdsApply(GdsApply updateGdsApply, GdsProduct updateGdsProduct, GdsLog insertGdsLog)
        {
            ISqlMapSession openConnection;
            // If the mapper already holds a local session, the transaction reuses it without
            // opening a connection; otherwise BeginTransaction(true) opens one.
            if (SqlMapper.LocalSession != null)
            {
                openConnection = SqlMapper.BeginTransaction(false);
            }
            else
            {
                openConnection = SqlMapper.BeginTransaction(true);
            }
            // returnCode gates each later step. Once a step sets it below 1, every remaining if is
            // skipped and nothing is committed.
            Int16 returnCode = 1;
            Int32 executeCode = 0;
            try
            {
                if (returnCode.Equals(1))
                {
                    executeCode = 0;
                    executeCode += SqlMapper.Update("GdsApply.UpdateGdsApply", updateGdsApply);
                    if (!executeCode.Equals(1))
                    {
                        openConnection.RollBackTransaction(false);
                        returnCode = -2;
                    }
                }
                // An Id of -1 on updateGdsProduct skips this step. For example, Id -1 goes
                // straight to the log insert, while any other Id must update exactly one row.
                if (returnCode.Equals(1) && (!updateGdsProduct.Id.Equals(-1L)))
                {
                    executeCode = 0;
                    executeCode += SqlMapper.Update("GdsProduct.UpdateGdsProduct", updateGdsProduct);
                    if (!executeCode.Equals(1))
                    {
                        openConnection.RollBackTransaction(false);
                        returnCode = -3;
                    }
                }
                if (returnCode.Equals(1))
                {
                    executeCode = 0;
                    SqlMapper.Insert("GdsLog.InsertGdsLog", insertGdsLog);
                    // This count relies on Insert having written the new key into insertGdsLog.Id.
                    // Any count other than 1 for that Id ends the call with -5.
                    IList<long> Ids = new List<long>();
                    Ids.Add(insertGdsLog.Id);
                    executeCode = SqlMapper.QueryForObject<int>("GdsLog.SearchGdsLogCount", Ids);
                    if (!executeCode.Equals(1))
                    {
                        openConnection.RollBackTransaction(false);
                        returnCode = -5;
                    }
                }
                if (returnCode.Equals(1))
                {
                    openConnection.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any exception, including one from dereferencing a null argument above, rolls
                // back the transaction and returns -1.
                openConnection.RollBackTransaction(false);
                returnCode = -1;
            }
            finally
            {
                // Complete runs on every path, success or failure, to finish the session begun
                // above.
                openConnection.Complete();
            }
            return returnCode;
        }
        #endregion

        /// <summary>
        /// ProductId is a list, so one call looks up several products; TimeLimit has no default
        /// here.
        /// </summary>
        public IList<GetApplyInfoByProductId> GetApplyInfoByProductId(IList<Int64> ProductId, String TimeLimit)
        {
            IDictionary dic = new Hashtable();
            dic.Add("ProductId", ProductId);
            dic.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<GetApplyInfoByProductId>("GdsApply.GetApplyInfoByProductId", dic);
        }
    }
}
