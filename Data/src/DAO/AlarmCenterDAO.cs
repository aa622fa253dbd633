/*
 * Reads alarm rows and alarm detail rows through two mapped statements in the AlarmCenter
 * namespace, using the same AlarmCenterV2 object as the query parameter for both. Each JSON method
 * calls its matching search method and serializes the list it returns with Newtonsoft.Json, so the
 * JSON mirrors exactly what the search produced.
 */
using Data.Common;
using Data.Model;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    public class AlarmCenterDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the SQL map configuration name to the base class, which supplies SqlMapper; every
        /// statement id used below must exist in that map.
        /// </summary>
        public AlarmCenterDAO() : base("SqlMap.config")
        {
        }


        /// <summary>
        /// 获取警报
        /// </summary>
        /// <param name="Alarm"></param>
        /// <returns></returns>
        public IList<AlarmCenterV2> SearchAlarmCenter(AlarmCenterV2 Alarm)
        {
            // The whole AlarmCenterV2 object is the parameter, so the mapped statement reads its
            // filter values from that object's properties.
            return SqlMapper.QueryForList<AlarmCenterV2>("AlarmCenter.SearchAlarmCenter", Alarm);
        }

        /// <summary>
        /// 获取警报主表JSON数据
        /// </summary>
        /// <param name="Alarm"></param>
        public string GetAlarmCenterJson(AlarmCenterV2 Alarm)
        {
            //获取主表AlarmCenter数据
            var alarm = SearchAlarmCenter(Alarm);
            //将警报主表转换为Json
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(alarm);
            // An empty list serializes to "[]" rather than to null or an empty string.
            return json;
        }



        /// <summary>
        /// 获取警报明细实体
        /// </summary>
        /// <param name="Alarm"></param>
        /// <returns></returns>
        public IList<AlarmCenterV2Detail> SearchAlarmCenterDetail(AlarmCenterV2 Alarm)
        {
            return SqlMapper.QueryForList<AlarmCenterV2Detail>("AlarmCenter.SearchAlarmCenterDetail", Alarm);
        }
        

        /// <summary>
        /// 获取警报明细JSON数据
        /// </summary>
        /// <param name="Alarm"></param>
        /// <returns></returns>
        public string GetAlarmCenterDetailJson(AlarmCenterV2 Alarm)
        {
            //调用SearchAlarmCenterDetail方法获取警报明细实体
            var alarmDetail = SearchAlarmCenterDetail(Alarm);
            //将警报明细实体转换为Json
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(alarmDetail);
            return json;
        }  
    }
}
