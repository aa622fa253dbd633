/*
 * Maps equipment-enclosure records to and from the database through the SqlMap.config mapper
 * inherited from BaseIBatisDao, with each method forwarding to one "DmEquipmentEnclosure.*"
 * statement. Lookups take an id, an id list, an equipment id or a model object. The existence
 * check and the filtered info query pack their arguments into a fresh Hashtable whose keys are the
 * parameter names the statements read. Update and delete return the mapper's affected-row count,
 * and insert returns nothing. The class holds no state of its own.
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
    /// 创建时间;2017/4/11 17:45:02
    /// </summary>
    public class DmEquipmentEnclosureDAO : BaseIBatisDao
    {
        /// <summary>
        /// 配置路径
        /// </summary>
        public DmEquipmentEnclosureDAO()
              :base("SqlMap.config")
        {
        }

 

        /// <summary>
        /// 获取DmEquipmentEnclosure
        /// 创建时间:2017-04-11
        /// </summary>
        /// <returns>DmEquipmentEnclosure 对象</returns>
        public DmEquipmentEnclosure SearchSingleDmEquipmentEnclosure(long Id)
        {
            // The single Id is the whole parameter, and the typed QueryForObject maps the
            // statement's row to one DmEquipmentEnclosure.
            DmEquipmentEnclosure item = SqlMapper.QueryForObject<DmEquipmentEnclosure>("DmEquipmentEnclosure.SearchSingleDmEquipmentEnclosure", Id);
            return item;
        }

        /// <summary>
        /// 分页获取DmEquipmentEnclosure 列表信息
        /// 创建时间:2017-04-11
        /// </summary>
        /// <param name="_DmEquipmentEnclosure">DmEquipmentEnclosure 对象</param>
        /// <returns>DmEquipmentEnclosure 列表</returns>
        public IList<PageKey> SearchDmEquipmentEnclosureByWhere(DmEquipmentEnclosure _DmEquipmentEnclosure)
        {
            // The model object carries the search criteria as its properties, and the paged rows
            // come back as PageKey instead of the model type.
            IList <PageKey> list = SqlMapper.QueryForList<PageKey>("DmEquipmentEnclosure.SearchDmEquipmentEnclosureByWhere", _DmEquipmentEnclosure);
            return list;
        }

         

        /// <summary>
        /// 通过DmEquipmentEnclosure获取列表信息
        /// 创建时间:2017-04-11
        /// </summary>
        /// <param name="Ids">Ids 列表</param>
        /// <returns>DmEquipmentEnclosure 列表</returns>
        public IList<DmEquipmentEnclosure> SearchDmEquipmentEnclosureByContent(IList<long> Ids)
        {
            IList<DmEquipmentEnclosure> list = SqlMapper.QueryForList<DmEquipmentEnclosure>("DmEquipmentEnclosure.SearchDmEquipmentEnclosureByContent",Ids);
            return list;
        }


        /// <summary>
        /// 修改 DmEquipmentEnclosure 内容
        /// 创建时间:2017-04-11
        /// </summary>
        /// <param name="_DmEquipmentEnclosure">DmEquipmentEnclosure对象</param>
        /// <returns>int 影响行数</returns>
        public int UpdateDmEquipmentEnclosure(DmEquipmentEnclosure  _DmEquipmentEnclosure)
        {
           

            // The mapper's affected-row count is returned, so a result of 0 tells the caller that
            // no row was changed.
            int result =  SqlMapper.Update("DmEquipmentEnclosure.UpdateDmEquipmentEnclosure", _DmEquipmentEnclosure);
            return result;
        }

        /// <summary>
        /// 写入 DmEquipmentEnclosure 
        /// 创建时间:2017-04-11
        /// </summary>
        /// <param name="_DmEquipmentEnclosure">DmEquipmentEnclosure对象</param>
        public void InsertDmEquipmentEnclosure(DmEquipmentEnclosure _DmEquipmentEnclosure)
        { 
            // Whatever Insert returns is discarded, so this method gives the caller nothing back.
            SqlMapper.Insert("DmEquipmentEnclosure.InsertDmEquipmentEnclosure", _DmEquipmentEnclosure);
        }


        /// <summary>
        /// 获取DmEquipmentEnclosure个数信息
        /// 创建时间:2017-04-11
        /// </summary>
        /// <param name="Ids">Ids 列表</param>
        /// <returns>int 个数</returns>
        public int SearchDmEquipmentEnclosureCount(IList<long> Ids)
        {
            // The id list is handed over whole, and the statement's single int result is returned
            // unchanged.
            return SqlMapper.QueryForObject<int>("DmEquipmentEnclosure.SearchDmEquipmentEnclosureCount", Ids);
        }


        /// <summary>
        /// 获取DmEquipmentEnclosure列表信息
        /// 创建时间:2017-04-11
        /// </summary>
        /// <param name="Ids">Ids 列表</param>
        /// <returns>DmEquipmentEnclosure 列表</returns>
        public IList<DmEquipmentEnclosure> SearchDmEquipmentEnclosureById(IList<long> Ids)
        {
            IList<DmEquipmentEnclosure> list = SqlMapper.QueryForList<DmEquipmentEnclosure>("DmEquipmentEnclosure.SearchDmEquipmentEnclosureById", Ids);
            return list;
        }

        public int CheckDmEquipmentEnclosureExists(long Id, long EquipmentId)
        {
            // A new Hashtable is built on every call, so no filter values carry over between
            // calls; Hashtable.Add would throw on a repeated key, and the two names here are
            // distinct.
            IDictionary filter = new Hashtable();

            filter.Add("Id", Id);
            filter.Add("EquipmentId", EquipmentId);
            return SqlMapper.QueryForObject<int>("DmEquipmentEnclosure.CheckDmEquipmentEnclosureExists", filter);
        }

        public IList<DmEquipmentEnclosure> SearchDmEquipmentEnclosureByEquipmentId( long EquipmentId)
        {
               
           // The equipment id alone is the parameter, and every matching row becomes one
           // DmEquipmentEnclosure.
           return SqlMapper.QueryForList<DmEquipmentEnclosure>("DmEquipmentEnclosure.SearchDmEquipmentEnclosureByEquipmentId", EquipmentId);
        }

        public int DeleteDmEquipmentEnclosure(long Id)
        {
            // Delete returns the number of rows the mapper reports removed for this Id, 0 when
            // none matched.
            return SqlMapper.Delete("DmEquipmentEnclosure.DeleteDmEquipmentEnclosure", Id);
        }


        public IList<DmEquipmentEnclosure> GetDmEquipmentEnclosureInfo(long Id, long EquipmentId,IList<short> Status)
        {
            // Status is stored as a whole list object under one key next to the two scalar ids,
            // and a null list is kept as a null value.
            IDictionary filter = new Hashtable();
 
            filter.Add("Id", Id);
            filter.Add("EquipmentId", EquipmentId);
            filter.Add("Status", Status);
            return SqlMapper.QueryForList<DmEquipmentEnclosure>("DmEquipmentEnclosure.GetDmEquipmentEnclosureInfo", filter);
        }
    } //end class DmEquipmentEnclosureDAO
   
} //end namespace DAO
