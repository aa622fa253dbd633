/*
 * Wraps named iBATIS.NET statements in the GdsBack map for reading and writing GdsBack records. It
 * builds a Hashtable of named parameters wherever a statement takes several filters. It follows
 * the GdsApply pattern, but its filter methods add ProfProductId, OutId and BackId keys. The
 * four-argument UpdateGdsBack runs up to three updates and a batch of GdsLog inserts in one
 * transaction. It checks each step's row count and commits only if every step succeeded.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO
{
    public class GdsBackDAO : BaseIBatisDao
    {
        public GdsBackDAO()
            : base("SqlMap.config")
        { }
        #region 查询
        /// <summary>
        /// TimeLimit is "Cache" when callers omit it, and QueryForObject yields null when no row
        /// matches.
        /// </summary>
        public GdsBack SearchSingleGdsBack(Int64 Id, string TimeLimit = "Cache")
        {
            IDictionary dic = new Hashtable();
            dic.Add("Id", Id);
            dic.Add("TimeLimit", TimeLimit);
            GdsBack _GdsBack = SqlMapper.QueryForObject<GdsBack>("GdsBack.SearchSingleGdsBack", dic);
            return _GdsBack;
        }
        public IList<PageKey> SearchGdsBackByWhere(GdsBack _GdsBack)
        {
            IList<PageKey> _GdsBackList = SqlMapper.QueryForList<PageKey>("GdsBack.SearchGdsBackByWhere", _GdsBack);
            return _GdsBackList;
        }
        public IList<GdsBack> SearchGdsBackByContent(IList<Int64> Ids)
        {
            IList<GdsBack> _GdsBackList = SqlMapper.QueryForList<GdsBack>("GdsBack.SearchGdsBackByContent", Ids);
            return _GdsBackList;
        }

        /// <summary>
        /// Returns the affected-row count unchecked. The transactional overload is the one that
        /// validates rows and writes logs.
        /// </summary>
        public int UpdateGdsBack(GdsBack _GdsBack)
        {
            return SqlMapper.Update("GdsBack.UpdateGdsBack", _GdsBack);
        }

        public void InsertGdsBack(GdsBack _GdsBack)
        {
            SqlMapper.Insert("GdsBack.InsertGdsBack", _GdsBack);
        }

        /// <summary>
        /// The Id list goes to the statement as the whole parameter, and the result is a single
        /// count.
        /// </summary>
        public int SearchGdsBackCount(IList<Int64> Ids)
        {
            return SqlMapper.QueryForObject<int>("GdsBack.SearchGdsBackCount", Ids);
        }

        public IList<GdsBack> SearchGdsBackById(IList<Int64> Ids)
        {
            IList<GdsBack> _GdsBackList = SqlMapper.QueryForList<GdsBack>("GdsBack.SearchGdsBackById", Ids);
            return _GdsBackList;
        }

        /// <summary>
        /// Builds the same eleven keys as GetGdsBackInfo but returns a single int instead of rows.
        /// The list filters may be null, since a Hashtable stores null values.
        /// </summary>
        public Int32 CheckGdsBackExists(Int64 Id, IList<Int32> GdsBasisId, Int64 ProductId, Int64 ProfProductId, Int64 AuditId, IList<Int16> Status, Int64 CreateId, IList<Int32> ProfId, IList<Int32> DepId, Int64 OutId, Int64 BackId)
        {
            IDictionary dic = new Hashtable();
            dic.Add("Id", Id);
            dic.Add("GdsBasisId", GdsBasisId);
            dic.Add("ProductId", ProductId);
            dic.Add("ProfProductId", ProfProductId);
            dic.Add("AuditId", AuditId);
            dic.Add("Status", Status);
            dic.Add("CreateId", CreateId);
            dic.Add("ProfId", ProfId);
            dic.Add("DepId", DepId);
            dic.Add("OutId", OutId);
            dic.Add("BackId", BackId);
            return SqlMapper.QueryForObject<int>("GdsBack.CheckGdsBackExists", dic);
        }

        public IList<GdsBack> GetGdsBackInfo(Int64 Id, IList<Int32> GdsBasisId, Int64 ProductId, Int64 ProfProductId, Int64 AuditId, IList<Int16> Status, Int64 CreateId, IList<Int32> ProfId, IList<Int32> DepId, Int64 OutId, Int64 BackId)
        {
            IDictionary dic = new Hashtable();
            dic.Add("Id", Id);
            dic.Add("GdsBasisId", GdsBasisId);
            dic.Add("ProductId", ProductId);
            dic.Add("ProfProductId", ProfProductId);
            dic.Add("AuditId", AuditId);
            dic.Add("Status", Status);
            dic.Add("CreateId", CreateId);
            dic.Add("ProfId", ProfId);
            dic.Add("DepId", DepId);
            dic.Add("OutId", OutId);
            dic.Add("BackId", BackId);
            return SqlMapper.QueryForList<GdsBack>("GdsBack.GetGdsBackInfo", dic);
        }

        /// <summary>
        /// Unlike the apply version, there is no TimeKey key. FlagDelete is the only optional
        /// argument and is 0 by default.
        /// </summary>
        public IList<GetBackInfoByGdsBasisStatus> GetBackInfoByGdsBasisStatus(String BeginTime, String EndTime, Int32 GdsBasisId, Int32 ProfId, Int32 DepId, Int16 Status, String BatchNumber,String Barcode, String FactoryBarcode, String TimeLimit,Int16 FlagDelete = 0)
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
            IList<GetBackInfoByGdsBasisStatus> _GetBackInfoByGdsBasisStatusList = SqlMapper.QueryForList<GetBackInfoByGdsBasisStatus>("GdsBack.GetBackInfoByGdsBasisStatus", dic);
            return _GetBackInfoByGdsBasisStatusList;
        }

        /// <summary>
        /// Returns 1 on commit and -1 on any exception. It returns -2, -3 or -4 if the back,
        /// product or product-prof update does not affect exactly one row, and -5 if the logs are
        /// not all counted back.
        /// </summary>
        public int UpdateGdsBack(GdsBack updateGdsBack,GdsProduct updateGdsProduct, GdsProductProf updateGdsProductProf, IList<GdsLog> insertGdsLog)
        {
            ISqlMapSession openConnection;
            // Reuses an existing local session without opening a connection; otherwise it opens
            // one for this transaction.
            if (SqlMapper.LocalSession != null)
            {
                openConnection = SqlMapper.BeginTransaction(false);
            }
            else
            {
                openConnection = SqlMapper.BeginTransaction(true);
            }
            // returnCode gates every later step. The first failure sets it below 1, so the
            // remaining steps and the commit are skipped.
            Int16 returnCode = 1;
            Int32 executeCode = 0;
            try
            {
                if (returnCode.Equals(1))
                {
                    executeCode = 0;
                    executeCode += SqlMapper.Update("GdsBack.UpdateGdsBack", updateGdsBack);
                    if (!executeCode.Equals(1))
                    {
                        openConnection.RollBackTransaction(false);
                        returnCode = -2;
                    }
                }
                // An Id of -1 on updateGdsProduct skips this update; any other Id must match
                // exactly one row.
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
                // The same -1 rule applies to updateGdsProductProf. For example, both Ids at -1
                // let a call update only the back row and write logs.
                if (returnCode.Equals(1) && (!updateGdsProductProf.Id.Equals(-1L)))
                {
                    executeCode = 0;
                    executeCode += SqlMapper.Update("GdsProductProf.UpdateGdsProductProf", updateGdsProductProf);
                    if (!executeCode.Equals(1))
                    {
                        openConnection.RollBackTransaction(false);
                        returnCode = -4;
                    }
                }
                if (returnCode.Equals(1))
                {
                    executeCode = 0;
                    // Every log is inserted before any check. If one insert throws, the catch
                    // rolls all of them back.
                    foreach(var g in insertGdsLog)
                    {
                        SqlMapper.Insert("GdsLog.InsertGdsLog", g);
                    }
                    // Ids are read after the inserts, so this relies on each Insert filling its
                    // object's Id. For example, three logs inserted but two counted back gives 2
                    // != 3 and a result of -5.
                    IList<long> Ids = insertGdsLog.Select(key => key.Id).ToList();
                    executeCode = SqlMapper.QueryForObject<int>("GdsLog.SearchGdsLogCount", Ids);
                    if (!executeCode.Equals(insertGdsLog.Count))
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
                // A null list or a null product argument throws on dereference and ends here with
                // -1.
                openConnection.RollBackTransaction(false);
                returnCode = -1;
            }
            finally
            {
                // Complete runs whether the transaction committed, rolled back or threw.
                openConnection.Complete();
            }
            return returnCode;
        }
        #endregion
    }
}
