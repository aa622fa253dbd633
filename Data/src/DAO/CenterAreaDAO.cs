/*
 * Reads and writes CenterArea rows by passing ids, id lists, entities or a Hashtable of named
 * filters to named iBATIS.NET statements on the SqlMapper inherited from BaseIBatisDao. Each
 * method is one independent mapper call with no shared state and returns the mapper's result
 * unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary> 
    /// CenterArea数据对象基类
    /// </summary> 
    public class CenterAreaDAO : BaseIBatisDao
    {

        #region 创建SqlMap.config连接对象

        ///<summary>
        ///创建SqlMap.config连接对象.
        ///</summary>
        public CenterAreaDAO()
            : base("SqlMap.config")
        {
        }
        #endregion


        #region 数据库操作类

        /// <summary> 
        /// 获取单条数据
        /// </summary>
        /// <param name="Id">单号</param>
        /// <returns></returns>
        public CenterArea SearchSingleCenterArea(long Id)
        {
            
            // The id is the parameter object; what an unmatched id yields is left to the mapper
            // and statement, with no default supplied here.
            CenterArea CenterArea = SqlMapper.QueryForObject<CenterArea>("CenterArea.SearchSingleCenterArea", Id);
            return CenterArea;
            
        }

       

        
        /// <summary> 
        /// 根据Where语句查询数据
        /// </summary>
        /// <param name="_CenterArea">实体参数</param>
        /// <returns></returns>
        public IList<PageKey> SearchCenterAreaByWhere( CenterArea _CenterArea)
        {

            // Returns PageKey rows selected by the entity's properties, not full CenterArea
            // objects.
            IList<PageKey> CenterArea = SqlMapper.QueryForList<PageKey>("CenterArea.SearchCenterAreaByWhere", _CenterArea);
            return CenterArea;

        }

        /// <summary> 
        /// 根据Where语句查询数据
        /// </summary>
        /// <param name="Ids">唯一标识(IList<long>)</param>
        /// <returns></returns>
        public IList<CenterArea> SearchCenterAreaByContent(IList<long> Ids)
        {

            // The id list is passed as the parameter object without any check for null or empty.
            IList<CenterArea> CenterArea = SqlMapper.QueryForList<CenterArea>("CenterArea.SearchCenterAreaByContent", Ids);
            return CenterArea;

        }

        /// <summary> 
        /// 更新数据
        /// </summary>
        public int UpdateCenterArea(CenterArea _CenterArea)
        {

            // Returns the affected row count, so 0 means no row matched the entity.
            return SqlMapper.Update("CenterArea.UpdateCenterArea", _CenterArea);
            
        }

        /// <summary> 
        /// 添加数据
        /// </summary>
        public void InsertCenterArea(CenterArea _CenterArea)
        {
            // The value Insert returns is discarded, so no generated key reaches the caller.
            SqlMapper.Insert("CenterArea.InsertCenterArea", _CenterArea);
        }

        /// <summary> 
        /// 返回记录条数
        /// </summary>
        /// <param name="Ids">唯一标识(IList<long>)</param>
        /// <returns></returns>
        public int SearchCenterAreaCount( IList<long> Ids)
        {

            return SqlMapper.QueryForObject<int>("CenterArea.SearchCenterAreaCount", Ids);

        }

        /// <summary> 
        /// 根据Id查找数据
        /// </summary>
        public IList<CenterArea> SearchCenterAreaById( IList<long> Ids)
        {

            IList<CenterArea> CenterArea = SqlMapper.QueryForList<CenterArea>("CenterArea.SearchCenterAreaById", Ids);
            return CenterArea;

        }


        /// <summary> 
        /// 根据条件查询是否存在
        /// </summary>
        public int CheckCenterAreaExists( long Id, IList<short> Status, string Name)
        {
            // The Hashtable keys must keep the names the statement refers to; Status is a list, so
            // one call can accept several status values.
            IDictionary _dic = new Hashtable();
_dic.Add("Id", Id);
_dic.Add("Status", Status);
_dic.Add("Name", Name);

            return SqlMapper.QueryForObject<int>("CenterArea.CheckCenterAreaExists", _dic);

        }


        /// <summary> 
        /// 根据条件查找数据
        /// </summary>
        public IList<CenterArea> GetCenterAreaInfo( long Id, IList<short> Status, String Name = "", IList<int> HspId = null)
        {
            // Defaults are still put in the table, Name as an empty string and HspId as null, so
            // the statement sees those values whenever callers omit them.
            IDictionary _dic = new Hashtable();
            _dic.Add("Id", Id);
            _dic.Add("Status", Status);
            _dic.Add("Name", Name);
            _dic.Add("HspId", HspId);

            // Returns full CenterArea entities, unlike the PageKey rows from
            // SearchCenterAreaByWhere.
            return SqlMapper.QueryForList<CenterArea>("CenterArea.GetCenterAreaInfo", _dic);

        }


        #endregion
    }
}
