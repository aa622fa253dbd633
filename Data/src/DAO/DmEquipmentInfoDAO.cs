/*
 * Gives equipment-information records their database access through the mapper built from
 * SqlMap.config, with one "DmEquipmentInfo.*" mapped statement per method. The single-record,
 * paged, id-list and count lookups forward their argument directly. The existence check and the
 * info query share one shape: the same eleven inputs, three scalar ids and eight lists, are packed
 * under identical key names into a new Hashtable. The class holds no state beyond the inherited
 * mapper.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Model;

using Data.Common;
using System.Security;
using System.Security.Cryptography;

using IBatisNet.DataMapper;
using System.Data.SqlClient;


namespace Data.DAO
{
    /// <summary>
    /// 数据访问类
    /// 本文件由程序成自动生成 
    /// 创建时间;2017/4/5 10:18:10
    /// </summary>
    public class DmEquipmentInfoDAO : BaseIBatisDao
    {
        /// <summary>
        /// 配置路径
        /// </summary>
        public DmEquipmentInfoDAO()
              :base("SqlMap.config")
        {
        }

 

        /// <summary>
        /// 获取DmEquipmentInfo
        /// 创建时间:2017-04-05
        /// </summary>
        /// <returns>DmEquipmentInfo 对象</returns>
        public DmEquipmentInfo SearchSingleDmEquipmentInfo(long Id)
        {
            // The Id is the entire parameter, and the statement's row is mapped to one
            // DmEquipmentInfo.
            DmEquipmentInfo item = SqlMapper.QueryForObject<DmEquipmentInfo>("DmEquipmentInfo.SearchSingleDmEquipmentInfo", Id);
            return item;
        }

        /// <summary>
        /// 分页获取DmEquipmentInfo 列表信息
        /// 创建时间:2017-04-05
        /// </summary>
        /// <param name="_DmEquipmentInfo">DmEquipmentInfo 对象</param>
        /// <returns>DmEquipmentInfo 列表</returns>
        public IList<PageKey> SearchDmEquipmentInfoByWhere(DmEquipmentInfo _DmEquipmentInfo)
        {
            // The model instance supplies the search criteria, and the rows are returned as
            // PageKey.
            IList <PageKey> list = SqlMapper.QueryForList<PageKey>("DmEquipmentInfo.SearchDmEquipmentInfoByWhere", _DmEquipmentInfo);
            return list;
        }

         

        /// <summary>
        /// 通过DmEquipmentInfo获取列表信息
        /// 创建时间:2017-04-05
        /// </summary>
        /// <param name="Ids">Ids 列表</param>
        /// <returns>DmEquipmentInfo 列表</returns>
        public IList<DmEquipmentInfo> SearchDmEquipmentInfoByContent(IList<long> Ids)
        {
            IList<DmEquipmentInfo> list = SqlMapper.QueryForList<DmEquipmentInfo>("DmEquipmentInfo.SearchDmEquipmentInfoByContent",Ids);
            return list;
        }


        /// <summary>
        /// 修改 DmEquipmentInfo 内容
        /// 创建时间:2017-04-05
        /// </summary>
        /// <param name="_DmEquipmentInfo">DmEquipmentInfo对象</param>
        /// <returns>int 影响行数</returns>
        public int UpdateDmEquipmentInfo(DmEquipmentInfo  _DmEquipmentInfo)
        {
           

            // The caller receives the mapper's affected-row count, so 0 means nothing was updated.
            int result =  SqlMapper.Update("DmEquipmentInfo.UpdateDmEquipmentInfo", _DmEquipmentInfo);
            return result;
        }

        /// <summary>
        /// 写入 DmEquipmentInfo 
        /// 创建时间:2017-04-05
        /// </summary>
        /// <param name="_DmEquipmentInfo">DmEquipmentInfo对象</param>
        public void InsertDmEquipmentInfo(DmEquipmentInfo _DmEquipmentInfo)
        { 
            // Any value Insert returns is dropped here.
            SqlMapper.Insert("DmEquipmentInfo.InsertDmEquipmentInfo", _DmEquipmentInfo);
        }


        /// <summary>
        /// 获取DmEquipmentInfo个数信息
        /// 创建时间:2017-04-05
        /// </summary>
        /// <param name="Ids">Ids 列表</param>
        /// <returns>int 个数</returns>
        public int SearchDmEquipmentInfoCount(IList<long> Ids)
        {
            // The id list goes to the statement whole, and its single int result is passed back
            // as-is.
            return SqlMapper.QueryForObject<int>("DmEquipmentInfo.SearchDmEquipmentInfoCount", Ids);
        }


        /// <summary>
        /// 获取DmEquipmentInfo列表信息
        /// 创建时间:2017-04-05
        /// </summary>
        /// <param name="Ids">Ids 列表</param>
        /// <returns>DmEquipmentInfo 列表</returns>
        public IList<DmEquipmentInfo> SearchDmEquipmentInfoById(IList<long> Ids)
        {
            IList<DmEquipmentInfo> list = SqlMapper.QueryForList<DmEquipmentInfo>("DmEquipmentInfo.SearchDmEquipmentInfoById", Ids);
            return list;
        }

        public int CheckDmEquipmentInfoExists(long Id, IList<int> ProfId, IList<short> Status, long AdminUserId, IList<int> ServiceLife, IList<int> DepArtment, IList<short> DepreciationType, IList<int> Rate, long OperaId, IList<int> OperaDepId, IList<int> HspId)
        {
            // A fresh Hashtable per call keeps each check's values separate from any earlier call.
            IDictionary filter = new Hashtable();

            filter.Add("Id", Id);
            filter.Add("ProfId", ProfId);
            filter.Add("Status", Status);
            filter.Add("AdminUserId", AdminUserId);
            filter.Add("ServiceLife", ServiceLife);
            // Hashtable keys compare case-sensitively by default, so "DepArtment" with this exact
            // casing is the name the statement receives.
            filter.Add("DepArtment", DepArtment);
            filter.Add("DepreciationType", DepreciationType);
            filter.Add("Rate", Rate);
            filter.Add("OperaId", OperaId);
            filter.Add("OperaDepId", OperaDepId);
            filter.Add("HspId", HspId);
            // The statement's single int is returned unchanged; which of the eleven values,
            // including empty or null lists, narrow the match is decided by the mapped statement,
            // not here.
            return SqlMapper.QueryForObject<int>("DmEquipmentInfo.CheckDmEquipmentInfoExists", filter);
        }

        public IList<DmEquipmentInfo> GetDmEquipmentInfoInfo(long Id, IList<int> ProfId, IList<short> Status, long AdminUserId, IList<int> ServiceLife, IList<int> DepArtment, IList<short> DepreciationType, IList<int> Rate, long OperaId, IList<int> OperaDepId, IList<int> HspId)
        {
            IDictionary filter = new Hashtable();

            // The same eleven keys as the existence check are filled here, in the same order.
            filter.Add("Id", Id);
            filter.Add("ProfId", ProfId);
            filter.Add("Status", Status);
            filter.Add("AdminUserId", AdminUserId);
            filter.Add("ServiceLife", ServiceLife);
            filter.Add("DepArtment", DepArtment);
            filter.Add("DepreciationType", DepreciationType);
            filter.Add("Rate", Rate);
            filter.Add("OperaId", OperaId);
            filter.Add("OperaDepId", OperaDepId);
            filter.Add("HspId", HspId);
            // The rows are mapped to full DmEquipmentInfo objects instead of a single int.
            return SqlMapper.QueryForList<DmEquipmentInfo>("DmEquipmentInfo.GetDmEquipmentInfoInfo", filter);
        }
    } //end class DmEquipmentInfoDAO
   
} //end namespace DAO
