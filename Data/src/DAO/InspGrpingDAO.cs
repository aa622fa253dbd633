/*
 * Reads, inserts and deletes InspGrping group records through iBATIS.NET mapped statements. Time
 * bounds are passed as strings, and inserts go through FilterHelper.ObjTrimString first.
 */
using System.Collections.Generic;
using System.Collections;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class InspGrpingDAO : BaseIBatisDao
    {
        public InspGrpingDAO()
            : base("SqlMap.config")
        {

        }

        /// <summary>
        /// 通过时间范围查找分组
        /// </summary>
        /// <param name="BeginGrpTime">范围开始时间</param>
        /// <param name="EndGrpTime">范围结束时间</param>
        /// <returns></returns>
        public IList<InspGrping> SearchInspGrping(string BeginGrpTime, string EndGrpTime)
        {
            // Both bounds are stored as the strings received, with no parsing, so any format
            // conversion or null handling belongs to the statement.
            Hashtable hashtable = new Hashtable();
            hashtable.Add("BeginGrpTime", BeginGrpTime);
            hashtable.Add("EndGrpTime", EndGrpTime);

            IList<InspGrping> _InspGrpings = SqlMapper.QueryForList<InspGrping>("InspGrping.SearchInspGrping", hashtable);
            return _InspGrpings;
        }


        /// <summary>
        /// 插入新的分组
        /// </summary>
        /// <param name="_InspGrping">实体类</param>
        public void InsertInspGrping(InspGrping _InspGrping)
        {
            // The object returned by the helper, not the caller's argument, is what gets inserted.
            InspGrping insp = FilterHelper.ObjTrimString<InspGrping>(_InspGrping);
            SqlMapper.Insert("InspGrping.InsertInspGrping", insp);
        }


        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="grpId">分组ID</param>
        /// <returns></returns>
        public int DeleteInspGrping(long grpId)
        {
            // Returns the mapper's Delete result, the number of affected rows, which is 0 when no
            // row matches grpId.
            return SqlMapper.Delete("InspGrping.DeleteInspGrping", grpId);
        }

    }
}
