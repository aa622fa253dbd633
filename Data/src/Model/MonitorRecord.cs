/*
 * Models temperature and humidity monitoring. MonitorRecord is one reading for an area, and
 * MonitorRecordData wraps a list of such readings. MonitorRecordList is a listing row that adds
 * the area name. SearchMonitorStatistics holds per-area average, maximum and minimum values, and
 * MonitorRecordAvgData holds averages labelled by a time string.
 */
using System;
using System.Collections.Generic;

namespace Data.Model
{
    public class MonitorRecord
    {
        /// <summary>
        /// Id, AreaId, Temperature and Humidity start at -1. Time keeps the default DateTime value
        /// unless assigned, RegistrantId starts at 0 and RegistrantName starts null.
        /// </summary>
        public MonitorRecord()
        {
            Id = -1;
            AreaId = -1;
            Temperature = -1;
            Humidity = -1;
        }

        public Int64 Id { get; set; }
        public DateTime Time { get; set; }
        /// <summary>
        /// 监控区域ID
        /// </summary>
        public Int64 AreaId { get; set; }
        /// <summary>
        /// 温度
        /// </summary>
        public decimal Temperature { get; set; }
        /// <summary>
        /// 湿度
        /// </summary>
        public decimal Humidity { get; set; }

        public Int64 RegistrantId { get; set; }
       
        public String RegistrantName { get; set; }
    }

    /// <summary>
    /// 统计
    /// </summary>
    public class SearchMonitorStatistics
    {
        public Int64 AreaId { get; set; }
        public String AreaName { get; set; }
        public decimal AvgTemperature { get; set; }
        public decimal MaxTemperature { get; set; }
        public decimal MinTemperature { get; set; }
        public decimal AvgHumidity { get; set; }
        public decimal MaxHumidity { get; set; }
        public decimal MinHumidity { get; set; }
    }

    public class MonitorRecordList
    {  
        public Int64 Id { get; set; }
        public Int64 AreaId { get; set; }
        public String  AreaName { get; set; }
        public decimal Temperature { get; set; }
        public decimal Humidity { get; set; }
        public Int64 RegistrantId { get; set; }
    }

    public class MonitorRecordData {
        /// <summary>
        /// RecordData starts null, and nothing here creates the list.
        /// </summary>
        public List<MonitorRecord> RecordData { get; set; }
    }

    /// <summary>
    /// 温湿度平均值
    /// </summary>
    public class MonitorRecordAvgData
    {

        /// <summary>
        /// Time is a String here, not a DateTime as in MonitorRecord, so its text form depends
        /// entirely on whoever fills it.
        /// </summary>
        public String Time { get; set; }
        public decimal AvgTemperature { get; set; }
        public decimal AvgHumidity { get; set; }
    }
}
