/*
 * Gives equipment-plan execution records their database access through the mapper built from
 * SqlMap.config, with each method forwarding to one "DmEquipmentRecord.*" statement. Single-value
 * lookups pass an id, an id list or a model object straight through. The existence check, the
 * search by equipment and plan, and the delete each build a new Hashtable of named values, and
 * those key names are what the statements bind. Update and delete report the mapper's affected-row
 * count, and the class keeps no state of its own.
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
    /// 创建时间;2017/4/12 17:22:10
    /// </summary>
    public class DmEquipmentRecordDAO : BaseIBatisDao
    {
        /// <summary>
        /// 配置路径
        /// </summary>
        public DmEquipmentRecordDAO()
              :base("SqlMap.config")
        {
        }

 

        /// <summary>
        /// 获取DmEquipmentRecord
        /// 创建时间:2017-04-12
        /// </summary>
        /// <returns>DmEquipmentRecord 对象</returns>
        public DmEquipmentRecord SearchSingleDmEquipmentRecord(long Id)
        {
            // The Id is the whole parameter, and the statement's row maps to one
            // DmEquipmentRecord.
            DmEquipmentRecord item = SqlMapper.QueryForObject<DmEquipmentRecord>("DmEquipmentRecord.SearchSingleDmEquipmentRecord", Id);
            return item;
        }

        /// <summary>
        /// 分页获取DmEquipmentRecord 列表信息
        /// 创建时间:2017-04-12
        /// </summary>
        /// <param name="_DmEquipmentRecord">DmEquipmentRecord 对象</param>
        /// <returns>DmEquipmentRecord 列表</returns>
        public IList<PageKey> SearchDmEquipmentRecordByWhere(DmEquipmentRecord _DmEquipmentRecord)
        {
            // The record object carries the filter values, and the paged rows come back as
            // PageKey.
            IList <PageKey> list = SqlMapper.QueryForList<PageKey>("DmEquipmentRecord.SearchDmEquipmentRecordByWhere", _DmEquipmentRecord);
            return list;
        }

         

        /// <summary>
        /// 通过DmEquipmentRecord获取列表信息
        /// 创建时间:2017-04-12
        /// </summary>
        /// <param name="Ids">Ids 列表</param>
        /// <returns>DmEquipmentRecord 列表</returns>
        public IList<DmEquipmentRecord> SearchDmEquipmentRecordByContent(IList<long> Ids)
        {
            IList<DmEquipmentRecord> list = SqlMapper.QueryForList<DmEquipmentRecord>("DmEquipmentRecord.SearchDmEquipmentRecordByContent",Ids);
            return list;
        }


        /// <summary>
        /// 修改 DmEquipmentRecord 内容
        /// 创建时间:2017-04-12
        /// </summary>
        /// <param name="_DmEquipmentRecord">DmEquipmentRecord对象</param>
        /// <returns>int 影响行数</returns>
        public int UpdateDmEquipmentRecord(DmEquipmentRecord  _DmEquipmentRecord)
        {
           

            // The mapper's affected-row count is returned, so a caller can tell from 0 that no row
            // was changed.
            int result =  SqlMapper.Update("DmEquipmentRecord.UpdateDmEquipmentRecord", _DmEquipmentRecord);
            return result;
        }

        /// <summary>
        /// 写入 DmEquipmentRecord 
        /// 创建时间:2017-04-12
        /// </summary>
        /// <param name="_DmEquipmentRecord">DmEquipmentRecord对象</param>
        public void InsertDmEquipmentRecord(DmEquipmentRecord _DmEquipmentRecord)
        { 
            // Whatever Insert returns is discarded here.
            SqlMapper.Insert("DmEquipmentRecord.InsertDmEquipmentRecord", _DmEquipmentRecord);
        }


        /// <summary>
        /// 获取DmEquipmentRecord个数信息
        /// 创建时间:2017-04-12
        /// </summary>
        /// <param name="Ids">Ids 列表</param>
        /// <returns>int 个数</returns>
        public int SearchDmEquipmentRecordCount(IList<long> Ids)
        {
            // The id list is passed whole, and the single int result is returned without change.
            return SqlMapper.QueryForObject<int>("DmEquipmentRecord.SearchDmEquipmentRecordCount", Ids);
        }


        /// <summary>
        /// 获取DmEquipmentRecord列表信息
        /// 创建时间:2017-04-12
        /// </summary>
        /// <param name="Ids">Ids 列表</param>
        /// <returns>DmEquipmentRecord 列表</returns>
        public IList<DmEquipmentRecord> SearchDmEquipmentRecordById(IList<long> Ids)
        {
            IList<DmEquipmentRecord> list = SqlMapper.QueryForList<DmEquipmentRecord>("DmEquipmentRecord.SearchDmEquipmentRecordById", Ids);
            return list;
        }

        public int CheckDmEquipmentRecordExists(long Id, long Planid, long Userid, IList<int> OperaDepId, long OperaId)
        {
            // A new Hashtable per call keeps each check's values apart from earlier calls.
            IDictionary filter = new Hashtable();

            filter.Add("Id", Id);
            // The keys "Planid" and "Userid" differ in case from the "PlanId" key used below, and
            // since Hashtable keys are case-sensitive by default, each statement receives exactly
            // the spelling given to it.
            filter.Add("Planid", Planid);
            filter.Add("Userid", Userid);
            filter.Add("OperaDepId", OperaDepId);
            filter.Add("OperaId", OperaId);
            // The statement's int result is returned as-is, and what counts as a match for these
            // five values is set by the mapped statement.
            return SqlMapper.QueryForObject<int>("DmEquipmentRecord.CheckDmEquipmentRecordExists", filter);
        }
        /// <summary>
        /// 查询设备计划记录
        /// </summary>
        /// <param name="EquipmentId"></param>
        /// <param name="PlanId"></param>
        /// <returns></returns>
        public IList<DmEquipmentRecord> SearchDmEquipmentRecordByEquipmentId(long EquipmentId,long PlanId)
        {
            IDictionary filter = new Hashtable();
            filter.Add("EquipmentId", EquipmentId);
            filter.Add("PlanId", PlanId);
             // Both ids go in together, and each matching row becomes one DmEquipmentRecord.
             IList<DmEquipmentRecord> list = SqlMapper.QueryForList<DmEquipmentRecord>("DmEquipmentRecord.SearchDmEquipmentRecordByEquipmentId", filter);
            return list;
        }

        public int DeleteDmEquipmentRecord(long EquipmentId, long PlanId,long Id)
        {
            // EquipmentId, PlanId and Id are all sent under their own keys, so the delete
            // statement can narrow on any of them.
            IDictionary filter = new Hashtable();
            filter.Add("EquipmentId", EquipmentId);
            filter.Add("PlanId", PlanId);
            filter.Add("Id", Id);
            // The returned int is the number of rows the mapper reports removed, 0 when none
            // matched.
            return SqlMapper.Delete("DmEquipmentRecord.DeleteDmEquipmentRecord", filter);
        }
    } //end class DmEquipmentRecordDAO
   
} //end namespace DAO
