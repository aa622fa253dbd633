/*
 * Reads and writes system error records through the LogError statements, each method making one
 * mapper call and holding no state of its own. Listing follows a key-then-content pattern:
 * SearchLogErrorByWhere returns PageKey rows, and SearchLogErrorByContent or SearchLogErrorById
 * load full LogError records for a list of ids.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Newtonsoft.Json;

using Data.Model;
using Data.Common;

using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;

namespace Data.DAO
{
    public class LogErrorDAO : BaseIBatisDao
    {
        /// <summary>
        /// Every method here uses the inherited SqlMapper; the only setup is the configuration file
        /// name handed to the base class.
        /// </summary>
        public LogErrorDAO()
            : base("SqlMap.config")
        { }
        /// <summary>
        /// 通过Id查询系统报错信息
        /// </summary>
        /// <param name="Id">查询条件</param>
        /// <returns>系统报错信息</returns>
        public LogError SearchSingleLogError(Int64 Id)
        {
            LogError rea = SqlMapper.QueryForObject<LogError>
              ("LogError.SearchSingleLogError", Id);
            return rea;
        }
        /// <summary>
        /// 通过条件查询系统报错信息
        /// </summary>
        /// <param name="_LogError">查询条件</param>
        /// <returns>系统报错信息</returns>
        public IList<PageKey> SearchLogErrorByWhere(LogError _LogError)
        {
            // Only keys come back; the filter model's properties are read by the mapped statement
            // as conditions.
            IList<PageKey> rea = SqlMapper.QueryForList<PageKey>
              ("LogError.SearchLogErrorByWhere", _LogError);
            return rea;
        }
        /// <summary>
        /// 通过条件查询系统报错信息
        /// </summary>
        /// <param name="Ids">查询条件</param>
        /// <returns>系统报错信息</returns>
        public IList<LogError> SearchLogErrorByContent(IList<Int64> Ids)
        {
            // The id list is the parameter object, so one query returns the records for all ids at
            // once.
            IList<LogError> rea = SqlMapper.QueryForList<LogError>
              ("LogError.SearchLogErrorByContent", Ids);
            return rea;
        }
        /// <summary>
        /// 更新系统报错信息操作
        /// </summary>
        /// <param name="_LogError">需要修改的系统报错信息</param>
        /// <returns>返回受影响数量</returns>
        public int UpdateLogError(LogError _LogError)
        {
            // Returns the mapper's affected-row count, so 0 means nothing was updated.
            return SqlMapper.Update("LogError.UpdateLogError", _LogError);
        }
        /// <summary>
        /// 插入系统报错信息操作
        /// </summary>
        /// <param name="_LogError">需要插入的系统报错信息</param>
        public void InsertLogError(LogError _LogError)
        {
            SqlMapper.Insert("LogError.InsertLogError", _LogError);
        }
        /// <summary>
        ///  通过id串查询有效的系统报错信息数量
        /// </summary>
        public int SearchLogErrorCount(IList<Int64> Ids)
        {
            // Returns the single integer the count statement selects for the given id list.
            return SqlMapper.QueryForObject<int>("LogError.SearchLogErrorCount", Ids);
        }
        /// <summary>
        /// 通过条件查询系统报错信息
        /// </summary>
        /// <param name="Ids">查询条件</param>
        /// <returns>系统报错信息</returns>
        public IList<LogError> SearchLogErrorById(IList<Int64> Ids)
        {
            IList<LogError> rea = SqlMapper.QueryForList<LogError>
              ("LogError.SearchLogErrorById", Ids);
            return rea;
        }
        /// <summary>
        /// 查询操作
        /// </summary>
        public int CheckLogErrorExists(Int64 Id)
        {
            // The single Id is wrapped in a Hashtable rather than passed bare, so the statement
            // reads it by the key Id; the integer the statement selects is returned as is.
            IDictionary dic = new Hashtable();
            dic.Add("Id", Id);
            return SqlMapper.QueryForObject<int>("LogError.CheckLogErrorExists", dic);
        }
    }
}
