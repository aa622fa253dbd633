/*
 * Runs the InfoMachineExtended statements of SqlMap.config through the inherited SqlMapper. It can
 * list all rows, return PageKey rows filtered by machine, creation-time range and type, load
 * detail rows for a list of keys, and update or insert an entity. Update and insert send the
 * entity unchanged, with no FilterHelper step.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// 数据操作的DAO对象
    /// <para>文件名　　：[InfoMachineExtended]DAO.cs</para>
    /// <para>创建时间　：2015/10/26 15:27:07</para>
    /// </summary>
    public class InfoMachineExtendedDAO : BaseIBatisDao
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public InfoMachineExtendedDAO() : base("SqlMap.config")
        {
            
        }
 
         /// <summary>
        /// 查询信息【InfoMachineExtended】
        /// </summary>
        /// <returns>返回列表</returns>
        public IList<InfoMachineExtended> SearchInfoMachineExtended()
        {
            IList<InfoMachineExtended>  _InfoMachineExtendeds=SqlMapper.QueryForList<InfoMachineExtended>("InfoMachineExtended.SearchInfoMachineExtended", null);
            return _InfoMachineExtendeds;
        }
 
        /// <summary>
        /// 根据条件查找信息【InfoMachineExtended】
        /// </summary>
        /// <returns>返回列表</returns>
        public IList<PageKey> SearchInfoMachineExtendedByWhere(int MachineId, string beginCreateTime, string endCreateTime, short Type)
        {
            // The keys BeginCreatTime and EndCreatTime differ from the parameter names, so the
            // statement must use these spellings. The times travel as strings, so their format
            // must suit the statement's SQL.
            Hashtable paraMap = new Hashtable();
            paraMap.Add("MachineId", MachineId);
            paraMap.Add("BeginCreatTime",beginCreateTime);
            paraMap.Add("EndCreatTime", endCreateTime);
            paraMap.Add("Type",Type);
            IList<PageKey>  _InfoMachineExtendeds=SqlMapper.QueryForList<PageKey>("InfoMachineExtended.SearchInfoMachineExtendedByWhere", paraMap);
            return _InfoMachineExtendeds;
        }
        
        /// <summary>
        ///  根据主键查找详细信息
        /// </summary>
        /// <param name="Ids">主键的集合</param>
        /// <returns>返回一个集合</returns>
        public IList<InfoMachineExtendedByCon> SearchInfoMachineExtendedByContent(IList<long> Ids)
        {
            IList<InfoMachineExtendedByCon> _InfoMachineExtendeds=SqlMapper.QueryForList<InfoMachineExtendedByCon>("InfoMachineExtended.SearchInfoMachineExtendedByContent",Ids);
            return _InfoMachineExtendeds;
        }
  
        /// <summary>
        /// 更新数据【InfoMachineExtended】
        /// </summary>
        /// <param name="InfoMachineExtended">参数</param>
        /// <returns>返回更新的条数</returns>
        public int UpdateInfoMachineExtended(InfoMachineExtended _InfoMachineExtended)
        {
            // The entity is sent as given, without the ObjTrimString step that InfoMachineDAO
            // applies before updating. The int is the affected-row count.
            int i = SqlMapper.Update("InfoMachineExtended.UpdateInfoMachineExtended", _InfoMachineExtended);
            return i;
        }
 
         /// <summary>
        /// 插入数据【InfoMachineExtended】
        /// </summary>
        /// <param name="InfoMachineExtended">参数</param>
        public void InsertInfoMachineExtended(InfoMachineExtended _InfoMachineExtended)
        {
            // The value returned by Insert is discarded, so nothing from the insert comes back to
            // the caller.
            SqlMapper.Insert("InfoMachineExtended.InsertInfoMachineExtended", _InfoMachineExtended);
        }
 
    }
}
