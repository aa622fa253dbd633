/*
 * Data access for InspGroupMain records over iBATIS.NET. Each method forwards an id, an id list,
 * the entity or a small Hashtable to the matching "InspGroupMain." mapped statement and returns
 * the mapper's result as is. The filtered methods take three scalar ids, Id, ApplyGroupId and
 * EasyApplyGroupId, which always travel together in one map, so the existence check and the row
 * lookup see the same filter shape.
 */
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class InspGroupMainDAO:BaseIBatisDao
    {

        public InspGroupMainDAO()
            : base("SqlMap.config")
        {
           
        }

        /// <summary>
        /// The id itself is the parameter object, and the result is mapped into one InspGroupMain.
        /// </summary>
        public InspGroupMain SearchSingleInspGroupMain(long Id)
        {
            InspGroupMain _InspGroupMain = SqlMapper.QueryForObject<InspGroupMain>("InspGroupMain.SearchSingleInspGroupMain", Id);
            return _InspGroupMain;
        }

        /// <summary>
        /// Uses the entity's property values as filters and returns only PageKey rows, not full
        /// records.
        /// </summary>
        public IList<PageKey> SearchInspGroupMainByWhere(InspGroupMain _InspGroupMain)
        {
            IList<PageKey> _InspGroupMainKeys = SqlMapper.QueryForList<PageKey>("InspGroupMain.SearchInspGroupMainByWhere", _InspGroupMain);
            return _InspGroupMainKeys;
        }

        public IList<InspGroupMain> SearchInspGroupMainByContent(IList<long> Ids)
        {
            IList<InspGroupMain> _InspGroupMains = SqlMapper.QueryForList<InspGroupMain>("InspGroupMain.SearchInspGroupMainByContent", Ids);
            return _InspGroupMains;
        }

        public int UpdateInspGroupMain(InspGroupMain _InspGroupMain)
        {
            return SqlMapper.Update("InspGroupMain.UpdateInspGroupMain", _InspGroupMain);
        }

        public void InsertInspGroupMain(InspGroupMain _InspGroupMain)
        {
            SqlMapper.Insert("InspGroupMain.InsertInspGroupMain", _InspGroupMain);
        }

        /// <summary>
        /// Passes the whole id list as one parameter and returns the single integer the count
        /// statement produces.
        /// </summary>
        public int SearchInspGroupMainCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("InspGroupMain.SearchInspGroupMainCount", Ids);
        }

        public IList<InspGroupMain> SearchInspGroupMainById(IList<long> Ids)
        {
            IList<InspGroupMain> _InspGroupMains = SqlMapper.QueryForList<InspGroupMain>("InspGroupMain.SearchInspGroupMainById", Ids);
            return _InspGroupMains;
        }

        /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <param name="Id">0-忽略、>0-根据Id判断是否存在</param>
        /// <param name="ApplyGroupId">0-忽略、>0-根据Id判断是否存在</param>
        /// <param name="EasyApplyGroupId"></param>
        /// <returns></returns>
        public int CheckInspGroupMainExists(long Id, long ApplyGroupId, long EasyApplyGroupId)
        {
            // All three keys are always added, even when zero, so the mapped statement alone
            // decides whether a zero value narrows the check.
            IDictionary where = new Hashtable();
            where.Add("Id", Id);
            where.Add("ApplyGroupId", ApplyGroupId);
            where.Add("EasyApplyGroupId",EasyApplyGroupId);

            return SqlMapper.QueryForObject<int>("InspGroupMain.CheckInspGroupMainExists", where);
        }

        /// <summary>
        /// 获取集团合约缴费主记录信息
        /// </summary>
        /// <param name="Id">0-忽略、>0-根据Id判断是否存在</param>
        /// <param name="ApplyGroupId">0-忽略、>0-集团合约Id</param>
        /// <param name="EasyApplyGroupId">0-忽略、>0-简易合约缴费集团Id</param>
        /// <returns></returns>
        public IList<InspGroupMain> GetInspGroupMainInfo(long Id, long ApplyGroupId, long EasyApplyGroupId)
        {
            // Same three keys as CheckInspGroupMainExists, but the statement's rows are returned
            // instead of a number.
            IDictionary where = new Hashtable();
            where.Add("Id", Id);
            where.Add("ApplyGroupId", ApplyGroupId);
            where.Add("EasyApplyGroupId", EasyApplyGroupId);

            return SqlMapper.QueryForList<InspGroupMain>("InspGroupMain.GetInspGroupMainInfo",where);
        }
    }
}
