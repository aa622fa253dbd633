/*
 * Creates and caches one ISqlMapper per mapper file name. The first call for a name reads that
 * file as an embedded resource of the "Data" assembly. It fills in connection string, database
 * type and provider values taken from appSettings, then builds the mapper with DomSqlMapBuilder. A
 * shared dictionary guarded by a lock stores the result, and later calls for the same name get the
 * stored instance back.
 */
using IBatisNet.DataMapper;
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Collections.Specialized;
using IBatisNet.DataMapper.SessionStore;
using System.Reflection;


namespace Data.Common
{
    /// <summary> 
    /// IBatisNet sqlMap配置 
    /// </summary> 
    public class SqlMapperManager
    {
        /// <summary>
        /// 连接字符串
        /// </summary>
        public static readonly string SqlConnStr = ConfigurationManager.AppSettings["ConnectionString"];
        /// <summary>
        /// 数据库类型
        /// </summary>
        public static readonly string DataBaseType = ConfigurationManager.AppSettings["DataBaseType"];
        /// <summary>
        /// 程序池
        /// </summary>
        public static readonly string Provider = ConfigurationManager.AppSettings["Provider"];

        private static readonly object objSync = new object();
        /// <summary>
        /// Assigned once in the static constructor and keyed by mapper file name. All access goes
        /// through objSync.
        /// </summary>
        private static readonly IDictionary<string, ISqlMapper> dictMappers = null;

        static SqlMapperManager()
        {
            dictMappers = new Dictionary<string, ISqlMapper>();
        }

        /// <summary>
        /// 构造ISqlMapper实例. 
        /// </summary>
        /// <param name="mapperName">The name of mapper file, e.g. SqlMap.config. 
        /// The file must be put under application dir
        /// and it's a embedded resource.
        /// </param>
        /// <returns></returns>
        public static ISqlMapper GetMapper(string mapperName)
        {
            ISqlMapper sqlMapper = null;
            // Reading under the lock keeps the lookup from overlapping a write to the dictionary
            // made by another thread.
            lock (objSync)
            {
                dictMappers.TryGetValue(mapperName, out sqlMapper);
            }
            if (sqlMapper == null)
            {
                if (sqlMapper == null)
                {
                    lock (objSync)
                    {
                        if (sqlMapper == null)
                        {
                            // 取得包含map配置文件的assembly. 
                            Assembly assembly = Assembly.Load("Data");//指定项目名称空间

                            // The resource name is the assembly name plus the file name; for
                            // "SqlMap.config" this gives "Data.SqlMap.config".
                            System.IO.Stream stm = assembly.GetManifestResourceStream(
                                assembly.GetName().Name + "." + mapperName);

                            IBatisNet.DataMapper.Configuration.DomSqlMapBuilder build =
                                new IBatisNet.DataMapper.Configuration.DomSqlMapBuilder();
                            NameValueCollection properties = new NameValueCollection();
                            // Each setting is used as a format string, with the application's base
                            // directory filled in at {0}, so config values can hold paths relative
                            // to the app.
                            properties.Add("connectionString", string.Format(SqlConnStr, AppDomain.CurrentDomain.BaseDirectory));
                            properties.Add("dataBaseType", string.Format(DataBaseType, AppDomain.CurrentDomain.BaseDirectory));
                            properties.Add("provider", string.Format(Provider, AppDomain.CurrentDomain.BaseDirectory));
                            build.Properties = properties;
                            sqlMapper = build.Configure(stm);

                            // Gives the mapper a session store keyed by its own Id.
                            sqlMapper.SessionStore = new HybridWebThreadSessionStore(sqlMapper.Id);
                            try
                            {
                                // Another thread may have added the same name between the first
                                // lookup and this point. In that case Add throws, and the cached
                                // mapper replaces the one just built, so every caller shares one
                                // instance.
                                dictMappers.Add(mapperName, sqlMapper);
                            }
                            catch (ArgumentException)
                            {
                                sqlMapper = dictMappers[mapperName];
                            }
                        }
                    }
                }
            }

            return sqlMapper;
        }
    }
}
