/*
 * Static helpers that keep a Redis cache (address from the RedisIP appSetting) in front of the
 * laboratory database. Each method that touches Redis opens its own ConnectionMultiplexer, picks a
 * numbered database, reads or writes one or a few string keys holding plain text or Newtonsoft
 * JSON, and disposes the connection before returning; the class holds no fields, so callers share
 * nothing but the Redis keyspace. Three shapes recur. Set/Get pairs store caller data with a fixed
 * lifetime, and a null argument deletes the key. Read-through getters load from a Data.DAO class
 * on a miss, cache the result (often for 3650 days) and return it. Update methods reload
 * everything from the DAO and overwrite those long-lived keys. Databases are chosen by purpose (0,
 * 1, 3, 4, 15), by MachineId % 5 + 11 or by HspId % 10 + 5. The nested classes at the end are the
 * JSON shapes written to those keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Data.Common
{
    /// <summary>
    /// Key names are built by joining a fixed prefix with ids through ToString(), so a value can
    /// only be read back by the method pair that uses the same prefix, separator and database.
    /// Changing the format in one half of a pair makes the other half miss. A read-through getter
    /// then reloads from the database, while a plain Get returns its empty or null result.
    /// </summary>
    public class CacheInfo
    {
        #region 样本类型缓存

        /// <summary>
        /// 增加字符型缓存
        /// </summary>
        /// <param name="Key">样本类型缓存唯一key</param>
        /// <param name="Data">key存储的相关内容</param>
        /// <returns></returns>
        public static bool SetGdsBatchPut(string Key, string Data)
        {
            // There is no try/catch here or in any other Redis method below. A missing RedisIP
            // setting or a failed connect reaches the caller as an exception, not as a false
            // result.
            bool result = false;
            IList<string> keys = new List<string>();

            // If the RedisIP appSetting is absent, AppSettings returns null and ToString() throws
            // NullReferenceException before any connection is tried. The multiplexer is created
            // for this one call and disposed when the using block ends, and every Redis method
            // below follows the same pattern.
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                // Database 1 holds the import-related entries: this pair, the RegisterImport pair,
                // the generic SetImport/GetImport pair and the key that GetCA checks.
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(1);
                // The key is the literal prefix GdsBatchPut followed by the caller's key, so Key
                // "42" becomes GdsBatchPut42. The entry expires 12 hours after the last write, and
                // writing again replaces both the value and the 12-hour lifetime.
                result = cache.StringSet("GdsBatchPut" + Key, Data, new TimeSpan(12, 0, 0));
            }
            return result;
        }

        /// <summary>
        /// 取出缓存的样本类型
        /// </summary>
        /// <param name="Key">缓存的样本Id</param>
        /// <returns></returns>
        public static string GetGdsBatchPut(string Key)
        {
            // Returns null when the key was never written or its 12 hours have passed, because a
            // missing Redis value converts to a null string.
            string Data;
            IList<string> keys = new List<string>();

            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(1);
                // The RedisValue from StringGet is converted implicitly to string; an existing key
                // whose value is an empty string gives an empty string, not null.
                Data = cache.StringGet("GdsBatchPut" + Key);
            }
            return Data;
        }
        #endregion

        #region 员工注册缓存

        /// <summary>
        /// 增加字符型缓存
        /// </summary>
        /// <param name="Key">员工注册缓存唯一key</param>
        /// <param name="Data">key存储的相关内容</param>
        /// <returns></returns>
        public static bool SetRegisterImport(string Key, string Data)
        {
            // Same shape as SetGdsBatchPut but under the RegisterImport prefix in the same
            // database 1. Equal keys from the two families never collide: Key "7" is stored as
            // RegisterImport7 here and as GdsBatchPut7 there.
            bool result = false;
            IList<string> keys = new List<string>();

            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(1);
                // The 12-hour lifetime is restarted by each write, so a long-running import that
                // rewrites its key keeps the entry alive.
                result = cache.StringSet("RegisterImport" + Key, Data, new TimeSpan(12, 0, 0));
            }
            return result;
        }

        /// <summary>
        /// 取出员工注册缓存
        /// </summary>
        /// <param name="Key">员工注册缓存唯一key</param>
        /// <returns></returns>
        public static string GetRegisterImport(string Key)
        {
            // Returns null on a miss or after the 12-hour expiry; callers must check for null
            // before using the text.
            string Data;
            IList<string> keys = new List<string>();

            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(1);
                // Reads exactly the key written by SetRegisterImport, prefix included, so Key must
                // be passed in the same form as on the write.
                Data = cache.StringGet("RegisterImport" + Key);
            }
            return Data;
        }


        #endregion

        #region 通用导入缓存
        /// <summary>
        /// 添加通用导入缓存
        /// </summary>
        /// <param name="Name">名称唯一标识</param>
        /// <param name="Key">Key</param>
        /// <param name="Data">Data</param>
        /// <returns></returns>
        public static bool SetImport(string Name, string Key, string Data)
        {
            // Generic variant where the caller supplies the prefix as Name. Name and Key are
            // joined with no separator, so Name "ab" with Key "c" and Name "a" with Key "bc" both
            // address the key abc. The pair therefore has to be unambiguous on its own.
            bool result = false;
            IList<string> keys = new List<string>();

            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(1);
                // Stored in database 1 with the same 12-hour lifetime as the two fixed-prefix
                // families above.
                result = cache.StringSet(Name + Key, Data, new TimeSpan(12, 0, 0));
            }
            return result;
        }
        /// <summary>
        /// 取出通用导入缓存
        /// </summary>
        /// <param name="Name">名称唯一标识</param>
        /// <param name="Key">Key</param>
        /// <returns></returns>
        public static string GetImport(string Name, string Key)
        {
            // Returns null when the joined key Name + Key does not exist or has expired.
            string Data;
            IList<string> keys = new List<string>();

            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(1);
                // Must be called with the same Name and Key strings used in SetImport; no trimming
                // or case folding is applied.
                Data = cache.StringGet(Name + Key);
            }
            return Data;
        }
        #endregion

        /// <summary>
        /// 检查Key是否存在
        /// </summary>
        /// <param name="CaCode">CaCode</param>
        /// <returns></returns>
        public static bool GetCA(string CaCode)
        {
            // Only existence is tested, in database 1 under CA plus CaCode. The stored value and
            // its remaining lifetime are not read, and no method in this class writes a CA key.
            bool result = false;
            IList<string> keys = new List<string>();

            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(1);
                // KeyExists returns false for a key that has already expired, so an expired entry
                // reads as absent.
                result = cache.KeyExists("CA" + CaCode);
            }
            return result;
        }


        /// <summary>
        /// 设置设计图形
        /// </summary>
        /// <returns></returns>
        public static bool SetQcPrintData(long PrintId, PrintData printData)
        {
            // Serializes the whole PrintData graph, including its ChartMean list, to one JSON
            // string.
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                // Database 4 holds short-lived working state: QC print designs, the per-template
                // change arrays, the per-user reminder lists and the timeout snapshots further
                // down.
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);

                string Data = Newtonsoft.Json.JsonConvert.SerializeObject(printData);
                // Key QcPrintData plus the id, so PrintId 1001 becomes QcPrintData1001. The
                // 10-minute lifetime means GetQcPrintData finds the design only within 10 minutes
                // of the last save.
                result = cache.StringSet("QcPrintData" + PrintId.ToString(), Data, new TimeSpan(0, 10, 0));
            }
            return result;
        }
        /// <summary>
        /// 取出设计图形
        /// </summary>
        /// <returns></returns>
        public static PrintData GetQcPrintData(long PrintId)
        {
            // Returns null when nothing is stored for PrintId; otherwise it returns a new
            // PrintData rebuilt from the JSON.
            string Data;
            PrintData printData = null;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);

                Data = cache.StringGet("QcPrintData" + PrintId.ToString());
                // A missing or expired key yields a null string, and that case is kept apart from
                // deserialization so Newtonsoft is never handed null.
                if (Data != null)
                {
                    // Properties missing from the stored JSON keep PrintData's default values;
                    // extra JSON properties are ignored by Newtonsoft's default settings.
                    printData = Newtonsoft.Json.JsonConvert.DeserializeObject<PrintData>(Data);
                }
            }
            return printData;
        }
        /// <summary>
        /// 设置质控品使用时间缓存
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <returns></returns>
        public static bool SetSampleChange(long TemplateId, string[] UserLogId)
        {
            // A null UserLogId means clear the entry; any non-null array, even an empty one, is
            // stored. An empty array is written as the JSON text [] and reads back as an empty
            // array, not as null.
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);
                // The null test chooses between write and delete. In the delete branch the result
                // is KeyDelete's reply: true only if a key was actually removed.
                if (UserLogId != null)
                {
                    string Data = Newtonsoft.Json.JsonConvert.SerializeObject(UserLogId);
                    // Key SampleChange plus TemplateId, for example SampleChange55 for template
                    // 55, kept for 20 minutes in database 4.
                    result = cache.StringSet("SampleChange" + TemplateId.ToString(), Data, new TimeSpan(0, 20, 0));
                }
                else
                {
                    // Deleting a key that does not exist is not an error; the method then returns
                    // false.
                    result = cache.KeyDelete("SampleChange" + TemplateId.ToString());
                }
            }
            return result;
        }
        /// <summary>
        /// 取出质控品使用时间缓存
        /// </summary>
        /// <returns></returns>
        public static string[] GetSampleChange(long TemplateId)
        {
            // Returns null, not an empty array, when the key is missing or has expired. The
            // string[] getters in this class differ from the IList<long> reminder getters, which
            // return an empty list on a miss.
            string Data;
            string[] stringResult = null;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);

                Data = cache.StringGet("SampleChange" + TemplateId.ToString());
                // The null check is the only guard; a value that is not a JSON string array would
                // make Newtonsoft throw.
                if (Data != null)
                {
                    stringResult = Newtonsoft.Json.JsonConvert.DeserializeObject<string[]>(Data);
                }
            }
            return stringResult;
        }

        /// <summary>
        /// 设置临床不合理预警缓存
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <returns></returns>
        public static bool SetReportClinicRemind(long UserId, IList<long> TemplateId)
        {
            // Per-user list of long ids under ReportClinicRemind plus UserId, for example
            // ReportClinicRemind8 for user 8. A null list deletes the key; a non-null list is
            // stored for 10 minutes in database 4.
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);
                if (TemplateId != null)
                {
                    string Data = Newtonsoft.Json.JsonConvert.SerializeObject(TemplateId);
                    // Every write restarts the 10-minute lifetime, so a user's list survives as
                    // long as it is rewritten at least every 10 minutes.
                    result = cache.StringSet("ReportClinicRemind" + UserId.ToString(), Data, new TimeSpan(0, 10, 0));
                }
                else
                {
                    // Clearing returns true only if the key existed; callers that treat false as
                    // failure will see false after clearing an already-empty entry.
                    result = cache.KeyDelete("ReportClinicRemind" + UserId.ToString());
                }
            }
            return result;
        }

        /// <summary>
        /// 设置检测前预警的缓存
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <returns></returns>
        public static bool SetReportSendRemind(long UserId, IList<long> TemplateId)
        {
            // Same contract as SetReportClinicRemind under the ReportSendRemind prefix. The
            // reminder families differ only in prefix, so each needs its own Get to read it back.
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);
                if (TemplateId != null)
                {
                    string Data = Newtonsoft.Json.JsonConvert.SerializeObject(TemplateId);
                    // Example: UserId 8 with ids [3, 4] stores the JSON text [3,4] under
                    // ReportSendRemind8 for 10 minutes.
                    result = cache.StringSet("ReportSendRemind" + UserId.ToString(), Data, new TimeSpan(0, 10, 0));
                }
                else
                {
                    result = cache.KeyDelete("ReportSendRemind" + UserId.ToString());
                }
            }
            return result;
        }

        /// <summary>
        /// 设置空值预警的缓存
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <returns></returns>
        public static bool SetReportEmptyRemind(long UserId, IList<long> TemplateId)
        {
            // Empty-value reminder list per user under the ReportEmptyRemind prefix; null deletes
            // and any other list is stored for 10 minutes.
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);
                if (TemplateId != null)
                {
                    string Data = Newtonsoft.Json.JsonConvert.SerializeObject(TemplateId);
                    // An empty list is stored as [] and reads back as an empty list, which matches
                    // what the getter returns for a missing key, so callers cannot tell the two
                    // apart.
                    result = cache.StringSet("ReportEmptyRemind" + UserId.ToString(), Data, new TimeSpan(0, 10, 0));
                }
                else
                {
                    result = cache.KeyDelete("ReportEmptyRemind" + UserId.ToString());
                }
            }
            return result;
        }

        /// <summary>
        /// 设置零值预警的缓存
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <returns></returns>
        public static bool SetReportZeroRemind(long UserId, IList<long> TemplateId)
        {
            // Zero-value reminder list per user under the ReportZeroRemind prefix, with the same
            // null-deletes rule and 10-minute lifetime.
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);
                if (TemplateId != null)
                {
                    string Data = Newtonsoft.Json.JsonConvert.SerializeObject(TemplateId);
                    result = cache.StringSet("ReportZeroRemind" + UserId.ToString(), Data, new TimeSpan(0, 10, 0));
                }
                else
                {
                    result = cache.KeyDelete("ReportZeroRemind" + UserId.ToString());
                }
            }
            return result;
        }

        /// <summary>
        /// 设置负值预警的缓存
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <returns></returns>
        public static bool SetReportNegativeRemind(long UserId, IList<long> TemplateId)
        {
            // Negative-value reminder list per user under the ReportNegativeRemind prefix, with
            // the same null-deletes rule and 10-minute lifetime.
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);
                if (TemplateId != null)
                {
                    string Data = Newtonsoft.Json.JsonConvert.SerializeObject(TemplateId);
                    result = cache.StringSet("ReportNegativeRemind" + UserId.ToString(), Data, new TimeSpan(0, 10, 0));
                }
                else
                {
                    result = cache.KeyDelete("ReportNegativeRemind" + UserId.ToString());
                }
            }
            return result;
        }

        /// <summary>
        /// 取出检测前不合理预警的缓存
        /// </summary>
        /// <returns></returns>
        public static IList<long> GetReportSendRemind(long UserId)
        {
            // Starts from an empty list, so a missing or expired key returns an empty list rather
            // than null.
            string Data;
            IList<long> longResult = new List<long>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);

                Data = cache.StringGet("ReportSendRemind" + UserId.ToString());
                // Only an existing key replaces the empty default.
                if (Data != null)
                {
                    // Newtonsoft builds a List<long> for the IList<long> target, so the result can
                    // be modified by the caller.
                    longResult = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<long>>(Data);
                }
            }
            return longResult;
        }

        /// <summary>
        /// 取出临床不合理预警的缓存
        /// </summary>
        /// <returns></returns>
        public static IList<long> GetReportClinicRemind(long UserId)
        {
            // Reads ReportClinicRemind plus UserId from database 4, giving the list written by
            // SetReportClinicRemind or an empty list once the 10 minutes have passed.
            string Data;
            IList<long> longResult = new List<long>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);

                // The key format must stay identical to the one used in SetReportClinicRemind,
                // including the absence of a separator between prefix and id.
                Data = cache.StringGet("ReportClinicRemind" + UserId.ToString());
                if (Data != null)
                {
                    longResult = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<long>>(Data);
                }
            }
            return longResult;
        }

        /// <summary>
        /// 取出空值预警的缓存
        /// </summary>
        /// <returns></returns>
        public static IList<long> GetReportEmptyRemind(long UserId)
        {
            // Counterpart of SetReportEmptyRemind; it returns an empty list on a miss.
            string Data;
            IList<long> longResult = new List<long>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);

                Data = cache.StringGet("ReportEmptyRemind" + UserId.ToString());
                if (Data != null)
                {
                    longResult = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<long>>(Data);
                }
            }
            return longResult;
        }

        /// <summary>
        /// 取出零值预警的缓存
        /// </summary>
        /// <returns></returns>
        public static IList<long> GetReportZeroRemind(long UserId)
        {
            // Counterpart of SetReportZeroRemind; it returns an empty list on a miss.
            string Data;
            IList<long> longResult = new List<long>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);

                Data = cache.StringGet("ReportZeroRemind" + UserId.ToString());
                if (Data != null)
                {
                    longResult = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<long>>(Data);
                }
            }
            return longResult;
        }
        /// <summary>
        /// 取出负值预警的缓存
        /// </summary>
        /// <returns></returns>
        public static IList<long> GetReportNegativeRemind(long UserId)
        {
            // Counterpart of SetReportNegativeRemind; it returns an empty list on a miss.
            string Data;
            IList<long> longResult = new List<long>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);

                Data = cache.StringGet("ReportNegativeRemind" + UserId.ToString());
                if (Data != null)
                {
                    longResult = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<long>>(Data);
                }
            }
            return longResult;
        }


        /// <summary>
        /// 设置费用忽略的缓存
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <returns></returns>
        public static bool SetFeeIgnoreRemind(long UserId, IList<long> TemplateId)
        {
            // Per-user id list under FeeIgnoreRemind plus UserId. Null deletes the key, and any
            // other list is stored for 10 minutes in database 4, the same contract as the report
            // reminder setters.
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);
                if (TemplateId != null)
                {
                    string Data = Newtonsoft.Json.JsonConvert.SerializeObject(TemplateId);
                    // UserId 8 writes FeeIgnoreRemind8; the value is the JSON array of the ids
                    // passed in, in the same order.
                    result = cache.StringSet("FeeIgnoreRemind" + UserId.ToString(), Data, new TimeSpan(0, 10, 0));
                }
                else
                {
                    result = cache.KeyDelete("FeeIgnoreRemind" + UserId.ToString());
                }
            }
            return result;
        }
        /// <summary>
        /// 取出费用忽略的缓存
        /// </summary>
        /// <returns></returns>
        public static IList<long> GetFeeIgnoreRemind(long UserId)
        {
            // Returns an empty list when nothing is stored for the user.
            string Data;
            IList<long> longResult = new List<long>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);

                Data = cache.StringGet("FeeIgnoreRemind" + UserId.ToString());
                if (Data != null)
                {
                    longResult = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<long>>(Data);
                }
            }
            return longResult;
        }


        /// <summary>
        /// 设置基础药敏时间缓存
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <returns></returns>
        public static bool SetMarrowChange(long TemplateId, string[] UserLogId)
        {
            // String-array entry keyed by TemplateId under MarrowChange. Null deletes, and any
            // other array is stored for 20 minutes, the same contract as SetSampleChange.
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);
                if (UserLogId != null)
                {
                    string Data = Newtonsoft.Json.JsonConvert.SerializeObject(UserLogId);
                    // TemplateId 55 writes MarrowChange55 in database 4.
                    result = cache.StringSet("MarrowChange" + TemplateId.ToString(), Data, new TimeSpan(0, 20, 0));
                }
                else
                {
                    result = cache.KeyDelete("MarrowChange" + TemplateId.ToString());
                }
            }
            return result;
        }
        /// <summary>
        /// 取基础药敏的缓存
        /// </summary>
        /// <returns></returns>
        public static string[] GetMarrowChange(long TemplateId)
        {
            // Returns null on a miss, like GetSampleChange.
            string Data;
            string[] stringResult = null;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);

                Data = cache.StringGet("MarrowChange" + TemplateId.ToString());
                if (Data != null)
                {
                    stringResult = Newtonsoft.Json.JsonConvert.DeserializeObject<string[]>(Data);
                }
            }
            return stringResult;
        }


        /// <summary>
        /// 设置微生物定性时间缓存
        /// </summary>
        /// <param name="TemplateId"></param>
        /// <returns></returns>
        public static bool SetMicrobeChange(long TemplateId, string[] UserLogId)
        {
            // String-array entry keyed by TemplateId under MicrobeChange, with the same
            // null-deletes rule and 20-minute lifetime.
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);
                if (UserLogId != null)
                {
                    string Data = Newtonsoft.Json.JsonConvert.SerializeObject(UserLogId);
                    result = cache.StringSet("MicrobeChange" + TemplateId.ToString(), Data, new TimeSpan(0, 20, 0));
                }
                else
                {
                    result = cache.KeyDelete("MicrobeChange" + TemplateId.ToString());
                }
            }
            return result;
        }
        /// <summary>
        /// 取出微生物定性时间缓存
        /// </summary>
        /// <returns></returns>
        public static string[] GetMicrobeChange(long TemplateId)
        {
            // Returns null when the key is missing or has expired.
            string Data;
            string[] stringResult = null;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);
                Data = cache.StringGet("MicrobeChange" + TemplateId.ToString());
                if (Data != null)
                {
                    stringResult = Newtonsoft.Json.JsonConvert.DeserializeObject<string[]>(Data);
                }
            }
            return stringResult;
        }


        /// <summary>
        /// The composite string TemplateIdGermId is appended verbatim after GermChange, so the
        /// caller's formatting of the combined ids is the whole identity. Two callers that format
        /// the same ids differently use different entries. Null deletes; otherwise the array is
        /// stored for 20 minutes.
        /// </summary>
        public static bool SetGermChange(string TemplateIdGermId, string[] UserLogId)
        {
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);
                if (UserLogId != null)
                {
                    string Data = Newtonsoft.Json.JsonConvert.SerializeObject(UserLogId);
                    // Database 4, 20-minute lifetime, restarted on each write.
                    result = cache.StringSet("GermChange" + TemplateIdGermId, Data, new TimeSpan(0, 20, 0));
                }
                else
                {
                    result = cache.KeyDelete("GermChange" + TemplateIdGermId);
                }
            }
            return result;
        }
        /// <summary>
        /// 取出细菌时间缓存
        /// </summary>
        /// <returns></returns>
        public static string[] GetGermChange(string TemplateIdGermId)
        {
            // Returns null on a miss; the argument must be the exact string used in SetGermChange.
            string Data;
            string[] stringResult = null;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);
                Data = cache.StringGet("GermChange" + TemplateIdGermId);
                if (Data != null)
                {
                    stringResult = Newtonsoft.Json.JsonConvert.DeserializeObject<string[]>(Data);
                }
            }
            return stringResult;
        }

        /// <summary>
        /// 设置细菌定量分析时间缓存
        /// </summary>
        /// <returns></returns>
        public static bool SetMediChange(string TemplateIdGermIdMediId, string[] UserLogId)
        {
            // Same contract as SetGermChange with a three-part composite string appended after
            // MediChange.
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);
                if (UserLogId != null)
                {
                    string Data = Newtonsoft.Json.JsonConvert.SerializeObject(UserLogId);
                    // Database 4, 20-minute lifetime.
                    result = cache.StringSet("MediChange" + TemplateIdGermIdMediId, Data, new TimeSpan(0, 20, 0));
                }
                else
                {
                    result = cache.KeyDelete("MediChange" + TemplateIdGermIdMediId);
                }
            }
            return result;
        }
        /// <summary>
        /// 取出细菌定量分析时间缓存
        /// </summary>
        /// <returns></returns>
        public static string[] GetMediChange(string TemplateIdGermIdMediId)
        {
            // Returns null on a miss.
            string Data;
            string[] stringResult = null;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);
                Data = cache.StringGet("MediChange" + TemplateIdGermIdMediId);
                if (Data != null)
                {
                    stringResult = Newtonsoft.Json.JsonConvert.DeserializeObject<string[]>(Data);
                }
            }
            return stringResult;
        }

        /// <summary>
        /// 检样本中心超时审核缓存
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.ConfirmTimeOutRemid> GetConfirmTimeOut()
        {
            // Read-through snapshot shared by all callers under one global key. Inside its
            // 3-minute window every caller gets the same list, and after expiry the next caller
            // reloads it from ReportBarcodeDAO.
            string Data;
            IList<Data.Model.ConfirmTimeOutRemid> stringResult = new List<Data.Model.ConfirmTimeOutRemid>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);
                Data = cache.StringGet("ConfirmTimeOut");
                // An existing key, even one holding [], counts as a hit, so an empty result from
                // the database is also cached for 3 minutes.
                if (Data != null)
                {
                    stringResult = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.ConfirmTimeOutRemid>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    stringResult = new Data.DAO.ReportBarcodeDAO().GetConfirmTimeOutRemid();
                    // TimeSpan(0, 0, 3, 0) is days, hours, minutes, seconds, so the snapshot lives
                    // 3 minutes. The return value of StringSet is ignored; the freshly loaded list
                    // is returned either way.
                    cache.StringSet("ConfirmTimeOut", Newtonsoft.Json.JsonConvert.SerializeObject(stringResult), new TimeSpan(0, 0, 3, 0));
                }
            }
            return stringResult;
        }

        /// <summary>
        /// 检体签收未签收缓存
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.SignMachineRemind> GetSignMachineRemind()
        {
            // Same read-through pattern as GetConfirmTimeOut, loading from InspBarcodeDAO under
            // the global key SignTimeOut.
            string Data;
            IList<Data.Model.SignMachineRemind> stringResult = new List<Data.Model.SignMachineRemind>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);
                Data = cache.StringGet("SignTimeOut");
                if (Data != null)
                {
                    stringResult = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.SignMachineRemind>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    stringResult = new Data.DAO.InspBarcodeDAO().GetSignMachineRemind();
                    // TimeSpan(0, 0, 2, 0) gives a 2-minute lifetime, so this list can be up to 2
                    // minutes behind the database.
                    cache.StringSet("SignTimeOut", Newtonsoft.Json.JsonConvert.SerializeObject(stringResult), new TimeSpan(0, 0, 2, 0));
                }
            }
            return stringResult;
        }

        /// <summary>
        /// 检体签收未签收缓存(物流)
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.SignMachineRemindOnlyBarcode> GetSignMachineRemindOnlyBarcode()
        {
            // Read-through snapshot under SignTimeOnlyBarcodeOut with a 2-minute lifetime, loaded
            // from InspBarcodeDAO.SignMachineRemindOnlyBarcode on a miss.
            string Data;
            IList<Data.Model.SignMachineRemindOnlyBarcode> stringResult = new List<Data.Model.SignMachineRemindOnlyBarcode>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);
                Data = cache.StringGet("SignTimeOnlyBarcodeOut");
                if (Data != null)
                {
                    stringResult = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.SignMachineRemindOnlyBarcode>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    stringResult = new Data.DAO.InspBarcodeDAO().SignMachineRemindOnlyBarcode();
                    cache.StringSet("SignTimeOnlyBarcodeOut", Newtonsoft.Json.JsonConvert.SerializeObject(stringResult), new TimeSpan(0, 0, 2, 0));
                }
            }
            return stringResult;

        }

        /// <summary>
        /// 检体未联机缓存(物流)
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.GetCollectionDeliverRemindOnlyBarcode> GetCollectionDeliverRemindOnlyBarcode()
        {
            // Read-through snapshot under CollectionDeliverOnlyBarcodeOut with a 2-minute
            // lifetime; empty results are cached too.
            string Data;
            IList<Data.Model.GetCollectionDeliverRemindOnlyBarcode> stringResult = new List<Data.Model.GetCollectionDeliverRemindOnlyBarcode>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);
                Data = cache.StringGet("CollectionDeliverOnlyBarcodeOut");
                if (Data != null)
                {
                    stringResult = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.GetCollectionDeliverRemindOnlyBarcode>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    stringResult = new Data.DAO.InspBarcodeDAO().GetCollectionDeliverRemindOnlyBarcode();
                    cache.StringSet("CollectionDeliverOnlyBarcodeOut", Newtonsoft.Json.JsonConvert.SerializeObject(stringResult), new TimeSpan(0, 0, 2, 0));
                }
            }
            return stringResult;

        }
        /// <summary>
        /// 危急值超时缓存
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.ItemDangerTimeOutRemid> GetItemDangerTimeOut()
        {
            // Read-through snapshot under ItemDangerTimeOut with a 3-minute lifetime, loaded from
            // ReportBarcodeDAO on a miss.
            string Data;
            IList<Data.Model.ItemDangerTimeOutRemid> stringResult = new List<Data.Model.ItemDangerTimeOutRemid>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);
                Data = cache.StringGet("ItemDangerTimeOut");
                if (Data != null)
                {
                    stringResult = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.ItemDangerTimeOutRemid>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    stringResult = new Data.DAO.ReportBarcodeDAO().GetItemDangerTimeOutRemid();
                    cache.StringSet("ItemDangerTimeOut", Newtonsoft.Json.JsonConvert.SerializeObject(stringResult), new TimeSpan(0, 0, 3, 0));
                }
            }
            return stringResult;

        }

        /// <summary>
        /// 警示卡缓存
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.WarnRemind> GetWarnRemindInfo()
        {
            // Read-through snapshot under WarnRemindInfo with a 3-minute lifetime. On a miss it
            // queries WarnRemindDAO with a status list holding only the value 1.
            string Data;
            IList<Data.Model.WarnRemind> stringResult = new List<Data.Model.WarnRemind>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(4);
                Data = cache.StringGet("WarnRemindInfo");
                if (Data != null)
                {
                    stringResult = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.WarnRemind>>(Data);
                }
                else
                {
                    // The one-element list [1] is passed as the status filter; the other arguments
                    // are -1 or null exactly as given.
                    IList<short> Status = new List<short>();
                    Status.Add(1);
                    //重新获取数据库数据
                    stringResult = new Data.DAO.WarnRemindDAO().GetWarnRemindInfo(-1, -1, -1, -1, null, -1, null, null, Status, null);
                    // Changes to warning cards reach callers at the latest 3 minutes after they
                    // are made, when this key expires; no Update method exists for it.
                    cache.StringSet("WarnRemindInfo", Newtonsoft.Json.JsonConvert.SerializeObject(stringResult), new TimeSpan(0, 0, 3, 0));
                }
            }
            return stringResult;
        }

        /// <summary>
        /// 缓存实验室质控二审
        /// </summary>
        /// <returns></returns>
        public static bool SetCheckOperate(long OperateId, string Type)
        {
            // Stores a single number under CheckOperate plus Type in database 0 for 5 minutes; a
            // new call for the same Type replaces the previous id.
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(0);
                // OperateId is written as a long and kept by Redis as its decimal text, which
                // GetCheckOperate parses back.
                result = cache.StringSet("CheckOperate" + Type, OperateId, new TimeSpan(0, 5, 0));
            }
            return result;
        }
        public static long GetCheckOperate(string Type)
        {
            // Returns -1 when no entry exists for Type or the 5 minutes have passed.
            long result = -1;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(0);
                string OperateId = cache.StringGet("CheckOperate" + Type);
                if (OperateId != null)
                {
                    // Convert.ToInt64 parses the decimal text written by SetCheckOperate; a
                    // non-numeric value under that key would throw FormatException.
                    result = Convert.ToInt64(OperateId);
                }
            }
            return result;
        }



        /// <summary>
        /// 设置签章缓存
        /// </summary>
        /// <returns></returns>
        public static bool SetConfirm(long UserId, long ConfirmId, DateTime ConfirmTime)
        {

            // The remaining time until ConfirmTime becomes the key's lifetime. A ConfirmTime 30
            // minutes ahead gives a 30-minute entry, and one already in the past gives a negative
            // span.
            TimeSpan t = ConfirmTime - DateTime.Now;
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(0);

                // The user record is loaded from the database before the branch, so this query
                // runs even when the entry is about to be deleted.
                Data.Model.InfoUserExtend stringResult = new Data.DAO.InfoUserExtendDAO().SearchSingleInfoUserExtend(ConfirmId);
                string jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(stringResult);
                // Any span under one millisecond, including zero and negative spans, takes the
                // delete branch, so a past ConfirmTime clears the user's entry instead of writing
                // one.
                if (t.TotalMilliseconds >= 1)
                {
                    // Key Confirm plus UserId in database 0; result is true only on this write
                    // path.
                    result = cache.StringSet("Confirm" + UserId.ToString(), jsonString, t);
                }
                else
                {
                    // The delete branch leaves result false even when a key was removed.
                    cache.KeyDelete("Confirm" + UserId.ToString());
                }
            }
            return result;
        }
        /// <summary>
        /// 获取用户签章Id
        /// </summary>
        /// <returns></returns>
        public static Data.Model.InfoUserExtend GetConfirm(long UserId)
        {
            // Returns a default-constructed InfoUserExtend, not null, when the key is missing or
            // has expired. Absence therefore shows up as an object with default property values.
            Data.Model.InfoUserExtend InfoUserExtend = new Data.Model.InfoUserExtend();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(0);
                string Data = cache.StringGet("Confirm" + UserId.ToString());
                if (Data != null)
                {
                    // If the stored JSON is the text null (from a null database record in
                    // SetConfirm), Newtonsoft returns null here.
                    InfoUserExtend = Newtonsoft.Json.JsonConvert.DeserializeObject<Data.Model.InfoUserExtend>(Data);
                }
            }
            return InfoUserExtend;
        }


        /// <summary>
        /// 缓存月报打印的条码号
        /// </summary>
        /// <returns></returns>
        public static bool SetApprovalMonthPrint(string RegisterIds)
        {
            // Single global key in database 3 holding the caller's text unchanged. Only one
            // pending list exists at a time, and a second call within the 10 minutes replaces the
            // first.
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                // TimeSpan(0, 0, 10, 0) means the list is kept for 10 minutes.
                result = cache.StringSet("ApprovalMonthPrint", RegisterIds, new TimeSpan(0, 0, 10, 0));
            }
            return result;
        }
        /// <summary>
        /// 获取列印的月报
        /// </summary>
        /// <returns></returns>
        public static string GetApprovalMonthPrint()
        {
            // Returns an empty string, not null, when nothing is stored.
            string RegisterIds = "";
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                string Data = cache.StringGet("ApprovalMonthPrint");
                if (Data != null)
                {
                    RegisterIds = Data;
                }
            }
            return RegisterIds;
        }

        /// <summary>
        /// 设置定性扫描图片配置
        /// </summary>
        /// <returns></returns>
        public static bool SetChartConfig(int MachineId, string ChartConfig)
        {
            // Per-machine configuration text under ChartConfig plus MachineId in database 3.
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                // The 3650-day lifetime makes the entry effectively permanent; it changes only
                // when SetChartConfig is called again.
                result = cache.StringSet("ChartConfig" + MachineId.ToString(), ChartConfig, new TimeSpan(3650, 0, 0, 0));
            }
            return result;
        }
        /// <summary>
        /// 获取定性图片扫描配置
        /// </summary>
        /// <returns></returns>
        public static string GetChartConfig(int MachineId)
        {
            // Returns an empty string when the machine has no stored configuration.
            string ChartConfig = "";
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                string Data = cache.StringGet("ChartConfig" + MachineId.ToString());
                if (Data != null)
                {
                    ChartConfig = Data;
                }
            }
            return ChartConfig;
        }

        /// <summary>
        /// 获取仪器标本缓存
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.SearchDictSampleTypeByMachine> GetSampleMachine(int MachineId)
        {
            // Read-through per-machine list with no short expiry; it stays until
            // UpdateSampleMachine rewrites it or the 3650 days run out.
            IList<Data.Model.SearchDictSampleTypeByMachine> stringResult;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                // Per-machine keys are spread over databases 11 to 15: MachineId 23 gives 23 % 5 =
                // 3, so database 14. Under C#'s % a negative id gives a remainder from -4 to 0, so
                // databases 7 to 11.
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(MachineId % 5 + 11);
                // Example key for machine 23: SampleMachine_23, with an underscore separator
                // unlike the reminder keys.
                string Data = cache.StringGet("SampleMachine_" + MachineId.ToString());
                if (Data != null)
                {
                    stringResult = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.SearchDictSampleTypeByMachine>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    stringResult = new Data.DAO.DictSampleDAO().SearchDictSampleTypeByMachine(MachineId);
                    cache.StringSet("SampleMachine_" + MachineId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(stringResult), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return stringResult;
        }

        /// <summary>
        ///  更新仪器标本缓存
        /// </summary>
        /// <returns></returns>
        public static bool UpdateSampleMachine()
        {
            // Rebuilds the SampleMachine_ key of each machine that appears in the full query
            // result. The return value is the reply of the last write, so it is false when the
            // query returns no rows.
            bool result = false;
            //获取常规缓存所有数据
            IList<Data.Model.SearchDictSampleTypeByMachine> SearchDictSampleTypeByMachine = new Data.DAO.DictSampleDAO().SearchDictSampleTypeByMachine(-1);
            //获取所有仪器
            IEnumerable<int> DictMachine = SearchDictSampleTypeByMachine.Select(key => key.MachineId);

            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                // A machine with no rows in the current query is not visited, so its existing
                // SampleMachine_ key keeps the old list until it expires.
                foreach (int MachineId in DictMachine)
                {
                    // The filter is a deferred query; Newtonsoft enumerates it during
                    // SerializeObject below, so the JSON holds exactly the rows of this machine.
                    IEnumerable<Data.Model.SearchDictSampleTypeByMachine> sampleList = (from key in SearchDictSampleTypeByMachine where key.MachineId.Equals(MachineId) select key);

                    // The database must be computed with the same MachineId % 5 + 11 rule as
                    // GetSampleMachine, or the getter would not find the key.
                    StackExchange.Redis.IDatabase cache = conn.GetDatabase(MachineId % 5 + 11);
                    result = cache.StringSet("SampleMachine_" + MachineId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(sampleList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return result;
        }


        /// <summary>
        ///  获取仪器检验组信息
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.SearchMachineGroupItemAllInfo> GetMachineGroupItem(int MachineId, int GroupId)
        {
            // Cache-only read: there is no database fallback, and a missing key returns an empty
            // list. The key is populated only by UpdateMachineGroupItem.
            IList<Data.Model.SearchMachineGroupItemAllInfo> stringResult;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                // Example: MachineId 12 and GroupId 3 read MachineGroupItem_12_3 from database 13
                // (12 % 5 = 2, plus 11).
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(MachineId % 5 + 11);
                string Data = cache.StringGet("MachineGroupItem_" + MachineId.ToString() + "_" + GroupId.ToString());
                if (Data != null)
                {
                    stringResult = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.SearchMachineGroupItemAllInfo>>(Data);
                }
                else
                {
                    // A miss returns an empty list, which is the same result
                    // UpdateMachineGroupItem produces by deleting a pair with no items.
                    stringResult = new List<Data.Model.SearchMachineGroupItemAllInfo>();
                }
            }
            return stringResult;
        }
        /// <summary>
        ///  更新仪器检验组信息
        /// </summary>
        /// <returns></returns>
        public static bool UpdateMachineGroupItem()
        {
            // Loads every group item once, loads the machine-group pairs, and for each pair writes
            // that pair's items or deletes the pair's key when it has none. The result is the
            // reply of the last write that ran; a run that only deletes returns false.
            bool result = false;
            //获取常规缓存所有数据
            IList<Data.Model.SearchMachineGroupItemAllInfo> SearchMachineGroupItemAllInfo = new Data.DAO.MachineGroupItemDAO().SearchMachineGroupItemAllInfo(-1);
            //获取所有仪器
            IList<Data.Model.MachineGroup> MachineGroup = new Data.DAO.MachineGroupDAO().GetMachineGroupInfo(-1,null,-1,null,null,null,new List<short>(1),null,null,null);
            // Each pair is taken as it comes from the query without de-duplication, so a repeated
            // pair is processed twice with the same outcome.
            var InfoMachine = MachineGroup.Select(key => new { key.MachineId, key.GroupId });
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                foreach (var machineGroup in InfoMachine)
                {
                    int MachineId = machineGroup.MachineId;
                    int GroupId = machineGroup.GroupId;
                    // Two chained Where filters select the items matching both MachineId and
                    // GroupId; ToList materializes them so Count can be tested.
                    List<Data.Model.SearchMachineGroupItemAllInfo> groupItemList = SearchMachineGroupItemAllInfo.Where(key => key.MachineId.Equals(MachineId)).Where(key => key.GroupId.Equals(GroupId)).ToList();

                    StackExchange.Redis.IDatabase cache = conn.GetDatabase(MachineId % 5 + 11);

                    // Non-empty lists are written with a 3650-day lifetime, and empty ones are
                    // deleted rather than stored as [], so a pair with no items reads as a miss.
                    if (groupItemList.Count > 0)
                    {
                        result = cache.StringSet("MachineGroupItem_" + MachineId.ToString() + "_" + GroupId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(groupItemList), new TimeSpan(3650, 0, 0, 0));
                    }
                    else
                    {
                        cache.KeyDelete("MachineGroupItem_" + MachineId.ToString() + "_" + GroupId.ToString());
                    }


                }
            }
            return result;
        }

        /// <summary>
        ///  获取仪器用途
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.SearchMachineGroupPurpose> GetMachineGroupPurpose()
        {
            // Read-through global list in database 3, loaded from MachineGroupDAO on a miss and
            // kept for 3650 days.
            IList<Data.Model.SearchMachineGroupPurpose> stringResult;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                string Data = cache.StringGet("MachineGroupPurpose");
                if (Data != null)
                {
                    stringResult = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.SearchMachineGroupPurpose>>(Data);
                }
                else
                {
                    Data.DAO.MachineGroupDAO MachineGroupDAO = new Data.DAO.MachineGroupDAO();
                    stringResult = MachineGroupDAO.SearchMachineGroupPurpose();
                    // The StringSet reply is ignored on this path; the loaded list is returned
                    // even if the write fails silently.
                    cache.StringSet("MachineGroupPurpose", Newtonsoft.Json.JsonConvert.SerializeObject(stringResult), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return stringResult;
        }
        /// <summary>
        ///  更新仪器用途
        /// </summary>
        /// <returns></returns>
        public static bool UpdateMachineGroupPurpose()
        {
            // Replaces the MachineGroupPurpose key with a fresh query result.
            bool result = false;
            //获取常规缓存所有数据
            IList<Data.Model.SearchMachineGroupPurpose> SearchMachineGroupPurpose = new Data.DAO.MachineGroupDAO().SearchMachineGroupPurpose();
            // Appends connectRetry=10 to the configured connection string, a StackExchange.Redis
            // option that retries the initial connect up to 10 times. This is the only method here
            // that does so.
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()+",connectRetry=10"))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                result = cache.StringSet("MachineGroupPurpose", Newtonsoft.Json.JsonConvert.SerializeObject(SearchMachineGroupPurpose), new TimeSpan(3650, 0, 0, 0));
            }
            return result;
        }

        /// <summary>
        ///  获取仪器配置缓存
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.SearchInfoMachineConfig> GetMachineConfig(int MachineId)
        {
            // Read-through per-machine configuration in databases 11 to 15 under MachineConfig_
            // plus the id; MachineId 9 reads MachineConfig_9 from database 15 (9 % 5 = 4, plus
            // 11).
            IList<Data.Model.SearchInfoMachineConfig> stringResult;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(MachineId % 5 + 11);
                // Existence is tested first and the value fetched in a second call, unlike the
                // other getters, which fetch once and compare the result with null.
                if (cache.KeyExists("MachineConfig_" + MachineId.ToString()))
                {
                    stringResult = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.SearchInfoMachineConfig>>(cache.StringGet("MachineConfig_" + MachineId.ToString()));
                }
                else
                {
                    //重新获取数据库数据
                    Data.DAO.InfoMachineDAO InfoMachineDAO = new Data.DAO.InfoMachineDAO();
                    // On a miss only this machine's configuration rows are queried and cached,
                    // even when the result is empty.
                    stringResult = InfoMachineDAO.SearchInfoMachineConfig(MachineId);
                    cache.StringSet("MachineConfig_" + MachineId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(stringResult), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return stringResult;
        }
        /// <summary>
        ///  更新仪器配置
        /// </summary>
        /// <returns></returns>
        public static bool UpdateMachineConfig()
        {
            // Rebuilds MachineConfig_ for every Id present in the full configuration query, one
            // key per distinct Id. The result is the reply of the last write.
            bool result = false;
            Data.DAO.InfoMachineDAO InfoMachineDAO = new Data.DAO.InfoMachineDAO();
            IList<Data.Model.SearchInfoMachineConfig> SearchInfoMachineConfig = InfoMachineDAO.SearchInfoMachineConfig(-1);
            // Distinct ensures each machine's key is written once even when it has several
            // configuration rows.
            IEnumerable<int> InfoMachine = SearchInfoMachineConfig.Select(key => key.Id).Distinct();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                foreach (int MachineId in InfoMachine)
                {
                    StackExchange.Redis.IDatabase cache = conn.GetDatabase(MachineId % 5 + 11);

                    // Collects all rows whose Id equals the current machine, so a machine with
                    // several rows gets all of them in one JSON list.
                    var resultMap = (from key in SearchInfoMachineConfig where key.Id.Equals(MachineId) select key).ToList();

                    result = cache.StringSet("MachineConfig_" + MachineId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(resultMap), new TimeSpan(3650, 0, 0, 0));

                }
            }
            return result;
        }


        /// <summary>
        ///  获取仪器参数年龄段缓存
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.SearchMachineScopeAge> GetMachineScopeAge(int MachineId, int SampleId, int SampleFomartId, int ItemId)
        {
            // Two-level lookup. The exact (MachineId, SampleId, SampleFomartId, ItemId) entry is
            // tried first, from Redis and then the database. If that yields nothing, a fallback
            // entry with SampleId and SampleFomartId both 0 is tried the same way.
            IList<Data.Model.SearchMachineScopeAge> stringResult;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                // Example: MachineId 7, SampleId 3, SampleFomartId 2, ItemId 100 use database 13
                // (7 % 5 = 2, plus 11) and key MachineScopeAge_7_3_2_100.
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(MachineId % 5 + 11);
                string Data = cache.StringGet("MachineScopeAge_" + MachineId.ToString() + "_" + SampleId.ToString() + "_" + SampleFomartId.ToString() + "_" + ItemId.ToString());
                if (Data != null)
                {
                    stringResult = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.SearchMachineScopeAge>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    Data.DAO.MachineScopeDAO MachineScopeDAO = new Data.DAO.MachineScopeDAO();
                    stringResult = MachineScopeDAO.SearchMachineScopeAge(MachineId, SampleId, SampleFomartId, ItemId);
                    // Unlike most read-through getters here, only non-empty results are cached. A
                    // combination with no rows is queried again on every call instead of being
                    // remembered as empty.
                    if (stringResult.Count > 0)
                    {
                        cache.StringSet("MachineScopeAge_" + MachineId.ToString() + "_" + SampleId.ToString() + "_" + SampleFomartId.ToString() + "_" + ItemId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(stringResult), new TimeSpan(3650, 0, 0, 0));
                    }
                }
                // Reached with an empty list whether the exact entry came from the cache as [] or
                // from an empty query. For the example above the fallback key is
                // MachineScopeAge_7_0_0_100.
                if (stringResult.Count.Equals(0))
                {
                    string DataZero = cache.StringGet("MachineScopeAge_" + MachineId.ToString() + "_0_0_" + ItemId.ToString());
                    if (DataZero != null)
                    {
                        stringResult = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.SearchMachineScopeAge>>(DataZero);
                    }
                    else
                    {
                        //重新获取数据库数据
                        Data.DAO.MachineScopeDAO MachineScopeDAO = new Data.DAO.MachineScopeDAO();
                        // The fallback query passes 0 for SampleId and SampleFomartId, matching
                        // the 0_0 segment of the fallback key. If it also returns nothing, the
                        // method returns the empty list.
                        stringResult = MachineScopeDAO.SearchMachineScopeAge(MachineId, 0, 0, ItemId);
                        if (stringResult.Count > 0)
                        {
                            // The fallback entry is cached only when non-empty, under the same
                            // rule as the exact entry.
                            cache.StringSet("MachineScopeAge_" + MachineId.ToString() + "_0_0_" + ItemId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(stringResult), new TimeSpan(3650, 0, 0, 0));
                        }
                    }
                }
            }
            return stringResult;
        }
        /// <summary>
        ///  删除仪器参数年龄段缓存
        /// </summary>
        /// <returns></returns>
        public static bool DelMachineScopeAge(int MachineId, int SampleId, int SampleFomartId, int ItemId)
        {
            // Removes only the exact four-part entry; the 0_0 fallback entry for the same machine
            // and item is left in place.
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(MachineId % 5 + 11);
                // Returns true only if the key existed; the next GetMachineScopeAge for that
                // combination reloads it from the database.
                result = cache.KeyDelete("MachineScopeAge_" + MachineId.ToString() + "_" + SampleId.ToString() + "_" + SampleFomartId.ToString() + "_" + ItemId.ToString());
            }
            return result;
        }
        /// <summary>
        ///  更新仪器参数年龄段缓存
        /// </summary>
        /// <returns></returns>
        public static bool UpdateMachineScopeAge()
        {
            // Reloads every scope-age row and rewrites one key per distinct (MachineId, SampleId,
            // SampleFomartId, ItemId) combination. The result is the reply of the last write.
            bool result = false;
            //获取常规缓存所有数据
            IList<Data.Model.SearchMachineScopeAge> SearchMachineScopeAge = new Data.DAO.MachineScopeDAO().SearchMachineScopeAge(-1, -1,-1, -1);
            // Distinct works on the anonymous type because anonymous types compare by the values
            // of all their properties, so each four-part combination is visited once.
            var MachineItem = SearchMachineScopeAge.Select(key => new { key.MachineId, key.SampleId, key.SampleFomartId, key.ItemId }).Distinct();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                foreach (var scopeKey in MachineItem)
                {
                    int MachineId = scopeKey.MachineId;
                    int SampleId = scopeKey.SampleId;
                    int SampleFomartId = scopeKey.SampleFomartId;
                    int ItemId = scopeKey.ItemId;

                    // Four chained filters pick the rows belonging to this combination; the list
                    // is never empty because the combination came from those same rows.
                    List<Data.Model.SearchMachineScopeAge> scopeAgeList = SearchMachineScopeAge.Where(key => key.MachineId.Equals(MachineId)).Where(key => key.SampleId.Equals(SampleId)).Where(key => key.SampleFomartId.Equals(SampleFomartId)).Where(key => key.ItemId.Equals(ItemId)).ToList();
                    StackExchange.Redis.IDatabase cache = conn.GetDatabase(MachineId % 5 + 11);

                    // Combinations that no longer have rows are not visited, so their keys keep
                    // the previous lists until DelMachineScopeAge removes them or they expire.
                    result = cache.StringSet("MachineScopeAge_" + MachineId.ToString() + "_" + SampleId.ToString() + "_" + SampleFomartId.ToString() + "_" + ItemId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(scopeAgeList), new TimeSpan(3650, 0, 0, 0));


                }
            }
            return result;
        }


        /// <summary>
        ///  获取结果值缓存
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.MachineItemValuesSearch> GetItemValues(int MachineId)
        {
            // Read-through per-machine list of items with their allowed result values, under
            // ItemValues_ plus MachineId in databases 11 to 15.
            IList<Data.Model.MachineItemValuesSearch> stringResult;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(MachineId % 5 + 11);
                string Data = cache.StringGet("ItemValues_" + MachineId.ToString());
                if (Data != null)
                {
                    stringResult = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.MachineItemValuesSearch>>(Data);
                }
                else
                {
                    // On a miss the flat rows from MachineItemValuesDAO are grouped by (MachineId,
                    // ItemId) into one entry each, with every row's value added to that entry's
                    // Values list.
                    stringResult = new List<Data.Model.MachineItemValuesSearch>();
                    //重新获取数据库数据
                    IList<Data.Model.MachineItemValues> MachineItemValues = new Data.DAO.MachineItemValuesDAO().SearchMachineItemValues(MachineId);
                    // Worked example: rows (m1, i5, A), (m1, i5, B), (m1, i6, C) give two entries,
                    // i5 with values [A, B] and i6 with [C]. Within each entry the values keep the
                    // row order.
                    foreach (Data.Model.MachineItemValues itemValuesData in MachineItemValues)
                    {
                        // The flag stays true only when no existing entry matches this row's
                        // machine and item, which is the signal to create a new entry.
                        bool Scala = true;
                        foreach (Data.Model.MachineItemValuesSearch result in stringResult)
                        {
                            // A new entry is created only when none matches, so at most one entry
                            // ever matches and the value is added once.
                            if (itemValuesData.MachineId.Equals(result.MachineId) && itemValuesData.ItemId.Equals(result.ItemId))
                            {
                                result.Values.Add(new Data.Model.ValuesData(itemValuesData.Values, itemValuesData.WbCode, itemValuesData.PyCode));
                                Scala = false;
                            }
                        }
                        if (Scala)
                        {
                            Data.Model.MachineItemValuesSearch searchItemValuesData = new Data.Model.MachineItemValuesSearch();
                            searchItemValuesData.ItemId = itemValuesData.ItemId;
                            searchItemValuesData.MachineId = itemValuesData.MachineId;
                            IList<Data.Model.ValuesData> valueList = new List<Data.Model.ValuesData>();
                            valueList.Add(new Data.Model.ValuesData(itemValuesData.Values, itemValuesData.WbCode, itemValuesData.PyCode));
                            searchItemValuesData.Values = valueList;

                            stringResult.Add(searchItemValuesData);
                        }
                    }
                    // Cached even when the machine has no rows, in which case the stored text is
                    // [] and later calls return an empty list without querying.
                    cache.StringSet("ItemValues_" + MachineId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(stringResult), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return stringResult;
        }
        /// <summary>
        ///  更新结果值缓存
        /// </summary>
        /// <returns></returns>
        public static bool UpdateItemValues()
        {
            // Performs the same (MachineId, ItemId) grouping as GetItemValues over all machines,
            // then writes one ItemValues_ key per machine. The result is the reply of the last
            // write.
            bool result = false;
            IList<Data.Model.MachineItemValuesSearch> searchItemValues = new List<Data.Model.MachineItemValuesSearch>();
            //获取常规缓存所有数据
            IList<Data.Model.MachineItemValues> MachineItemValues = new Data.DAO.MachineItemValuesDAO().SearchMachineItemValues(-1);
            foreach (Data.Model.MachineItemValues itemValuesData in MachineItemValues)
            {
                // Same grouping step as in GetItemValues; the two copies must stay identical or
                // cached and reloaded data would differ in shape.
                bool Scala = true;
                foreach (Data.Model.MachineItemValuesSearch itemSearch in searchItemValues)
                {
                    if (itemValuesData.MachineId.Equals(itemSearch.MachineId) && itemValuesData.ItemId.Equals(itemSearch.ItemId))
                    {
                        itemSearch.Values.Add(new Data.Model.ValuesData(itemValuesData.Values, itemValuesData.WbCode, itemValuesData.PyCode));
                        Scala = false;
                    }
                }
                if (Scala)
                {
                    Data.Model.MachineItemValuesSearch searchItemValuesData = new Data.Model.MachineItemValuesSearch();
                    searchItemValuesData.ItemId = itemValuesData.ItemId;
                    searchItemValuesData.MachineId = itemValuesData.MachineId;
                    IList<Data.Model.ValuesData> valueList = new List<Data.Model.ValuesData>();
                    valueList.Add(new Data.Model.ValuesData(itemValuesData.Values, itemValuesData.WbCode, itemValuesData.PyCode));
                    searchItemValuesData.Values = valueList;

                    searchItemValues.Add(searchItemValuesData);
                }
            }
            // Distinct gives each machine one pass, so each ItemValues_ key is written once per
            // run.
            IEnumerable<int> InfoMachine = searchItemValues.Select(key => key.MachineId).Distinct();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                foreach (int MachineId in InfoMachine)
                {
                    // Selects this machine's grouped entries, keeping the same list shape that
                    // GetItemValues stores for a single machine.
                    List<Data.Model.MachineItemValuesSearch> ListSearchItemValues = searchItemValues.Where(key => key.MachineId.Equals(MachineId)).ToList();
                    StackExchange.Redis.IDatabase cache = conn.GetDatabase(MachineId % 5 + 11);
                    result = cache.StringSet("ItemValues_" + MachineId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(ListSearchItemValues), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return result;
        }

        /// <summary>
        ///  获取默认值字段缓存
        /// </summary>
        /// <returns></returns>
        public static IList<KnowledgeCacheData> GetKnowledgeItem()
        {
            // Read-through global list in database 3. Each knowledge row's Content column, which
            // holds JSON text, is parsed into KnowledgeData and paired with its ItemId.
            IList<KnowledgeCacheData> knowledgeCacheList = new List<KnowledgeCacheData>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                string Data = cache.StringGet("KnowledgeItem");
                if (Data != null)
                {
                    knowledgeCacheList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<KnowledgeCacheData>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    IList<Data.Model.KnowledgeItem> KnowledgeItemList = new Data.DAO.KnowledgeItemDAO().SearchKnowledgeItemByContent(null);
                    foreach (Data.Model.KnowledgeItem KnowledgeItems in KnowledgeItemList)
                    {
                        KnowledgeCacheData cacheData = new KnowledgeCacheData();
                        // Content is parsed as JSON; a row whose Content is not valid JSON for
                        // KnowledgeData makes Newtonsoft throw, which aborts the load before
                        // anything is cached.
                        cacheData.KnowledgeData = Newtonsoft.Json.JsonConvert.DeserializeObject<KnowledgeData>(KnowledgeItems.Content);
                        // The item id is converted to int because KnowledgeCacheData.ItemId is an
                        // int.
                        cacheData.ItemId = Convert.ToInt32(KnowledgeItems.ItemId);
                        knowledgeCacheList.Add(cacheData);
                    }
                    // The cached text is the re-serialized KnowledgeCacheData list, not the raw
                    // Content strings, so a hit skips the per-row parsing.
                    cache.StringSet("KnowledgeItem", Newtonsoft.Json.JsonConvert.SerializeObject(knowledgeCacheList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return knowledgeCacheList;
        }

        /// <summary>
        ///  更新默认值字段缓存
        /// </summary>
        /// <returns></returns>
        public static bool UpdateKnowledgeItem()
        {
            // Rebuilds the KnowledgeItem key with the same per-row parsing as GetKnowledgeItem,
            // then overwrites it in database 3.
            bool result = false;
            IList<KnowledgeCacheData> knowledgeCacheList = new List<KnowledgeCacheData>();

            //获取常规缓存所有数据
            IList<Data.Model.KnowledgeItem> KnowledgeItemList = new Data.DAO.KnowledgeItemDAO().SearchKnowledgeItemByContent(null);
            foreach (Data.Model.KnowledgeItem KnowledgeItems in KnowledgeItemList)
            {
                KnowledgeCacheData cacheData = new KnowledgeCacheData();
                // Same parsing step as GetKnowledgeItem; an invalid Content throws here before the
                // Redis write, leaving the old cached list in place.
                cacheData.KnowledgeData = Newtonsoft.Json.JsonConvert.DeserializeObject<KnowledgeData>(KnowledgeItems.Content);
                cacheData.ItemId = Convert.ToInt32(KnowledgeItems.ItemId);
                knowledgeCacheList.Add(cacheData);
            }
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                result = cache.StringSet("KnowledgeItem", Newtonsoft.Json.JsonConvert.SerializeObject(knowledgeCacheList), new TimeSpan(3650, 0, 0, 0));
            }
            return result;
        }

        /// <summary>
        ///  获取字典知识库药敏缓存
        /// </summary>
        /// <returns></returns>
        public static IList<MediKnowledgeCacheData> GetKnowledgeMedi()
        {
            // Read-through global list in database 3 pairing each germ and medicine with its
            // parsed knowledge content.
            IList<MediKnowledgeCacheData> mediKnowledgeCacheList = new List<MediKnowledgeCacheData>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                string Data = cache.StringGet("KnowledgeMedi");
                if (Data != null)
                {
                    mediKnowledgeCacheList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MediKnowledgeCacheData>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    IList<Data.Model.KnowledgeMediGerm> KnowledgeMediGermList = new Data.DAO.KnowledgeMediGermDAO().SearchKnowledgeMediGermByContent(null);
                    foreach (Data.Model.KnowledgeMediGerm KnowledgeMediGerms in KnowledgeMediGermList)
                    {
                        MediKnowledgeCacheData mediKnowledgeCacheData = new MediKnowledgeCacheData();
                        // Content is JSON text parsed into the same KnowledgeData shape used for
                        // item knowledge.
                        mediKnowledgeCacheData.KnowledgeData = Newtonsoft.Json.JsonConvert.DeserializeObject<KnowledgeData>(KnowledgeMediGerms.Content);
                        mediKnowledgeCacheData.GermId = KnowledgeMediGerms.GermId;
                        mediKnowledgeCacheData.MediId = KnowledgeMediGerms.MediId;
                        mediKnowledgeCacheList.Add(mediKnowledgeCacheData);
                    }
                    // Stored for 3650 days; changes to the source rows show up here only after
                    // UpdateKnowledgeMedi runs or the key is removed.
                    cache.StringSet("KnowledgeMedi", Newtonsoft.Json.JsonConvert.SerializeObject(mediKnowledgeCacheList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return mediKnowledgeCacheList;
        }


        /// <summary>
        ///  更新字典知识库药敏缓存
        /// </summary>
        /// <returns></returns>
        public static bool UpdateKnowledgeMedi()
        {
            // Rebuilds the KnowledgeMedi key from all germ-medicine knowledge rows using the same
            // parsing as GetKnowledgeMedi.
            bool result = false;
            IList<MediKnowledgeCacheData> mediKnowledgeCacheList = new List<MediKnowledgeCacheData>();

            //获取常规缓存所有数据
            IList<Data.Model.KnowledgeMediGerm> KnowledgeMediGermList = new Data.DAO.KnowledgeMediGermDAO().SearchKnowledgeMediGermByContent(null);
            foreach (Data.Model.KnowledgeMediGerm KnowledgeMediGerms in KnowledgeMediGermList)
            {
                MediKnowledgeCacheData mediKnowledgeCacheData = new MediKnowledgeCacheData();
                mediKnowledgeCacheData.KnowledgeData = Newtonsoft.Json.JsonConvert.DeserializeObject<KnowledgeData>(KnowledgeMediGerms.Content);
                mediKnowledgeCacheData.GermId = KnowledgeMediGerms.GermId;
                mediKnowledgeCacheData.MediId = KnowledgeMediGerms.MediId;
                mediKnowledgeCacheList.Add(mediKnowledgeCacheData);
            }
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                result = cache.StringSet("KnowledgeMedi", Newtonsoft.Json.JsonConvert.SerializeObject(mediKnowledgeCacheList), new TimeSpan(3650, 0, 0, 0));
            }
            return result;
        }

        /// <summary>
        ///  获取细菌信息数据
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.DictGerm> GetDictGerm()
        {
            // Read-through global germ dictionary in database 3 under DictGerm.
            IList<Data.Model.DictGerm> DictGermList;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                string Data = cache.StringGet("DictGerm");
                if (Data != null)
                {
                    DictGermList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.DictGerm>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    DictGermList = new Data.DAO.DictGermDAO().GetDictGerm();
                    // Cached for 3650 days, even when the DAO returns an empty list.
                    cache.StringSet("DictGerm", Newtonsoft.Json.JsonConvert.SerializeObject(DictGermList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return DictGermList;
        }

        /// <summary>
        ///   更新细菌信息数据
        /// </summary>
        /// <returns></returns>
        public static bool UpdateDictGerm()
        {
            // Overwrites DictGerm with a fresh DAO result; this is what makes germ dictionary
            // edits visible to GetDictGerm.
            bool result = false;
            //获取常规缓存所有数据
            IList<Data.Model.DictGerm> DictGermList = new Data.DAO.DictGermDAO().GetDictGerm();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                result = cache.StringSet("DictGerm", Newtonsoft.Json.JsonConvert.SerializeObject(DictGermList), new TimeSpan(3650, 0, 0, 0));
            }
            return result;
        }

        /// <summary>
        ///   获取微生物码表
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.GetDictGermAmountInfo> GetGermAmount()
        {
            // Read-through global table under GermAmount in database 3, loaded from
            // DictGermAmountDAO on a miss.
            IList<Data.Model.GetDictGermAmountInfo> GetDictGermAmountInfoList;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                string Data = cache.StringGet("GermAmount");
                if (Data != null)
                {
                    GetDictGermAmountInfoList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.GetDictGermAmountInfo>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    GetDictGermAmountInfoList = new Data.DAO.DictGermAmountDAO().GetDictGermAmountInfo();
                    cache.StringSet("GermAmount", Newtonsoft.Json.JsonConvert.SerializeObject(GetDictGermAmountInfoList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return GetDictGermAmountInfoList;
        }
        /// <summary>
        ///   更新微生物码表
        /// </summary>
        /// <returns></returns>
        public static bool UpdateGermAmount()
        {
            // Overwrites GermAmount with a fresh DAO result.
            bool result = false;
            //获取常规缓存所有数据
            IList<Data.Model.GetDictGermAmountInfo> GetDictGermAmountInfoList = new Data.DAO.DictGermAmountDAO().GetDictGermAmountInfo();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                result = cache.StringSet("GermAmount", Newtonsoft.Json.JsonConvert.SerializeObject(GetDictGermAmountInfoList), new TimeSpan(3650, 0, 0, 0));
            }
            return result;
        }

        /// <summary>
        ///  获取手术包码表
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.GetDictSumInfo> GetDictSum()
        {
            // Read-through global list under DictSum. Before caching, each entry's PyCode and
            // WbCode are filled from its Name, so the cached JSON already carries both codes.
            IList<Data.Model.GetDictSumInfo> GetDictSumInfoList;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                string Data = cache.StringGet("DictSum");
                if (Data != null)
                {
                    GetDictSumInfoList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.GetDictSumInfo>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    GetDictSumInfoList = new Data.DAO.DictSumDAO().GetDictSumInfo();
                    //获取拼音五笔码
                    for (int i = 0; i < GetDictSumInfoList.Count; i++)
                    {
                        Data.Model.GetDictSumInfo getDictSumInfo = GetDictSumInfoList[i];
                        // The codes are computed from Name by PyWbCode.GetPYWBCode and written
                        // onto the same objects, which are then serialized.
                        PyWbCode pywbCode = PyWbCode.GetPYWBCode(getDictSumInfo.Name);
                        getDictSumInfo.PyCode = pywbCode.PYCode;
                        getDictSumInfo.WbCode = pywbCode.WBCode;
                    }
                    // The codes are computed only on a miss; cache hits return the stored codes
                    // without recomputing them.
                    cache.StringSet("DictSum", Newtonsoft.Json.JsonConvert.SerializeObject(GetDictSumInfoList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return GetDictSumInfoList;
        }
        /// <summary>
        /// 更新手术包码表
        /// </summary>
        /// <returns></returns>
        public static bool UpdateDictSum()
        {
            // Rebuilds DictSum with the same code-filling loop as GetDictSum; the two loops must
            // stay in step so cached entries have the same fields.
            bool result = false;
            //获取常规缓存所有数据
            IList<Data.Model.GetDictSumInfo> GetDictSumInfoList = new Data.DAO.DictSumDAO().GetDictSumInfo();
            //获取拼音五笔码
            for (int i = 0; i < GetDictSumInfoList.Count; i++)
            {
                Data.Model.GetDictSumInfo getDictSumInfo = GetDictSumInfoList[i];
                PyWbCode pywbCode = PyWbCode.GetPYWBCode(getDictSumInfo.Name);
                getDictSumInfo.PyCode = pywbCode.PYCode;
                getDictSumInfo.WbCode = pywbCode.WBCode;
            }
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                result = cache.StringSet("DictSum", Newtonsoft.Json.JsonConvert.SerializeObject(GetDictSumInfoList), new TimeSpan(3650, 0, 0, 0));
            }
            return result;
        }

        /// <summary>
        /// 获取科室规则表
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.GetDictDepSumInfo> GetDictDepSumInfo()
        {
            // Read-through global list under DictDepSum, loaded from DictPromptDAO on a miss.
            IList<Data.Model.GetDictDepSumInfo> GetDictDepSumInfoList;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                string Data = cache.StringGet("DictDepSum");
                if (Data != null)
                {
                    GetDictDepSumInfoList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.GetDictDepSumInfo>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    GetDictDepSumInfoList = new Data.DAO.DictPromptDAO().GetDictDepSumInfo();
                    cache.StringSet("DictDepSum", Newtonsoft.Json.JsonConvert.SerializeObject(GetDictDepSumInfoList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return GetDictDepSumInfoList;
        }
        /// <summary>
        /// 更新科室规则表
        /// </summary>
        /// <returns></returns>
        public static bool UpdateDictDepSumInfo()
        {
            // Overwrites DictDepSum with a fresh DictPromptDAO result.
            bool result = false;
            //获取常规缓存所有数据
            IList<Data.Model.GetDictDepSumInfo> GetDictDepSumInfoList = new Data.DAO.DictPromptDAO().GetDictDepSumInfo();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                result = cache.StringSet("DictDepSum", Newtonsoft.Json.JsonConvert.SerializeObject(GetDictDepSumInfoList), new TimeSpan(3650, 0, 0, 0));
            }
            return result;
        }

        /// <summary>
        ///  获取抗生素信息数据
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.DictMedi> GetDictMedi()
        {
            // Read-through global medicine dictionary under DictMedi in database 3.
            IList<Data.Model.DictMedi> DictMediList;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                string Data = cache.StringGet("DictMedi");
                if (Data != null)
                {
                    DictMediList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.DictMedi>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    DictMediList = new Data.DAO.DictMediDAO().GetDictMedi();
                    cache.StringSet("DictMedi", Newtonsoft.Json.JsonConvert.SerializeObject(DictMediList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return DictMediList;
        }

        /// <summary>
        ///   更新抗生素信息数据
        /// </summary>
        /// <returns></returns>
        public static bool UpdateDictMedi()
        {
            // Overwrites DictMedi with a fresh DAO result.
            bool result = false;
            //获取常规缓存所有数据
            IList<Data.Model.DictMedi> DictMediList = new Data.DAO.DictMediDAO().GetDictMedi();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                result = cache.StringSet("DictMedi", Newtonsoft.Json.JsonConvert.SerializeObject(DictMediList), new TimeSpan(3650, 0, 0, 0));
            }
            return result;
        }

        /// <summary>
        ///  获取仪器组合项目通道
        /// </summary>
        /// <returns></returns>
        public static IList<MachineItemChannelInfo> GetMachineItem(int MachineId)
        {
            // Read-through per-machine list under MachineItem_ plus MachineId in databases 11 to
            // 15. Each machine item is copied into a MachineItemChannelInfo together with its
            // channel names.
            IList<MachineItemChannelInfo> MachineItemList = new List<MachineItemChannelInfo>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(MachineId % 5 + 11);
                string Data = cache.StringGet("MachineItem_" + MachineId.ToString());
                if (Data != null)
                {
                    MachineItemList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MachineItemChannelInfo>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    IList<Data.Model.MachineItem> MachineItemAll = new Data.DAO.MachineItemDAO().GetAllMachineItem(MachineId);
                    foreach (Data.Model.MachineItem machineItem in MachineItemAll)
                    {
                        // One channel query runs per item, so building a machine with N items
                        // costs N + 1 database queries on a miss.
                        IList<string> machineItemChannels = new Data.DAO.MachineItemChannelDAO().GetChannel(machineItem.MachineId, machineItem.ItemId);
                        MachineItemChannelInfo machineItemChannelInfo = new MachineItemChannelInfo();
                        machineItemChannelInfo.Accuracy = machineItem.Accuracy;
                        machineItemChannelInfo.AdjustNumber = machineItem.AdjustNumber;
                        // The channel list is the only field not copied from MachineItem; every
                        // other assignment below is a direct copy of the property with the same
                        // name.
                        machineItemChannelInfo.Channel = machineItemChannels;
                        machineItemChannelInfo.Default = machineItem.Default;
                        machineItemChannelInfo.DefaultType = machineItem.DefaultType;
                        machineItemChannelInfo.Description = machineItem.Description;
                        machineItemChannelInfo.DuplexFlag = machineItem.DuplexFlag;
                        machineItemChannelInfo.EngName = machineItem.EngName;
                        machineItemChannelInfo.Expression = machineItem.Expression;
                        machineItemChannelInfo.IsPrint = machineItem.IsPrint;
                        machineItemChannelInfo.ItemAlias = machineItem.ItemAlias;
                        machineItemChannelInfo.ItemId = machineItem.ItemId;
                        machineItemChannelInfo.ItemPrice = machineItem.ItemPrice;
                        machineItemChannelInfo.MachineId = machineItem.MachineId;
                        machineItemChannelInfo.PyCode = machineItem.PyCode;
                        machineItemChannelInfo.ScopeType = machineItem.ScopeType;
                        machineItemChannelInfo.Status = machineItem.Status;
                        machineItemChannelInfo.Type = machineItem.Type;
                        machineItemChannelInfo.Unit = machineItem.Unit;
                        machineItemChannelInfo.WbCode = machineItem.WbCode;
                        machineItemChannelInfo.Formula = machineItem.Formula;
                        machineItemChannelInfo.FormulaType = machineItem.FormulaType;
                        MachineItemList.Add(machineItemChannelInfo);
                    }
                    // Cached even when the machine has no items, as []; later calls then return an
                    // empty list without querying.
                    cache.StringSet("MachineItem_" + MachineId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(MachineItemList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return MachineItemList;
        }
        /// <summary>
        ///   更新仪器组合项目通道
        /// </summary>
        /// <returns></returns>
        public static bool UpdateMachineItem()
        {
            // Rebuilds MachineItem_ for each configuration row, reusing one list that is cleared
            // at the start of each pass. The result is the reply of the last write.
            bool result = false;
            //获取常规缓存所有数据
            IList<MachineItemChannelInfo> MachineItemList = new List<MachineItemChannelInfo>();
            IList<Data.Model.SearchInfoMachineConfig> MachineList = new Data.DAO.InfoMachineDAO().SearchInfoMachineConfig(-1);
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                foreach (Data.Model.SearchInfoMachineConfig machine in MachineList)
                {
                    // Clearing is safe because the list is serialized to a string before the next
                    // pass clears it, so each key receives only its own machine's items.
                    MachineItemList.Clear();
                    // machine.Id identifies the machine here; the per-item channel lookup below
                    // uses the MachineId carried by each item.
                    IList<Data.Model.MachineItem> MachineItemAll = new Data.DAO.MachineItemDAO().GetAllMachineItem(machine.Id);
                    foreach (Data.Model.MachineItem machineItem in MachineItemAll)
                    {
                        IList<string> machineItemChannels = new Data.DAO.MachineItemChannelDAO().GetChannel(machineItem.MachineId, machineItem.ItemId);
                        MachineItemChannelInfo machineItemChannelInfo = new MachineItemChannelInfo();
                        machineItemChannelInfo.Accuracy = machineItem.Accuracy;
                        machineItemChannelInfo.AdjustNumber = machineItem.AdjustNumber;
                        machineItemChannelInfo.Channel = machineItemChannels;
                        machineItemChannelInfo.Default = machineItem.Default;
                        machineItemChannelInfo.DefaultType = machineItem.DefaultType;
                        machineItemChannelInfo.Description = machineItem.Description;
                        machineItemChannelInfo.DuplexFlag = machineItem.DuplexFlag;
                        machineItemChannelInfo.EngName = machineItem.EngName;
                        machineItemChannelInfo.Expression = machineItem.Expression;
                        machineItemChannelInfo.IsPrint = machineItem.IsPrint;
                        machineItemChannelInfo.ItemAlias = machineItem.ItemAlias;
                        machineItemChannelInfo.ItemId = machineItem.ItemId;
                        machineItemChannelInfo.ItemPrice = machineItem.ItemPrice;
                        machineItemChannelInfo.MachineId = machineItem.MachineId;
                        machineItemChannelInfo.PyCode = machineItem.PyCode;
                        machineItemChannelInfo.ScopeType = machineItem.ScopeType;
                        machineItemChannelInfo.Status = machineItem.Status;
                        machineItemChannelInfo.Type = machineItem.Type;
                        machineItemChannelInfo.Unit = machineItem.Unit;
                        machineItemChannelInfo.WbCode = machineItem.WbCode;
                        machineItemChannelInfo.Formula = machineItem.Formula;
                        machineItemChannelInfo.FormulaType = machineItem.FormulaType;
                        MachineItemList.Add(machineItemChannelInfo);
                    }

                    // The database is computed from machine.Id with the same % 5 + 11 rule that
                    // GetMachineItem uses on its MachineId argument.
                    StackExchange.Redis.IDatabase cache = conn.GetDatabase(machine.Id % 5 + 11);
                    result = cache.StringSet("MachineItem_" + machine.Id.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(MachineItemList), new TimeSpan(3650, 0, 0, 0));

                }
            }
            return result;
        }


        /// <summary>
        /// 获取复测与警戒正常异常断点
        /// </summary>
        /// <returns></returns>
        public static IList<BreakpointInfo> GetMediBound(short Method,short RangeType, int MediId)
        {
            // Method 0 selects the KB list; any other value selects MIC.
            string Name = Method.Equals(0) ? "KB" : "MIC";
            IList<BreakpointInfo> BreakpointInfo;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                // Example: Method 0, RangeType 2, MediId 15 read MediBound_2_KB_15 from database
                // 3; Method 1 with the same arguments reads MediBound_2_MIC_15.
                string Data = cache.StringGet("MediBound_" + RangeType.ToString()+"_"+Name+"_" + MediId.ToString());
                if (Data != null)
                {
                    BreakpointInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<List<BreakpointInfo>>(Data);
                }
                else
                {
                    //重新获取缓存数据
                    BasCommon.ListBreakpoint listBreakpoint = BasCommon.GetBreakpointInfo(RangeType,MediId);
                    if (Method.Equals(0))
                    {
                        BreakpointInfo = listBreakpoint.KB;
                    }
                    else
                    {
                        BreakpointInfo = listBreakpoint.MIC;
                    }
                    // The key written on a miss has exactly the same format as the one read above,
                    // so the next call for these arguments is a hit.
                    cache.StringSet("MediBound_" + RangeType.ToString() + "_" + Name + "_" + MediId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(BreakpointInfo), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return BreakpointInfo;
        }
        /// <summary>
        /// 更新复测与警戒正常异常断点
        /// </summary>
        /// <returns></returns>
        public static bool UpdateMediBound()
        {
            // For every medicine in the dictionary it computes breakpoints for range types 0 to 5
            // and writes 12 keys: one KB and one MIC key per range type. A dictionary of 40
            // medicines gives 480 writes.
            bool result = false;
            Data.DAO.DictMediDAO DictMediDAO = new Data.DAO.DictMediDAO();
            IList<Data.Model.DictMedi> DictMediList = DictMediDAO.GetDictMedi();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                foreach (Data.Model.DictMedi DictMedi in DictMediList)
                {
                    // Every medicine uses database 3, matching GetMediBound.
                    StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                    int MediId = DictMedi.Id;

                    //扩散
                    BasCommon.ListBreakpoint KBList = BasCommon.GetBreakpointInfo(0, MediId);
                    // The six lookups are for range types 0 to 5 in order; each call's result
                    // supplies both the KB and the MIC list for that range.
                    BasCommon.ListBreakpoint KBSCBZSDList = BasCommon.GetBreakpointInfo(1, MediId);
                    BasCommon.ListBreakpoint KBRJXHList = BasCommon.GetBreakpointInfo(2, MediId);
                    BasCommon.ListBreakpoint MICList = BasCommon.GetBreakpointInfo(3, MediId);
                    BasCommon.ListBreakpoint MICSCBZSDList = BasCommon.GetBreakpointInfo(4, MediId);
                    BasCommon.ListBreakpoint MICRJXHList = BasCommon.GetBreakpointInfo(5, MediId);

                    // The MIC lists of the six range types are written first, each under
                    // MediBound_{range}_MIC_{MediId}.
                    result = cache.StringSet("MediBound_0_MIC_" + MediId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(KBList.MIC), new TimeSpan(3650, 0, 0, 0));
                    result = cache.StringSet("MediBound_1_MIC_" + MediId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(KBSCBZSDList.MIC), new TimeSpan(3650, 0, 0, 0));
                    result = cache.StringSet("MediBound_2_MIC_" + MediId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(KBRJXHList.MIC), new TimeSpan(3650, 0, 0, 0));
                    result = cache.StringSet("MediBound_3_MIC_" + MediId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(MICList.MIC), new TimeSpan(3650, 0, 0, 0));
                    result = cache.StringSet("MediBound_4_MIC_" + MediId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(MICSCBZSDList.MIC), new TimeSpan(3650, 0, 0, 0));
                    result = cache.StringSet("MediBound_5_MIC_" + MediId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(MICRJXHList.MIC), new TimeSpan(3650, 0, 0, 0));

                    // Then the KB lists, each under MediBound_{range}_KB_{MediId}. result keeps
                    // only the reply of the very last write.
                    result = cache.StringSet("MediBound_0_KB_" + MediId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(KBList.KB), new TimeSpan(3650, 0, 0, 0));
                    result = cache.StringSet("MediBound_1_KB_" + MediId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(KBSCBZSDList.KB), new TimeSpan(3650, 0, 0, 0));
                    result = cache.StringSet("MediBound_2_KB_" + MediId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(KBRJXHList.KB), new TimeSpan(3650, 0, 0, 0));
                    result = cache.StringSet("MediBound_3_KB_" + MediId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(MICList.KB), new TimeSpan(3650, 0, 0, 0));
                    result = cache.StringSet("MediBound_4_KB_" + MediId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(MICSCBZSDList.KB), new TimeSpan(3650, 0, 0, 0));
                    result = cache.StringSet("MediBound_5_KB_" + MediId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(MICRJXHList.KB), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return result;
        }

        /// <summary>
        ///  获取检验科室
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.GetDepByMachineId> GetDepMachine()
        {
            // Read-through global list under DepMachine in database 3, loaded from
            // BasProfMachineDAO on a miss.
            IList<Data.Model.GetDepByMachineId> GetDepByMachineIdList;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                string Data = cache.StringGet("DepMachine");
                if (Data != null)
                {
                    GetDepByMachineIdList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.GetDepByMachineId>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    GetDepByMachineIdList = new Data.DAO.BasProfMachineDAO().GetDepByMachineId();
                    cache.StringSet("DepMachine", Newtonsoft.Json.JsonConvert.SerializeObject(GetDepByMachineIdList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return GetDepByMachineIdList;
        }
        /// <summary>
        /// 更新检验科室
        /// </summary>
        /// <returns></returns>
        public static bool UpdateDepMachine()
        {
            // Overwrites DepMachine with a fresh DAO result.
            bool result = false;
            //获取常规缓存所有数据
            IList<Data.Model.GetDepByMachineId> GetDepByMachineIdList = new Data.DAO.BasProfMachineDAO().GetDepByMachineId();

            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                result = cache.StringSet("DepMachine", Newtonsoft.Json.JsonConvert.SerializeObject(GetDepByMachineIdList), new TimeSpan(3650, 0, 0, 0));
            }
            return result;
        }

        /// <summary>
        ///  获取TAT获取配置
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.GetTatConfig> GetTatConfig(int Hsp)
        {
            // Read-through list per hospital under TatConfig_ plus Hsp in database 3, so Hsp 4
            // reads TatConfig_4.
            IList<Data.Model.GetTatConfig> GetTatConfigList;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                string Data = cache.StringGet("TatConfig_" + Hsp.ToString());
                if (Data != null)
                {
                    GetTatConfigList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.GetTatConfig>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    GetTatConfigList = new Data.DAO.TatConfigDAO().GetTatConfig(Hsp);
                    // Cached even when empty, so a hospital without configuration is not queried
                    // again until UpdateTatConfig runs.
                    cache.StringSet("TatConfig_" + Hsp.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(GetTatConfigList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return GetTatConfigList;
        }
        /// <summary>
        /// 更新TAT获取配置
        /// </summary>
        /// <returns></returns>
        public static bool UpdateTatConfig()
        {
            // Loads all configuration with -1, groups it by HspId and writes one TatConfig_ key
            // per hospital. The result is the reply of the last write.
            bool result = false;
            //获取常规缓存所有数据
            IList<Data.Model.GetTatConfig> GetTatConfigList = new Data.DAO.TatConfigDAO().GetTatConfig(-1);
            // Distinct gives one write per hospital id.
            IEnumerable<int> HspIdList = GetTatConfigList.Select(key => key.HspId).Distinct();

            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                foreach (int single in HspIdList)
                {
                    // Selects only this hospital's rows, matching what GetTatConfig caches for a
                    // single hospital.
                    List<Data.Model.GetTatConfig> getTatConfig = GetTatConfigList.Where(key => key.HspId.Equals(single)).ToList();
                    result = cache.StringSet("TatConfig_" + single.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(getTatConfig), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return result;
        }

        /// <summary>
        ///  获取医院配置
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.GetHspConfig> GetHspConfig()
        {
            // Read-through global hospital configuration under HspConfig in database 3.
            IList<Data.Model.GetHspConfig> GetHspConfigList;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                string Data = cache.StringGet("HspConfig");
                if (Data != null)
                {
                    GetHspConfigList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.GetHspConfig>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    GetHspConfigList = new Data.DAO.InfoConfigDAO().GetHspConfig();
                    cache.StringSet("HspConfig", Newtonsoft.Json.JsonConvert.SerializeObject(GetHspConfigList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return GetHspConfigList;
        }
        /// <summary>
        /// 更新医院配置
        /// </summary>
        /// <returns></returns>
        public static bool UpdateHspConfig()
        {
            // Overwrites HspConfig with a fresh InfoConfigDAO result.
            bool result = false;
            //获取常规缓存所有数据
            IList<Data.Model.GetHspConfig> GetHspConfigList = new Data.DAO.InfoConfigDAO().GetHspConfig();

            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                result = cache.StringSet("HspConfig", Newtonsoft.Json.JsonConvert.SerializeObject(GetHspConfigList), new TimeSpan(3650, 0, 0, 0));
            }
            return result;
        }

        /// <summary>
        ///  获取仪器类型有效性
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.GetMachineTypeInfo> GetMachineValidity(int MachineId)
        {
            // Read-through per-machine list under MachineValidity_ plus MachineId, stored in
            // database 3 rather than the 11-to-15 machine databases.
            IList<Data.Model.GetMachineTypeInfo> GetMachineTypeInfoList = new List<Data.Model.GetMachineTypeInfo>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                string Data = cache.StringGet("MachineValidity_" + MachineId.ToString());
                if (Data != null)
                {
                    GetMachineTypeInfoList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.GetMachineTypeInfo>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    GetMachineTypeInfoList = new Data.DAO.InfoMachineDAO().GetMachineTypeInfo(MachineId);
                    // Cached even when empty, so an unknown machine id keeps returning an empty
                    // list without querying.
                    cache.StringSet("MachineValidity_" + MachineId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(GetMachineTypeInfoList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return GetMachineTypeInfoList;
        }
        /// <summary>
        /// 更新仪器类型有效性
        /// </summary>
        /// <returns></returns>
        public static bool UpdateMachineValidity()
        {
            // Writes one MachineValidity_ key per returned row, each holding a one-element list.
            // If two rows share a MachineId, the later write replaces the earlier one.
            bool result = false;
            //获取常规缓存所有数据
            IList<Data.Model.GetMachineTypeInfo> GetMachineTypeInfoList = new Data.DAO.InfoMachineDAO().GetMachineTypeInfo(-1);
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                foreach (Data.Model.GetMachineTypeInfo info in GetMachineTypeInfoList)
                {
                    IList<Data.Model.GetMachineTypeInfo> infoList = new List<Data.Model.GetMachineTypeInfo>();
                    infoList.Add(info);
                    // The result is the reply of the last write and is false when the query
                    // returns no rows.
                    result = cache.StringSet("MachineValidity_" + info.MachineId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(infoList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return result;
        }

        /// <summary>
        ///  获取药敏模板类型有效性
        /// </summary>
        /// <returns></returns>
        public static IList<TemplateMediData> GetTemplateMedi()
        {
            // Read-through global list under TemplateMedi in database 3. Active templates (status
            // 1) are each paired with their medicine ids, and templates without medicines are left
            // out.
            IList<TemplateMediData> templateMediList = new List<TemplateMediData>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                string Data = cache.StringGet("TemplateMedi");
                if (Data != null)
                {
                    templateMediList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<TemplateMediData>>(Data);
                }
                else
                {
                    IList<short> Status = new List<short>();
                    Status.Add(1);

                    //重新获取数据库数据
                    IList<Data.Model.DictMediTemplate> DictMediTemplate = new Data.DAO.DictMediTemplateDAO().GetDictMediTemplateInfo(Status, -1, null, null, null);
                    Data.DAO.DictMediTemplateMediDAO DictMediTemplateMediDAO = new Data.DAO.DictMediTemplateMediDAO();

                    foreach (Data.Model.DictMediTemplate templateInfo in DictMediTemplate)
                    {
                        //获取模板药敏
                        IList<Data.Model.DictMediTemplateMedi> MediInfoByTemplateId = DictMediTemplateMediDAO.GetMediInfoByTemplateId(templateInfo.Id);
                        // A template with no medicines produces no entry at all, so consumers
                        // never see an entry with an empty MediId list.
                        if (MediInfoByTemplateId.Count > 0)
                        {
                            //重新组合数据
                            TemplateMediData templateMediData = new TemplateMediData();
                            templateMediData.Name = templateInfo.Name;
                            templateMediData.MycoplasmaFlag = templateInfo.MycoplasmaFlag;
                            // Only the medicine ids are kept, in query order, dropping the other
                            // columns of the template-medicine rows.
                            templateMediData.MediId = MediInfoByTemplateId.Select(key => key.MediId).ToList();
                            templateMediData.Id = templateInfo.Id;
                            templateMediData.Method = templateInfo.Method;
                            templateMediData.MediResult = templateInfo.MediResult;
                            templateMediList.Add(templateMediData);
                        }
                    }
                    cache.StringSet("TemplateMedi", Newtonsoft.Json.JsonConvert.SerializeObject(templateMediList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return templateMediList;
        }
        /// <summary>
        /// 更新药敏模板类型有效性
        /// </summary>
        /// <returns></returns>
        public static bool UpdateTemplateMedi()
        {
            // Rebuilds TemplateMedi with the same filtering and reshaping as GetTemplateMedi, then
            // overwrites the key.
            bool result = false;
            //所有药敏模板类型有效有效数据
            IList<TemplateMediData> templateMediList = new List<TemplateMediData>();
            IList<short> Status = new List<short>();
            Status.Add(1);
            //获取常规缓存所有数据
            IList<Data.Model.DictMediTemplate> DictMediTemplate = new Data.DAO.DictMediTemplateDAO().GetDictMediTemplateInfo(Status, -1, null, null, null);
            Data.DAO.DictMediTemplateMediDAO DictMediTemplateMediDAO = new Data.DAO.DictMediTemplateMediDAO();
            foreach (Data.Model.DictMediTemplate templateInfo in DictMediTemplate)
            {
                //获取模板药敏
                IList<Data.Model.DictMediTemplateMedi> MediInfoByTemplateId = DictMediTemplateMediDAO.GetMediInfoByTemplateId(templateInfo.Id);
                if (MediInfoByTemplateId.Count > 0)
                {
                    //重新组合数据
                    TemplateMediData templateMediData = new TemplateMediData();
                    templateMediData.Name = templateInfo.Name;
                    templateMediData.MycoplasmaFlag = templateInfo.MycoplasmaFlag;
                    templateMediData.MediId = MediInfoByTemplateId.Select(key => key.MediId).ToList();
                    templateMediData.Id = templateInfo.Id;
                    templateMediData.Method = templateInfo.Method;
                    templateMediData.MediResult = templateInfo.MediResult;
                    templateMediList.Add(templateMediData);
                }
            }

            //写入缓存
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                result = cache.StringSet("TemplateMedi", Newtonsoft.Json.JsonConvert.SerializeObject(templateMediList), new TimeSpan(3650, 0, 0, 0));
            }
            return result;
        }
        /// <summary>
        /// Cached shape of one active medicine template: its own fields plus the ids of its
        /// medicines, filled by GetTemplateMedi and UpdateTemplateMedi.
        /// </summary>
        public class TemplateMediData
        {
            public long Id { get; set; }

            public string Name { get; set; }

            public IList<int> MediId { get; set; }

            public short MycoplasmaFlag { get; set; }

            public short Method { get; set; }

            public short MediResult { get; set; }
        }

        /// <summary>
        ///  细菌自然耐药查询
        /// </summary>
        /// <returns></returns>
        public static IList<GermNaturalMedi> GetGermNaturalMedi()
        {
            // Read-through global list under GermNaturalMedi. Germ-medicine rows with flag 1 are
            // grouped into one entry per germ listing its medicine ids.
            IList<GermNaturalMedi> GermNaturalMediList = new List<GermNaturalMedi>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                string Data = cache.StringGet("GermNaturalMedi");
                if (Data != null)
                {
                    GermNaturalMediList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<GermNaturalMedi>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    IList<Data.Model.DictGermMedi> DictGermMediList = new Data.DAO.DictGermMediDAO().SearchDictGermMedi(null, null, (short)1);
                    // Worked example: rows (g1, m10), (g1, m11), (g2, m10) give two entries, g1
                    // with [10, 11] and g2 with [10]. Order follows the first appearance of each
                    // germ.
                    foreach (Data.Model.DictGermMedi DictGermMedi in DictGermMediList)
                    {
                        // Searches the entries built so far for this germ; at most one exists
                        // because a germ's entry is created only on its first row.
                        List<GermNaturalMedi> GermNaturalMediResult = GermNaturalMediList.Where(key => key.GermId.Equals(DictGermMedi.GermId)).ToList();
                        if (GermNaturalMediResult.Count().Equals(0))
                        {
                            GermNaturalMedi germNaturalMediSingle = new GermNaturalMedi();
                            germNaturalMediSingle.GermId = DictGermMedi.GermId;
                            IList<int> GermId = new List<int>();
                            GermId.Add(DictGermMedi.MediId);
                            germNaturalMediSingle.MediId = GermId;
                            GermNaturalMediList.Add(germNaturalMediSingle);
                        }
                        else
                        {
                            // A repeated (germ, medicine) row adds the medicine id twice, since
                            // there is no duplicate check.
                            GermNaturalMediResult[0].MediId.Add(DictGermMedi.MediId);
                        }

                    }
                    // Cached even when empty.
                    cache.StringSet("GermNaturalMedi", Newtonsoft.Json.JsonConvert.SerializeObject(GermNaturalMediList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return GermNaturalMediList;
        }

        /// <summary>
        /// 更新细菌自然耐药查询
        /// </summary>
        /// <returns></returns>
        public static bool UpdateGermNaturalMedi()
        {
            // Rebuilds GermNaturalMedi with the same grouping as GetGermNaturalMedi and overwrites
            // the key.
            bool result = false;
            //所有细菌自然耐药数据
            IList<GermNaturalMedi> GermNaturalMediList = new List<GermNaturalMedi>();
            //重新获取数据库数据
            IList<Data.Model.DictGermMedi> DictGermMediList = new Data.DAO.DictGermMediDAO().SearchDictGermMedi(null, null, (short)1);
            foreach (Data.Model.DictGermMedi DictGermMedi in DictGermMediList)
            {
                List<GermNaturalMedi> GermNaturalMediResult = GermNaturalMediList.Where(key => key.GermId.Equals(DictGermMedi.GermId)).ToList();
                if (GermNaturalMediResult.Count().Equals(0))
                {
                    GermNaturalMedi germNaturalMediSingle = new GermNaturalMedi();
                    germNaturalMediSingle.GermId = DictGermMedi.GermId;
                    IList<int> GermId = new List<int>();
                    GermId.Add(DictGermMedi.MediId);
                    germNaturalMediSingle.MediId = GermId;
                    GermNaturalMediList.Add(germNaturalMediSingle);
                }
                else
                {
                    GermNaturalMediResult[0].MediId.Add(DictGermMedi.MediId);
                }

            }
            //写入缓存
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                result = cache.StringSet("GermNaturalMedi", Newtonsoft.Json.JsonConvert.SerializeObject(GermNaturalMediList), new TimeSpan(3650, 0, 0, 0));
            }
            return result;
        }
        /// <summary>
        /// Cached grouping of one germ with the ids of all its flagged medicines.
        /// </summary>
        public class GermNaturalMedi
        {
            public int GermId { get; set; }

            public IList<int> MediId { get; set; }
        }

        /// <summary>
        ///  获取药敏结果通道
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.GetMachineMediInfo> GetMediChannelInfo(int  MachineId)
        {
            // Read-through per-machine list under MediChannelInfo_ plus MachineId in databases 11
            // to 15, limited to status 1.
            IList<Data.Model.GetMachineMediInfo> GetMachineMediInfoList ;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(MachineId % 5 + 11);
                string Data = cache.StringGet("MediChannelInfo_" + MachineId.ToString());
                if (Data != null)
                {
                    GetMachineMediInfoList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.GetMachineMediInfo>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    IList<short> Status = new List<short>();
                    Status.Add(1);
                    IList<int> MachineIdList = new List<int>();
                    MachineIdList.Add(MachineId);
                    // The one-element machine list and status list [1] restrict the query to this
                    // machine's active rows.
                    GetMachineMediInfoList = new Data.DAO.MachineMediDAO().GetMachineMediInfo(-1, MachineIdList, null, Status, null);
                    cache.StringSet("MediChannelInfo_" + MachineId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(GetMachineMediInfoList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return GetMachineMediInfoList;
        }
        /// <summary>
        ///  更新药敏结果通道
        /// </summary>
        /// <returns></returns>
        public static bool UpdateMediChannelInfo()
        {
            // Reloads all active rows and writes each machine's subset under its MediChannelInfo_
            // key. The result is the reply of the last write.
            bool result = false;
            IList<short> Status = new List<short>();
            Status.Add(1);
            //获取常规缓存所有数据
            IList<Data.Model.GetMachineMediInfo> MediInfo = new Data.DAO.MachineMediDAO().GetMachineMediInfo(-1, null, null, Status, null);
            // Not de-duplicated, so a machine is rewritten once per row with the same subset;
            // Distinct is used in the germ version below.
            IEnumerable<int> InfoMachine = MediInfo.Select(key => key.MachineId);
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                foreach (int MachineId in InfoMachine)
                {
                    List<Data.Model.GetMachineMediInfo> ListMediInfo = MediInfo.Where(key => key.MachineId.Equals(MachineId)).ToList();
                    StackExchange.Redis.IDatabase cache = conn.GetDatabase(MachineId % 5 + 11);
                    result = cache.StringSet("MediChannelInfo_" + MachineId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(ListMediInfo), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return result;
        }

        /// <summary>
        ///  获取微生物结果通道
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.GetMachineGermInfo> GetGermChannelInfo(int  MachineId)
        {
              // Read-through per-machine list under GermChannelInfo_ plus MachineId in databases
              // 11 to 15, limited to status 1, in the same way as GetMediChannelInfo.
              IList<Data.Model.GetMachineGermInfo> GetMachineGermInfoList ;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(MachineId % 5 + 11);
                string Data = cache.StringGet("GermChannelInfo_" + MachineId.ToString());
                if (Data != null)
                {
                    GetMachineGermInfoList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.GetMachineGermInfo>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    IList<short> Status = new List<short>();
                    Status.Add(1);
                    IList<int> MachineIdList = new List<int>();
                    MachineIdList.Add(MachineId);
                    GetMachineGermInfoList = new Data.DAO.MachineGermDAO().GetMachineGermInfo(-1, MachineIdList, null, Status, null);
                    cache.StringSet("GermChannelInfo_" + MachineId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(GetMachineGermInfoList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return GetMachineGermInfoList;
        }
        /// <summary>
        ///  更新微生物结果通道
        /// </summary>
        /// <returns></returns>
        public static bool UpdateGermChannelInfo()
        {
            // Reloads all active germ channel rows and writes each machine's subset once, using
            // Distinct on the machine ids.
            bool result = false;
            IList<short> Status = new List<short>();
            Status.Add(1);
            //获取常规缓存所有数据
            IList<Data.Model.GetMachineGermInfo> GermInfo = new Data.DAO.MachineGermDAO().GetMachineGermInfo(-1, null, null, Status, null);
            IEnumerable<int> InfoMachine = GermInfo.Select(key => key.MachineId).Distinct();

            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                foreach (int MachineId in InfoMachine)
                {
                    List<Data.Model.GetMachineGermInfo> ListGermInfo = GermInfo.Where(key => key.MachineId.Equals(MachineId)).ToList();
                    StackExchange.Redis.IDatabase cache = conn.GetDatabase(MachineId % 5 + 11);
                    result = cache.StringSet("GermChannelInfo_" + MachineId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(ListGermInfo), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return result;
        }

        /// <summary>
        ///  获取临床诊断
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.DictDiseases> GetDiagnosis()
        {
            // Read-through global list under DictDiseases in database 3, limited to status 1 on a
            // miss.
            IList<Data.Model.DictDiseases> DictDiseasesInfoList;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                string Data = cache.StringGet("DictDiseases");
                if (Data != null)
                {
                    DictDiseasesInfoList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Data.Model.DictDiseases>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    Data.DAO.DictDiseasesDAO DictDiseasesDAO = new Data.DAO.DictDiseasesDAO();
                    IList<short> Status = new List<short>();
                    Status.Add(1);
                    DictDiseasesInfoList = DictDiseasesDAO.GetDictDiseasesInfo(null, Status, null);
                    cache.StringSet("DictDiseases", Newtonsoft.Json.JsonConvert.SerializeObject(DictDiseasesInfoList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return DictDiseasesInfoList;
        }
        /// <summary>
        /// 更新临床诊断
        /// </summary>
        /// <returns></returns>
        public static bool UpdateDiagnosis()
        {
            // Overwrites DictDiseases with all active rows.
            bool result = false;
            Data.DAO.DictDiseasesDAO DictDiseasesDAO = new Data.DAO.DictDiseasesDAO();
            IList<short> Status = new List<short>();
            Status.Add(1);
            //所有有效临床诊断数据
            IList<Data.Model.DictDiseases> DictDiseasesInfoList = DictDiseasesDAO.GetDictDiseasesInfo(null, Status, null);

            //写入缓存
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                result = cache.StringSet("DictDiseases", Newtonsoft.Json.JsonConvert.SerializeObject(DictDiseasesInfoList), new TimeSpan(3650, 0, 0, 0));
            }
            return result;
        }

        /// <summary>
        ///  获取报告咨询查询数据
        /// </summary>
        /// <returns></returns>
        public static IList<Data.Model.GetGdsBasisInfo> GetGdsBasisInfo(int DepId)
        {
            // Reads directly from GdsBasisDAO on every call with -1 for the other two filters; no
            // Redis key is read or written.
            IList<Data.Model.GetGdsBasisInfo> GetGdsBasisInfoList =new Data.DAO.GdsBasisDAO().GetGdsBasisInfo(DepId,-1,-1);
            return GetGdsBasisInfoList;
        }
        /// <summary>
        /// 更新报告咨询查询数据
        /// </summary>
        /// <returns></returns>
        public static bool UpdateGdsBasisInfo(int DepId)
        {
            return true;
        }

        /// <summary>
        ///  获取药敏方法药物类型配置
        /// </summary>
        /// <returns></returns>
        public static IList<BasCommon.MediPaperInfoData> GetMediPaper(short RangeType)
        {
            // Read-through list per RangeType under MediPaper_ plus RangeType in database 3,
            // computed by BasCommon.GetMediPaperInfo on a miss.
            IList<BasCommon.MediPaperInfoData> MediPaperList;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                string Data = cache.StringGet("MediPaper_" + RangeType.ToString());
                if (Data != null)
                {
                    MediPaperList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<BasCommon.MediPaperInfoData>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    MediPaperList = BasCommon.GetMediPaperInfo(RangeType);
                    cache.StringSet("MediPaper_" + RangeType.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(MediPaperList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return MediPaperList;
        }
        /// <summary>
        /// 更新药敏方法药物类型配置
        /// </summary>
        /// <returns></returns>
        public static bool UpdateMediPaper(short RangeType)
        {
            // Overwrites the MediPaper_ key for this one RangeType only; other range types keep
            // their cached lists.
            bool result = false;
            //获取常规缓存所有数据
            IList<BasCommon.MediPaperInfoData> MediPaperInfoList = BasCommon.GetMediPaperInfo(RangeType);
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                result = cache.StringSet("MediPaper_" + RangeType.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(MediPaperInfoList), new TimeSpan(3650, 0, 0, 0));
            }
            return result;
        }

        /// <summary>
        ///  获取药敏方法类型配置
        /// </summary>
        /// <returns></returns>
        public static IList<BasCommon.MediTypeInfoData> GetMediType(short RangeType)
        {
            // Read-through list per RangeType under MediType_ in database 3, computed by
            // BasCommon.GetMediTypeInfo on a miss.
            IList<BasCommon.MediTypeInfoData> MediTypeList;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                string Data = cache.StringGet("MediType_" + RangeType.ToString());
                if (Data != null)
                {
                    MediTypeList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<BasCommon.MediTypeInfoData>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    MediTypeList = BasCommon.GetMediTypeInfo(RangeType);
                    cache.StringSet("MediType_" + RangeType.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(MediTypeList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return MediTypeList;
        }
        /// <summary>
        /// 更新药敏方法类型配置
        /// </summary>
        /// <returns></returns>
        public static bool UpdateMediType(short RangeType)
        {
            // Overwrites the MediType_ key for the given RangeType only.
            bool result = false;
            //获取常规缓存所有数据
            IList<BasCommon.MediTypeInfoData> MediTypeInfoList = BasCommon.GetMediTypeInfo(RangeType);

            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                result = cache.StringSet("MediType_" + RangeType.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(MediTypeInfoList), new TimeSpan(3650, 0, 0, 0));
            }
            return result;
        }

        /// <summary>
        ///  获取药敏方法药物小组配置
        /// </summary>
        /// <returns></returns>
        public static IList<BasCommon.MediGroupInfoData> GetMediGroup(short RangeType)
        {
            // Read-through list per RangeType under MediGroup_ in database 3, computed by
            // BasCommon.GetMediGroupInfo on a miss.
            IList<BasCommon.MediGroupInfoData> MediGroupList;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                string Data = cache.StringGet("MediGroup_" + RangeType.ToString());
                if (Data != null)
                {
                    MediGroupList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<BasCommon.MediGroupInfoData>>(Data);
                }
                else
                {
                    //重新获取数据库数据
                    MediGroupList = BasCommon.GetMediGroupInfo(RangeType);
                    cache.StringSet("MediGroup_" + RangeType.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(MediGroupList), new TimeSpan(3650, 0, 0, 0));
                }
            }
            return MediGroupList;
        }
        /// <summary>
        /// 更新药敏方法药物小组配置
        /// </summary>
        /// <returns></returns>
        public static bool UpdateMediGroup(short RangeType)
        {
            // Overwrites the MediGroup_ key for the given RangeType only.
            bool result = false;
            //获取常规缓存所有数据
            IList<BasCommon.MediGroupInfoData> MediGroupInfo = BasCommon.GetMediGroupInfo(RangeType);

            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(3);
                result = cache.StringSet("MediGroup_" + RangeType.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(MediGroupInfo), new TimeSpan(3650, 0, 0, 0));
            }
            return result;
        }


        /// <summary>
        /// 取病人信息途径(HIS)
        /// </summary>
        /// <returns></returns>
        public static IList<PatientData> GetPatientInfo(int HspId, int DepId)
        {
            // Cache-only read with no database fallback; it returns an empty list when nothing is
            // stored for DepId.
            IList<PatientData> listPatientInfo = new List<PatientData>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                // Per-hospital data is spread over databases 5 to 14 for non-negative HspId: HspId
                // 27 gives 27 % 10 = 7, so database 12.
                int redisDb = HspId % 10 + 5;
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(redisDb);
                // The key carries no hospital id, so hospitals with the same HspId % 10 (7 and 17
                // both use database 12) read and write the same DepId_PatientInfo entry.
                string Data = cache.StringGet(DepId.ToString() + "_PatientInfo");
                if (Data != null)
                    listPatientInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PatientData>>(Data);
            }
            return listPatientInfo;
        }

        /// <summary>
        /// 增加病人信息途径(HIS)
        /// </summary>
        /// <returns></returns>
        public static bool SetPatientInfo(int HspId, int DepId, List<PatientData> listPatientInfo)
        {
            // Writes the list under DepId_PatientInfo in the hospital's database with a 365-day
            // lifetime, replacing any earlier list for that DepId.
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                int redisDb = HspId % 10 + 5;
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(redisDb);
                result = cache.StringSet(DepId.ToString() + "_PatientInfo", Newtonsoft.Json.JsonConvert.SerializeObject(listPatientInfo), new TimeSpan(365, 0, 0, 0));
            }
            return result;
        }


        /// <summary>
        /// 取病人信息缓存
        /// </summary>
        /// <returns></returns>
        public static InspInfoData GetInspInfo(int HspId, string RelBarcode)
        {
            // Returns a default-constructed InspInfoData, not null, when no record exists for
            // RelBarcode.
            InspInfoData InspInfo = new InspInfoData();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                int redisDb = HspId % 10 + 5;
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(redisDb);
                // Example: HspId 27 and RelBarcode A100 read A100_InspInfo from database 12. As
                // with patient info, the key has no hospital part.
                string Data = cache.StringGet(RelBarcode + "_InspInfo");
                if (Data != null)
                    InspInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<InspInfoData>(Data);
            }
            return InspInfo;
        }

        /// <summary>
        /// 增加病人信息途径(HIS)
        /// </summary>
        /// <returns></returns>
        public static bool SetInspInfo(int HspId, List<InspInfoData> listInspInfoData)
        {
            // Writes one record per barcode with a 7-day lifetime and appends each barcode to a
            // per-hospital index that keeps only the newest 1000 entries. The result is the reply
            // of the last record write and is false for an empty input list.
            bool result = false;
            // This converter is passed only to the serialization of the barcode index; the
            // per-record JSON below uses Newtonsoft's default date handling.
            Newtonsoft.Json.Converters.IsoDateTimeConverter timeConverter = new Newtonsoft.Json.Converters.IsoDateTimeConverter();//这里使用自定义日期格式，默认是ISO8601格式    
            timeConverter.DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                int redisDb = HspId % 10 + 5;
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(redisDb);

                // The index lives under Insp_Barcode_ plus HspId, so each hospital has its own
                // index even when two hospitals share a database.
                IList<string> listBarcode = new List<string>();
                //判断是否有存储条码号的key
                if (cache.KeyExists("Insp_Barcode_" + HspId.ToString()))
                {
                    // The existing index is read first so new barcodes are appended to it rather
                    // than replacing it.
                    listBarcode = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<string>>(cache.StringGet("Insp_Barcode_" + HspId.ToString()));
                }

                foreach (InspInfoData InspInfo in listInspInfoData)
                {
                    // Re-sending a barcode overwrites its record and restarts the 7-day lifetime.
                    result = cache.StringSet(InspInfo.RelBarcode + "_InspInfo", Newtonsoft.Json.JsonConvert.SerializeObject(InspInfo), new TimeSpan(7, 0, 0, 0));
                    // Barcodes are appended without a duplicate check, so a barcode sent twice
                    // appears twice in the index.
                    listBarcode.Add(InspInfo.RelBarcode);
                }
                // Keeps the last 1000 entries: with 1200 entries Skip(200) keeps the newest 1000,
                // and with 800 Skip(0) keeps all. The oldest entries are dropped first.
                listBarcode = listBarcode.Skip(Math.Max(0, listBarcode.Count - 1000)).ToList();
                // The index is written without an expiry, so it outlives the 7-day records it
                // lists; an entry may name a barcode whose record has already expired.
                cache.StringSet("Insp_Barcode_" + HspId.ToString(), Newtonsoft.Json.JsonConvert.SerializeObject(listBarcode,timeConverter));
            }
            return result;
        }

        /// <summary>
        /// 暴露内存中的条码
        /// </summary>
        /// <returns></returns>
        public static IList<string> GetInspBarcodeInfo(int HspId)
        {
            // Returns the hospital's barcode index as stored by SetInspInfo, or an empty list when
            // no index exists.
            IList<string> listBarcode = new List<string>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                int redisDb = HspId % 10 + 5;
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(redisDb);
                //判断是否有存储条码号的key
                if (cache.KeyExists("Insp_Barcode_" + HspId.ToString()))
                {
                    listBarcode = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<string>>(cache.StringGet("Insp_Barcode_" + HspId.ToString()));
                }
            }
            return listBarcode;
        }
        /// <summary>
        /// 删除内存中的条码
        /// </summary>
        /// <returns></returns>
        public static void DeleteInspBarcodeInfo(int HspId)
        {
            // Removes only the index key; the per-barcode records stay until their own 7-day
            // lifetime ends.
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                int redisDb = HspId % 10 + 5;
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(redisDb);

                //判断是否有存储条码号的key
                if (cache.KeyExists("Insp_Barcode_" + HspId.ToString()))
                {
                    // The KeyExists test avoids a delete call when there is nothing to remove;
                    // deleting a missing key would also be harmless.
                    cache.KeyDelete("Insp_Barcode_" + HspId.ToString());
                }
            }
        }

        /// <summary>
        /// 取预置条码信息
        /// </summary>
        /// <returns></returns>
        public static IList<PreBarcodeData> GetPreBarcodeInfo(int HspId)
        {
            // Cache-only read of the hospital's preset barcode list; it returns an empty list on a
            // miss.
            IList<PreBarcodeData> listPreBarcodeData = new List<PreBarcodeData>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                int redisDb = HspId % 10 + 5;
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(redisDb);
                // Unlike the patient and barcode keys, this key starts with HspId, so hospitals
                // sharing a database do not collide.
                string Data = cache.StringGet(HspId.ToString() + "_PreBarcodeInfo");
                if (Data != null)
                    listPreBarcodeData = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PreBarcodeData>>(Data);
            }
            return listPreBarcodeData;
        }

        /// <summary>
        /// 设置预置条码信息
        /// </summary>
        /// <returns></returns>
        public static bool SetPreBarcodeInfo(int HspId, IList<PreBarcodeData> listPreBarcodeData)
        {
            // Replaces the whole preset list for the hospital with a 31-day lifetime.
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                int redisDb = HspId % 10 + 5;
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(redisDb);
                result = cache.StringSet(HspId.ToString() + "_PreBarcodeInfo", Newtonsoft.Json.JsonConvert.SerializeObject(listPreBarcodeData), new TimeSpan(31, 0, 0, 0));
            }
            return result;
        }

        /// <summary>
        /// 取病人信息缓存(微生物专业组使用)
        /// </summary>
        /// <returns></returns>
        public static IList<string> GetMicrobePatientInfo(int HspId)
        {
            // Cache-only read from the fixed database 15, under HspId_MicrobePatientInfo; it
            // returns an empty list on a miss.
            IList<string> listIdCard = new List<string>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                int redisDb = 15;
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(redisDb);
                string Data = cache.StringGet(HspId.ToString() + "_MicrobePatientInfo");
                if (Data != null)
                    listIdCard = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(Data);
            }
            return listIdCard;
        }

        /// <summary>
        /// 设置病人信息缓存(微生物专业组使用)
        /// </summary>
        /// <returns></returns>
        public static bool SetMicrobePatientInfo(int HspId, IList<string> listIdCard)
        {
            // Replaces the hospital's list in database 15 with a one-day lifetime.
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                int redisDb = 15;
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(redisDb);
                result = cache.StringSet(HspId.ToString() + "_MicrobePatientInfo", Newtonsoft.Json.JsonConvert.SerializeObject(listIdCard), new TimeSpan(1, 0, 0, 0));
            }
            return result;
        }

        /// <summary>
        /// 取院内传染病信息(微生物专业组使用)
        /// </summary>
        /// <returns></returns>
        public static AddContagionData GetContagionInfo(int ContagionId, string PatientIdCard)
        {
            // Returns null, not an empty object, when no record exists for the contagion and ID
            // card pair.
            AddContagionData contagionData = null;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                int redisDb = 15;
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(redisDb);
                // Example: ContagionId 2 and card X1 read Contagion_2_X1 from database 15.
                string Data = cache.StringGet("Contagion_" + ContagionId.ToString() + "_" + PatientIdCard);
                if (Data != null)
                    contagionData = Newtonsoft.Json.JsonConvert.DeserializeObject<AddContagionData>(Data);
            }
            return contagionData;
        }

        /// <summary>
        /// 取院内传染病信息身份证缓存(微生物专业组使用)
        /// </summary>
        /// <returns></returns>
        public static IList<string> GetContagionIdCardInfo(int ContagionId)
        {
            // Returns the ID card index for one contagion as written by SetContagionInfo, or an
            // empty list when none exists.
            IList<string> listIdCard = new List<string>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                int redisDb = 15;
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(redisDb);
                string Data = cache.StringGet("Contagion_" + ContagionId.ToString() + "_IdCard");
                if (Data != null)
                    listIdCard = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<string>>(Data);
            }
            return listIdCard;
        }

        /// <summary>
        /// 设置院内传染病信息(微生物专业组使用)
        /// </summary>
        /// <returns></returns>
        public static bool SetContagionInfo(int ContagionId, string PatientIdCard, AddContagionData addContagionData)
        {
            // Keeps each patient record and the contagion's ID card index in step. A null record
            // removes the card from the index and deletes its record; a non-null record appends
            // the card and stores the record for 30 days. The index is rewritten in both cases.
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                int redisDb = 15;
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(redisDb);

                // The current index is loaded first so the change below is applied to it rather
                // than replacing it.
                IList<string> listIdCard = new List<string>();
                //判断是否有存储身份证号的key
                if (cache.KeyExists("Contagion_" + ContagionId.ToString() + "_IdCard"))
                {
                    listIdCard = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<string>>(cache.StringGet("Contagion_" + ContagionId.ToString() + "_IdCard"));
                }

                // Passing null is the delete path.
                if (addContagionData == null)
                {
                    //删除指定缓存数据
                    listIdCard.Remove(PatientIdCard);
                    // The result is true only if a record key existed.
                    result = cache.KeyDelete("Contagion_" + ContagionId.ToString() + "_" + PatientIdCard);
                }
                else
                {
                    // The card is appended without a duplicate check, so updating an existing
                    // patient adds the card again. List.Remove on the delete path takes out only
                    // the first matching occurrence.
                    listIdCard.Add(PatientIdCard);
                    // Each write replaces the record and restarts its 30-day lifetime.
                    result = cache.StringSet("Contagion_" + ContagionId.ToString() + "_" + PatientIdCard, Newtonsoft.Json.JsonConvert.SerializeObject(addContagionData), new TimeSpan(30, 0, 0, 0));
                }
                // The index is written without an expiry, so it can list cards whose 30-day
                // records have expired; GetContagionInfo then returns null for those cards.
                cache.StringSet("Contagion_" + ContagionId.ToString() + "_IdCard", Newtonsoft.Json.JsonConvert.SerializeObject(listIdCard));
            }

            return result;
        }


        /// <summary>
        /// 取医院科室列表
        /// </summary>
        /// <returns></returns>
        public static IList<HospitalInfoData> GetHospitalInfo(int HspId)
        {
            // Reads the hospital's department id list, then the per-department lists, and merges
            // them into one list. Departments whose entry is missing or expired are skipped.
            IList<HospitalInfoData> listHospitalInfoData = new List<HospitalInfoData>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                int redisDb = HspId % 10 + 5;
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(redisDb);
                string Data = cache.StringGet(HspId.ToString() + "_HospitalDepInfo");
                if (Data != null)
                {
                    // The department id list is the entry written by SetHospitalDepInfo; if it has
                    // expired, the result is empty even when department entries still exist.
                    IList<int> HospitalDepList = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<int>>(Data);
                    //循环缓存DepId
                    foreach (int DepId in HospitalDepList)
                    {
                        // Each department's entry is under HspId_DepId_HospitalInfo, for example
                        // 27_3_HospitalInfo for hospital 27, department 3, in database 12.
                        string Datainfo = cache.StringGet(HspId.ToString() + "_" + DepId.ToString() + "_HospitalInfo");
                        if (Datainfo != null)
                        {
                            IList<HospitalInfoData> listHospitalInfoDataInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<HospitalInfoData>>(Datainfo);
                            // Union keeps one copy of items that compare equal under
                            // HospitalInfoData's equality and preserves first-seen order.
                            listHospitalInfoData = listHospitalInfoData.Union<HospitalInfoData>(listHospitalInfoDataInfo).ToList<HospitalInfoData>();
                        }
                    }
                }
            }
            return listHospitalInfoData;
        }

        /// <summary>
        /// 取医院科室Id列表
        /// </summary>
        /// <returns></returns>
        public static IList<int> GetHospitalDepInfo(int HspId)
        {
            // Returns the department id list for the hospital, or an empty list on a miss.
            IList<int> listHospitalDepId = new List<int>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                int redisDb = HspId % 10 + 5;
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(redisDb);
                string Data = cache.StringGet(HspId.ToString() + "_HospitalDepInfo");
                if (Data != null)
                    listHospitalDepId = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<int>>(Data);
            }
            return listHospitalDepId;
        }

        /// <summary>
        /// 增加医院科室列表
        /// </summary>
        /// <returns></returns>
        public static bool SetHospitalDepInfo(int HspId, IList<int> DepId)
        {
            // Replaces the department id list with a one-day lifetime. The department entries
            // written by SetHospitalInfo have their own one-day lifetimes and can expire at
            // different times.
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                int redisDb = HspId % 10 + 5;
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(redisDb);
                result = cache.StringSet(HspId.ToString() + "_HospitalDepInfo", Newtonsoft.Json.JsonConvert.SerializeObject(DepId), new TimeSpan(1, 0, 0, 0));
            }
            return result;
        }


        /// <summary>
        /// 取医院科室数据缓存(微生物专业组使用)
        /// </summary>
        /// <returns></returns>
        public static IList<HospitalInfoData> GetHospitalInfo(int HspId, int DepId)
        {
            // Reads one department's list without consulting the department id list; it returns an
            // empty list on a miss.
            IList<HospitalInfoData> listHospitalInfoData = new List<HospitalInfoData>();
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                int redisDb = HspId % 10 + 5;
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(redisDb);
                string Data = cache.StringGet(HspId.ToString() + "_" + DepId.ToString() + "_HospitalInfo");
                if (Data != null)
                    listHospitalInfoData = Newtonsoft.Json.JsonConvert.DeserializeObject<IList<HospitalInfoData>>(Data);
            }
            return listHospitalInfoData;
        }

        /// <summary>
        /// 设置医院科室数据缓存(微生物专业组使用)
        /// </summary>
        /// <returns></returns>
        public static bool SetHospitalInfo(int HspId, int DepId, IList<HospitalInfoData> listHospitalInfoData)
        {
            // Replaces one department's list with a one-day lifetime. The department is not added
            // to the id list, so GetHospitalInfo(HspId) sees it only if SetHospitalDepInfo also
            // lists it.
            bool result = false;
            using (StackExchange.Redis.ConnectionMultiplexer conn = StackExchange.Redis.ConnectionMultiplexer.Connect(System.Configuration.ConfigurationManager.AppSettings["RedisIP"].ToString()))
            {
                int redisDb = HspId % 10 + 5;
                StackExchange.Redis.IDatabase cache = conn.GetDatabase(redisDb);
                result = cache.StringSet(HspId.ToString() + "_" + DepId.ToString() + "_HospitalInfo", Newtonsoft.Json.JsonConvert.SerializeObject(listHospitalInfoData), new TimeSpan(1, 0, 0, 0));
            }
            return result;
        }

        /// <summary>
        /// Breakpoint record built through its five-argument constructor, which copies each
        /// argument into the property of the same name.
        /// </summary>
        public class BreakpointInfoV2
        {
            public BreakpointInfoV2(string Expression, string Description,short GermMediType, short Type, string Note)
            {
                this.Expression = Expression;
                this.Description = Description;
                this.GermMediType = GermMediType;
                this.Type = Type;
                this.Note = Note;
            }

            /// <summary>
            /// 表达式
            /// </summary>
            public string Expression { get; set; }

            /// <summary>
            /// 说明
            /// </summary>
            public string Description { get; set; }

            /// <summary>
            /// 药敏方法
            /// </summary>
            public short GermMediType { get; set; }

            /// <summary>
            /// 异常类型
            /// </summary>
            public short Type { get; set; }

            /// <summary>
            /// 备注
            /// </summary>
            public string Note { get; set; }
        }

        /// <summary>
        /// Shape of the entries in the lists that GetMediBound caches; a single record can cover
        /// several germs through its GermId list.
        /// </summary>
        public class BreakpointInfo
        {
            public short RangeType { get; set; }

            public IList<int> GermId { get; set; }

            public int MediId { get; set; }

            /// <summary>
            /// 表达式
            /// </summary>
            public string Expression { get; set; }

            /// <summary>
            /// 说明
            /// </summary>
            public string Description { get; set; }

            /// <summary>
            /// 药敏方法
            /// </summary>
            public short GermMediType { get; set; }

            /// <summary>
            /// 异常类型
            /// </summary>
            public short Type { get; set; }

            /// <summary>
            /// 备注
            /// </summary>
            public string Note { get; set; }
        }

        /// <summary>
        /// JSON shape of one contagion patient record stored by SetContagionInfo and read back by
        /// GetContagionInfo.
        /// </summary>
        public class AddContagionData
        {
            /// <summary>
            /// Newtonsoft calls this constructor before filling properties, so a stored JSON object
            /// missing PatientType, IsTransport, ApplyHspId or HealthCode reads back with 3, 0, -1
            /// and 0 respectively.
            /// </summary>
            public AddContagionData()
            {
                PatientType = 3;
                IsTransport = 0;
                ApplyHspId = -1;
                HealthCode = 0;
            }
            public int  ApplyHspId { get; set; }
            public long Number { get; set; }
            public int ContagionId { get; set; }
            public short Type { get; set; }
            public short IsStudent { get; set; }
            public string Job { get; set; }
            public string JobAddress { get; set; }
            public short IsHot { get; set; }
            public string Symptoms { get; set; }
            public short IsLive { get; set; }
            public long Area { get; set; }
            public string LeaveTime { get; set; }
            public short IsTouch { get; set; }
            public string TouchSource { get; set; }
            public string TouchTime { get; set; }
            public string TouchSymptoms { get; set; }
            public short IsInfection { get; set; }
            public string InfectionSource { get; set; }
            public string InfectionTime { get; set; }
            public short IsInfectionCollect { get; set; }
            public string Result { get; set; }
            public string HometownAddress { get; set; }
            public string PatientName { get; set; }
            public short Sex { get; set; }
            public string PatientIdCard { get; set; }
            public string Address { get; set; }
            public string PatientPhone { get; set; }
            public string BirthDate { get; set; }
            public string ReserTime { get; set; }
            public short PatientType { get; set; }
            public string EscortBedNo { get; set; }
            public int SampleType { get; set; }
            public int Nation { get; set; }
            public short IsTransport { get; set; }
            public string TransportTime { get; set; }
            public string TransportType { get; set; }
            public string TransportAddress { get; set; }
            //初筛参数
            public string FeeName { get; set; }
            public string FeeSName { get; set; }
            public long FeeId { get; set; }
            public short IdCardType { get; set; }
            /// <summary>
            /// 健康码
            /// </summary>
            public short HealthCode { get; set; }
        }

        /// <summary>
        /// Cached pairing of one germ and one medicine with their parsed knowledge content, built
        /// by GetKnowledgeMedi and UpdateKnowledgeMedi.
        /// </summary>
        public class MediKnowledgeCacheData
        {
            public int GermId { get; set; }
            public int MediId { get; set; }
            public KnowledgeData KnowledgeData { get; set; }
        }

        /// <summary>
        /// Cached pairing of an item id with its parsed knowledge content, built by
        /// GetKnowledgeItem and UpdateKnowledgeItem.
        /// </summary>
        public class KnowledgeCacheData
        {
            public int ItemId { get; set; }
            public KnowledgeData KnowledgeData { get; set; }
        }
        
        /// <summary>
        /// Target shape for the JSON held in the knowledge Content columns; property names must
        /// match that JSON for values to be filled on parsing.
        /// </summary>
        public class KnowledgeData
        {
            public string Sum { get; set; }
            public IList<KnowledgeSingleData> Content { get; set; }
            public LCYYData LCYY { get; set; }
        }
        public class LCYYData
        {
            public string Sum { get; set; }
            public IList<LCYYContentData> Content { get; set; }
        }

        public class LCYYContentData
        {
            public string Remark { get; set; }
            public string Title { get; set; }
        }

        public class KnowledgeSingleData
        {
            public short S { get; set; }
            public string R { get; set; }
            public string T { get; set; }
        }
        /// <summary>
        /// Shape serialized by SetQcPrintData and rebuilt by GetQcPrintData. Its whole graph,
        /// including ChartMean, lives in Redis for 10 minutes.
        /// </summary>
        public class PrintData
        {
            public string BeginTime { get; set; }
            public string EndTime { get; set; }
            /// <summary>
            /// 叠加模式
            /// </summary>
            public short Overlapping { get; set; }
            /// <summary>
            /// 展示图形
            /// </summary>
            public string OverlappingChart { get; set; }
            /// <summary>
            /// 图形
            /// </summary>
            public IList<ChartPrintMean> ChartMean { get; set; }
            /// <summary>
            /// 计算类型
            /// </summary>
            public short AnalysisType { get; set; }
            /// <summary>
            /// 试剂
            /// </summary>
            public string ReagentId { get; set; }
            /// <summary>
            /// 仪器
            /// </summary>
            public int MachineId { get; set; }
            /// <summary>
            /// 项目
            /// </summary>
            public int ItemId { get; set; }
            /// <summary>
            /// 时间起始点
            /// </summary>
            public long CheckId { get; set; }
        }

        public class ChartPrintData
        {
            /// <summary>
            /// 水平与等级与批号
            /// </summary>
            public string LevelTypeNameId { get; set; }
            /// <summary>
            /// 图数据
            /// </summary>
            public string Chart { get; set; }
        }

        /// <summary>
        /// Per-level statistics inside PrintData.ChartMean; the decimal values are written as JSON
        /// numbers and parsed back as decimals.
        /// </summary>
        public class ChartPrintMean
        {
            /// <summary>
            /// 水平级别
            /// </summary>
            public string LevelType { get; set; }
            /// <summary>
            /// 等级
            /// </summary>
            public short LevelTypeId { get; set; }
            /// <summary>
            /// 等级+批号
            /// </summary>
            public string LevelTypeNameId { get; set; }
            /// <summary>
            ///  批内变异系数
            /// </summary>
            public decimal CV { get; set; }
            /// <summary>
            /// 批内标准理差SD
            /// </summary>
            public decimal SD { get; set; }
            /// <summary>
            /// 批内均值
            /// </summary>
            public decimal X { get; set; }
            /// <summary>
            /// 批变异系数
            /// </summary>
            public decimal TimeCV { get; set; }
            /// <summary>
            /// 批标准理差
            /// </summary>
            public decimal TimeSD { get; set; }
            /// <summary>
            /// 批均值
            /// </summary>
            public decimal TimeX { get; set; }
            /// <summary>
            /// 总变异系数
            /// </summary>
            public decimal TotalCV { get; set; }
            /// <summary>
            /// 总标准差
            /// </summary>
            public decimal TotalSD { get; set; }
            /// <summary>
            /// 总均值
            /// </summary>
            public decimal TotalX { get; set; }
            /// <summary>
            /// 靶值变异系数
            /// </summary>
            public decimal ReferCV { get; set; }
            /// <summary>
            /// 靶值标准差
            /// </summary>
            public decimal ReferSD { get; set; }
            /// <summary>
            /// 靶值
            /// </summary>
            public decimal ReferX { get; set; }
            /// <summary>
            /// 试剂
            /// </summary>
            public long ReagentId { get; set; }
            /// <summary>
            /// 试剂名
            /// </summary>
            public string ReagentName { get; set; }
            /// <summary>
            /// 批号
            /// </summary>
            public string BreakPoint { get; set; }
        }

    }
}
