/*
 * Holds an area row with its id, name and Int16 temperature and humidity readings.
 */
using System;

namespace Data.Model
{
    public class AreaList
    {
        public Int64 Id { get; set; }
        public Int64 AreaId { get; set; }
        public String AreaName { get; set; }
        public Int16 Temperature { get; set; }
        public Int16 Humidity { get; set; }

    }
}
