/*
 * Reads and writes InfoPre records by handing each request to a named iBATIS mapped statement from
 * the SQL map passed to the base class as "SqlMap.config", and returns what the mapper gives back
 * unchanged. The where-search yields PageKey rows, while the ByContent and ById lookups take a
 * list of long keys and return full InfoPre entities. Methods needing several inputs pack them
 * into a Hashtable whose keys the mapped statement reads by name. No state is kept here beyond
 * what the base class holds, and calls have no required order.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// 数据操作的DAO对象
    /// <para>文件名　　：[InfoPre]DAO.cs</para>
    /// <para>创建时间　：2015/8/19 16:05:15</para>
    /// </summary>
    public class InfoPreDAO : BaseIBatisDao
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public InfoPreDAO() : base("SqlMap.config")
        {
            
        }
 
         /// <summary>
        /// 获取单条信息【InfoPre】
        /// </summary>
        /// <param name="Id">参数</param>
        /// <returns>返回一个实体模型,找不到返回null</returns>
        public InfoPre SearchSingleInfoPre(long Id)
        {
            // The statement name "InfoPre.SearchSingleInfoPre" must match an entry in the SQL map.
            // The single Id is passed directly as the parameter object.
            InfoPre _InfoPre=SqlMapper.QueryForObject<InfoPre>("InfoPre.SearchSingleInfoPre", Id);
            return _InfoPre;
        }

        /// <summary>
        /// 根据条件查找信息【InfoPre】
        /// </summary>
        /// <returns>返回列表</returns>
        public IList<PageKey> SearchInfoPreByWhere(InfoPre _InfoPre)
        {
            // The whole InfoPre object is the parameter, so the mapped statement decides which of
            // its properties act as filters. Only PageKey rows come back, not InfoPre entities.
            IList<PageKey> _InfoPres = SqlMapper.QueryForList<PageKey>("InfoPre.SearchInfoPreByWhere", _InfoPre); 
            return _InfoPres;
        }


        /// <summary>
        ///  根据主键查找详细信息
        /// </summary>
        /// <param name="Ids">主键的集合</param>
        /// <returns>返回一个集合</returns>
        public IList<InfoPre> SearchInfoPreByContent(IList<long> Ids)
        {
            // The key list is handed to the mapper as one parameter object. The ById method below
            // takes the same argument type but runs a separate statement, so its results can
            // differ.
            IList<InfoPre> _InfoPres = SqlMapper.QueryForList<InfoPre>("InfoPre.SearchInfoPreByContent",Ids);
            return _InfoPres;
        }

        /// <summary>
        /// 更新数据【InfoPre】
        /// </summary>
        /// <param name="InfoPre">参数</param>
        /// <returns>返回更新的条数</returns>
        public int UpdateInfoPre(InfoPre _InfoPre)
        {
            // Update returns the mapper's count of affected rows, so 0 means no row matched.
            int i = SqlMapper.Update("InfoPre.UpdateInfoPre", _InfoPre);
            return i;
        }
 
         /// <summary>
        /// 插入数据【InfoPre】
        /// </summary>
        /// <param name="InfoPre">参数</param>
        public void InsertInfoPre(InfoPre _InfoPre)
        {
            // Insert's return value is discarded, so callers get nothing back from this method.
            SqlMapper.Insert("InfoPre.InsertInfoPre", _InfoPre);
        }

        /// <summary>
        /// 查询共享申请单可用预约单的状态
        /// </summary>
        /// <param name="Ids">Id集合</param>
        /// <returns></returns>
        public int SearchInfoPreCount(IList<long> Ids)
        {
            // The mapped statement yields one integer for the whole key list, read here through
            // QueryForObject<int>.
            return SqlMapper.QueryForObject<int>("InfoPre.SearchInfoPreCount", Ids);
        }

        /// <summary>
        ///  根据主键查找详细信息
        /// </summary>
        /// <param name="Ids">主键的集合</param>
        /// <returns>返回一个集合</returns>
        public IList<InfoPre> SearchInfoPreById(IList<long> Ids)
        {
            // This is a different mapped statement from SearchInfoPreByContent, although both take
            // and return the same types.
            IList<InfoPre> _InfoPres = SqlMapper.QueryForList<InfoPre>("InfoPre.SearchInfoPreById", Ids);
            return _InfoPres;
        }

        /// <summary>
        /// 校验LIS预约单在LIS库中是否已经存在
        /// </summary>
        /// <param name="Id">预约单ID</param>
        /// <param name="Status">预约单使用状态</param>
        /// <param name="DepId">科室ID</param>
        /// <param name="HspId">医院ID</param>
        /// <returns>预约单数量</returns>
        public int CheckInfoPreExists(long Id, IList<short> Status, IList<int> DepId, IList<int> HspId)
        {
            // The keys "Id", "Status", "DepId" and "HspId" must match the names used inside the
            // mapped statement. Hashtable keys are case-sensitive, and Add throws if a key is
            // added twice.
            IDictionary paraMap = new Hashtable();
            paraMap.Add("Id",Id);
            paraMap.Add("Status",Status);
            paraMap.Add("DepId",DepId);
            paraMap.Add("HspId",HspId);
            // The statement returns a single count, and callers use it to judge whether a matching
            // record exists.
            return SqlMapper.QueryForObject<int>("InfoPre.CheckInfoPreExists",paraMap);
        }

        /// <summary>
        /// 按机构层级取得预约单
        /// </summary>
        /// <param name="Id">预约单ID</param>
        /// <param name="Status">预约单状态</param>
        /// <param name="DepId">科室ID</param>
        /// <param name="HspId">医院ID</param>
        /// <returns>预约单信息集合</returns>
        public IList<InfoPre> GetInfoPreInfo(long Id, IList<short> Status, IList<int> DepId, IList<int> HspId)
        {
            // This builds the same four-key map as CheckInfoPreExists, but it returns the matching
            // rows instead of a count.
            IDictionary paraMap = new Hashtable();
            paraMap.Add("Id",Id);
            paraMap.Add("Status",Status);
            paraMap.Add("DepId",DepId);
            paraMap.Add("HspId",HspId);
            return SqlMapper.QueryForList<InfoPre>("InfoPre.GetInfoPreInfo",paraMap);
        }

        /// <summary>
        /// 获取PreId
        /// </summary>
        /// <returns></returns>
        public IList<long> GetPreIdByShareSample(long ShareId ,int SampleId)
        {
            // ShareId and SampleId travel as two named scalar entries in the map.
            IDictionary paraMap = new Hashtable();
            paraMap.Add("ShareId", ShareId);
            paraMap.Add("SampleId", SampleId);
            // A list of long values comes back, so there can be many results or none for one
            // ShareId and SampleId pair.
            return SqlMapper.QueryForList<long>("InfoPre.GetPreIdByShareSample", paraMap);
        }
 
    }
}
