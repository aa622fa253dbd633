/*
 * Reads and writes the file rules for machines through the MachineFile statements, each method
 * making one mapper call with no shared state. SearchMachineFileByWhere returns PageKey rows, and
 * SearchMachineFileByContent or SearchMachineFileById load full records for those ids. Two lookups
 * filter by an Id plus a list of machine ids: CheckMachineFileExists returns an integer, and
 * GetMachineFileInfo returns the matching rows.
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
    public class MachineFileDAO : BaseIBatisDao
    {
        /// <summary>
        /// Every method here uses the inherited SqlMapper; only the configuration file name is set
        /// up here.
        /// </summary>
        public MachineFileDAO()
            : base("SqlMap.config")
        { }
        /// <summary>
        /// 通过Id查询文件规则
        /// </summary>
        /// <param name="Id">查询条件</param>
        /// <returns>文件规则信息</returns>
        public MachineFile SearchSingleMachineFile(Int64 Id)
        {
            MachineFile rea = SqlMapper.QueryForObject<MachineFile>
              ("MachineFile.SearchSingleMachineFile", Id);
            return rea;
        }
        /// <summary>
        /// 通过条件查询文件规则
        /// </summary>
        /// <param name="_MachineFile">查询条件</param>
        /// <returns>文件规则信息</returns>
        public IList<PageKey> SearchMachineFileByWhere(MachineFile _MachineFile)
        {
            // Only keys come back; the model's properties act as the statement's conditions.
            IList<PageKey> rea = SqlMapper.QueryForList<PageKey>
              ("MachineFile.SearchMachineFileByWhere", _MachineFile);
            return rea;
        }
        /// <summary>
        /// 通过条件查询文件规则
        /// </summary>
        /// <param name="Ids">查询条件</param>
        /// <returns>文件规则信息</returns>
        public IList<MachineFile> SearchMachineFileByContent(IList<Int64> Ids)
        {
            IList<MachineFile> rea = SqlMapper.QueryForList<MachineFile>
              ("MachineFile.SearchMachineFileByContent", Ids);
            return rea;
        }
        /// <summary>
        /// 更新文件规则操作
        /// </summary>
        /// <param name="_MachineFile">需要修改的文件规则信息</param>
        /// <returns>返回受影响数量</returns>
        public int UpdateMachineFile(MachineFile _MachineFile)
        {
            // Returns the mapper's affected-row count, so 0 means nothing was updated.
            return SqlMapper.Update("MachineFile.UpdateMachineFile", _MachineFile);
        }
        /// <summary>
        /// 插入文件规则操作
        /// </summary>
        /// <param name="_MachineFile">需要插入的文件规则信息</param>
        public void InsertMachineFile(MachineFile _MachineFile)
        {
            SqlMapper.Insert("MachineFile.InsertMachineFile", _MachineFile);
        }
        /// <summary>
        ///  通过id串查询有效的文件规则数量
        /// </summary>
        public int SearchMachineFileCount(IList<Int64> Ids)
        {
            // Returns the single integer the count statement selects for the given id list.
            return SqlMapper.QueryForObject<int>("MachineFile.SearchMachineFileCount", Ids);
        }
        /// <summary>
        /// 通过条件查询文件规则
        /// </summary>
        /// <param name="Ids">查询条件</param>
        /// <returns>文件规则信息</returns>
        public IList<MachineFile> SearchMachineFileById(IList<Int64> Ids)
        {
            IList<MachineFile> rea = SqlMapper.QueryForList<MachineFile>
              ("MachineFile.SearchMachineFileById", Ids);
            return rea;
        }
        /// <summary>
        /// 查询操作
        /// </summary>
        public int CheckMachineFileExists(Int64 Id, IList<int> MachineId)
        {
            // The machine id list is stored whole under MachineId next to the scalar Id, so the
            // statement receives a list, not a single value.
            IDictionary dic = new Hashtable();
            dic.Add("Id", Id);
            dic.Add("MachineId", MachineId);
            return SqlMapper.QueryForObject<int>("MachineFile.CheckMachineFileExists", dic);
        }
        /// <summary>
        /// Builds the same two keys as CheckMachineFileExists, but returns the matching MachineFile
        /// rows instead of an integer.
        /// </summary>
        public IList<MachineFile> GetMachineFileInfo(Int64 Id, IList<int> MachineId)
        {
            IDictionary dic = new Hashtable();
            dic.Add("Id", Id);
            dic.Add("MachineId", MachineId);
            return SqlMapper.QueryForList<MachineFile>
              ("MachineFile.GetMachineFileInfo", dic);
        }
    }
}
