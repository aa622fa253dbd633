/*
 * Reads and writes CenterAreaHsp rows through named iBATIS.NET statements on the inherited
 * SqlMapper, mostly one mapper call per method. A batch overload runs the same update and insert
 * statements over two lists. It reuses the statement ids of the single-row UpdateCenterAreaHsp and
 * InsertCenterAreaHsp, so a change to either mapping affects both paths.
 */
using System.Collections;
using System.Collections.Generic;

using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary> 
    /// CenterAreaHsp数据对象基类
    /// </summary> 
    public class CenterAreaHspDAO : BaseIBatisDao
    {

        #region 创建SqlMap.config连接对象

        ///<summary>
        ///创建SqlMap.config连接对象.
        ///</summary>
        public CenterAreaHspDAO()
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
        public CenterAreaHsp SearchSingleCenterAreaHsp(long Id)
        {
            
            // The id is passed directly as the parameter object.
            CenterAreaHsp CenterAreaHsp = SqlMapper.QueryForObject<CenterAreaHsp>("CenterAreaHsp.SearchSingleCenterAreaHsp", Id);
            return CenterAreaHsp;
            
        }

       

        
        /// <summary> 
        /// 根据Where语句查询数据
        /// </summary>
        /// <param name="_CenterAreaHsp">实体参数</param>
        /// <returns></returns>
        public IList<PageKey> SearchCenterAreaHspByWhere( CenterAreaHsp _CenterAreaHsp)
        {

            // The entity is the whole parameter; the result is PageKey rows rather than entities.
            IList<PageKey> CenterAreaHsp = SqlMapper.QueryForList<PageKey>("CenterAreaHsp.SearchCenterAreaHspByWhere", _CenterAreaHsp);
            return CenterAreaHsp;

        }

        /// <summary> 
        /// 根据Where语句查询数据
        /// </summary>
        /// <param name="Ids">唯一标识(IList<long>)</param>
        /// <returns></returns>
        public IList<CenterAreaHsp> SearchCenterAreaHspByContent(IList<long> Ids)
        {

            IList<CenterAreaHsp> CenterAreaHsp = SqlMapper.QueryForList<CenterAreaHsp>("CenterAreaHsp.SearchCenterAreaHspByContent", Ids);
            return CenterAreaHsp;

        }

        /// <summary> 
        /// 更新数据
        /// </summary>
        public int UpdateCenterAreaHsp(CenterAreaHsp _CenterAreaHsp)
        {

            // Returns the affected row count for this one entity; the batch overload below calls
            // the same statement.
            return SqlMapper.Update("CenterAreaHsp.UpdateCenterAreaHsp", _CenterAreaHsp);
            
        }

        /// <summary> 
        /// 添加数据
        /// </summary>
        public void InsertCenterAreaHsp(CenterAreaHsp _CenterAreaHsp)
        {
            // The value Insert returns is dropped.
            SqlMapper.Insert("CenterAreaHsp.InsertCenterAreaHsp", _CenterAreaHsp);
        }

        /// <summary> 
        /// 返回记录条数
        /// </summary>
        /// <param name="Ids">唯一标识(IList<long>)</param>
        /// <returns></returns>
        public int SearchCenterAreaHspCount( IList<long> Ids)
        {

            // The count comes straight from the statement for the given id list.
            return SqlMapper.QueryForObject<int>("CenterAreaHsp.SearchCenterAreaHspCount", Ids);

        }

        /// <summary> 
        /// 根据Id查找数据
        /// </summary>
        public IList<CenterAreaHsp> SearchCenterAreaHspById( IList<long> Ids)
        {

            IList<CenterAreaHsp> CenterAreaHsp = SqlMapper.QueryForList<CenterAreaHsp>("CenterAreaHsp.SearchCenterAreaHspById", Ids);
            return CenterAreaHsp;

        }

        /// <summary> 
        /// 根据条件查询是否存在
        /// </summary>
        public int CheckCenterAreaHspExists( long Id, long AreaId, IList<short> Status, IList<int> HspId)
        {
            // The Hashtable keys must keep the names the statement refers to; Status and HspId are
            // lists, while Id and AreaId are single values.
            IDictionary _dic = new Hashtable();
_dic.Add("Id", Id);
_dic.Add("AreaId", AreaId);
_dic.Add("Status", Status);
_dic.Add("HspId", HspId);

            return SqlMapper.QueryForObject<int>("CenterAreaHsp.CheckCenterAreaHspExists", _dic);

        }


        /// <summary> 
        /// 根据条件查找数据
        /// </summary>
        public IList<CenterAreaHsp> GetCenterAreaHspInfo( long Id, long AreaId, IList<short> Status, IList<int> HspId, long NotAreaId = -1)
        {
            // NotAreaId defaults to -1 and is always added, so the statement receives -1 whenever
            // the caller gives no value.
            IDictionary _dic = new Hashtable();
            _dic.Add("Id", Id);
            _dic.Add("AreaId", AreaId);
            _dic.Add("Status", Status);
            _dic.Add("HspId", HspId);
            _dic.Add("NotAreaId", NotAreaId);

            return SqlMapper.QueryForList<CenterAreaHsp>("CenterAreaHsp.GetCenterAreaHspInfo", _dic);

        }


        #region 特殊方法

        /// <summary> 
        /// 更新机构
        /// </summary>
        public int UpdateCenterAreaHsp(IList<CenterAreaHsp> _Insert,IList<CenterAreaHsp> _Update)
        {
            //更新之前的数据
            foreach (CenterAreaHsp _QA in _Update)
            {
                // All updates run before any insert. No transaction is begun here, so if a
                // statement throws, the loops stop and the exception reaches the caller; whether
                // earlier statements stand depends on any session the caller holds.
                SqlMapper.Update("CenterAreaHsp.UpdateCenterAreaHsp", _QA);
            }
            //添加新的机构数据
            foreach (CenterAreaHsp _QA in _Insert)
            {
                // A null list in either argument throws as soon as its foreach starts.
                SqlMapper.Insert("CenterAreaHsp.InsertCenterAreaHsp", _QA);
            }

            // Returns 1 whenever both loops finish; the row counts of the individual statements
            // are neither summed nor checked.
            return 1;
        }




        #endregion


        #endregion
    }
}
