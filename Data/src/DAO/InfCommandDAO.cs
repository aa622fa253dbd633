/*
 * Reads and writes InfCommand rows by passing each argument to a named statement of the iBATIS
 * mapper loaded from SqlMap.config, returning the mapper's result unchanged. Key and id-list
 * lookups pass the value directly, while the filter methods wrap Id, Type and FlagEnd in a
 * Hashtable whose keys must match the names used in the mapped statements. No method here opens a
 * transaction, so each call runs on its own.
 */
using System;
using System.Collections.Generic;
using Data.Model;
using Data.Common;
using IBatisNet.DataMapper;
using IBatisNet.Common.Utilities;
using System.Collections;

namespace Data.DAO
{
    public class InfCommandDAO : BaseIBatisDao
    {
        public InfCommandDAO()
            : base("SqlMap.config")
        { 
        } 

        /// <summary>
        /// InfCommand - 根据主键
        /// </summary>
        public InfCommand SearchSingleInfCommand(Int64 Id)
        {
			InfCommand m = SqlMapper.QueryForObject<InfCommand>("InfCommand.SearchSingleInfCommand", Id );
			return m;
        }

        /// <summary>
        /// 基本查询
        /// </summary>
        public IList<PageKey> SearchInfCommandByWhere(InfCommand _InfCommand)
        {
            // The entity serves only as the filter parameter; the result is a list of PageKey
            // rows, not InfCommand objects.
            IList<PageKey> m = SqlMapper.QueryForList<PageKey>("InfCommand.SearchInfCommandByWhere", _InfCommand);
            return m;
        }

        /// <summary>
        /// 按 id 查询
        /// </summary>
        public IList<InfCommand> SearchInfCommandByContent(IList<Int64> Ids)
        {
            IList<InfCommand> m = SqlMapper.QueryForList<InfCommand>("InfCommand.SearchInfCommandByContent", Ids);
            return m;
        }
        
        /// <summary>
        /// 修改 - 根据主键
        /// </summary>
        public int UpdateInfCommand(InfCommand _InfCommand)
		{
            // Returns the mapper's affected-row count, so 0 means no row had the given key.
            int flag = SqlMapper.Update("InfCommand.UpdateInfCommand", _InfCommand);
            return flag;
        }

        /// <summary>
        /// 插入
        /// </summary>
        public void InsertInfCommand(InfCommand _InfCommand)
        { 		
            SqlMapper.Insert("InfCommand.InsertInfCommand", _InfCommand);

        }

        /// <summary>
        /// 按IDs查找 指令表集合数
        /// </summary>
        public int SearchInfCommandCount(IList<Int64> Ids)
        {
            // Scalar count for an id list, the counterpart of SearchInfCommandById.
            return SqlMapper.QueryForObject<int>("InfCommand.SearchInfCommandCount", Ids);
        }

        /// <summary>
        /// 按IDs查找 指令表集合
        /// </summary>
        public IList<InfCommand> SearchInfCommandById(IList<Int64> Ids)
        {
            IList<InfCommand> m = SqlMapper.QueryForList<InfCommand>("InfCommand.SearchInfCommandById", Ids);
            return m;
        }

        /// <summary>
        /// 检查 指令表 是否存在
        /// </summary>
        public int CheckInfCommandExists(Int64 Id, IList<Int16> Type, IList<Int16> FlagEnd)
        {
            // Type and FlagEnd are passed as whole lists, and the statement's result is read as a
            // single count.
            IDictionary m = new Hashtable();
            m.Add("Id", Id);
            m.Add("Type", Type);
            m.Add("FlagEnd", FlagEnd);
            return SqlMapper.QueryForObject<int>("InfCommand.CheckInfCommandExists", m);
        }

        /// <summary>
        /// 获取 指令表 信息
        /// </summary>
        public IList<InfCommand> GetInfCommandInfo(Int64 Id, IList<Int16> Type, IList<Int16> FlagEnd)
        {
            IDictionary m = new Hashtable();
            m.Add("Id", Id);
            m.Add("Type", Type);
            m.Add("FlagEnd", FlagEnd);
            return SqlMapper.QueryForList<InfCommand>("InfCommand.GetInfCommandInfo", m);
        }

        /// <summary>
        /// 查询比当前ID大的下一个未结束的指令信息
        /// </summary>
        public InfCommand GetNextInfCommandInfo(Int64 Id, IList<Int16> Type, IList<Int16> FlagEnd)
        {
            // Uses the same map as GetInfCommandInfo but reads one object; per the summary the
            // statement selects the next unfinished command whose Id is greater than the one
            // given.
            IDictionary m = new Hashtable();
            m.Add("Id", Id);
            m.Add("Type", Type);
            m.Add("FlagEnd", FlagEnd);
            return SqlMapper.QueryForObject<InfCommand>("InfCommand.GetNextInfCommandInfo", m);
        } 
    }
}
