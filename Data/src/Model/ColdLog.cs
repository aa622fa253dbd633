/*
 * One logged reading for a ColdNumber: temperature, humidity, position and address at a time and
 * hospital. Two narrow rows return only the climate pair or only the position pair.
 */
using System;

namespace Data.Model
{
    public class ColdLog
    {
        #region Default Constructor

        public ColdLog()
        {
            Id = -1;
            ColdNumber = "";
            CreateTime = DateTime.Parse("2000-01-01 23:59:59.000");
            Temperature = decimal.MinusOne;
            Humidity = decimal.MinusOne;
            HspId = -1;
            // Longitude and Latitude start at -1m, like the readings. Because -1 is itself a valid
            // coordinate, an unset position cannot be told from a real one by value alone.
            Longitude = decimal.MinusOne;
            Latitude = decimal.MinusOne;
            Address = "";
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public string ColdNumber { get; set; }

        public DateTime CreateTime { get; set; }

        public decimal Temperature { get; set; }

        public decimal Humidity { get; set; }

        public int HspId { get; set; }

        public decimal Longitude { get; set; }

        public decimal Latitude { get; set; }

        public string Address { get; set; }

        #endregion
    }

    public class GetColdLogSampleInfo
    {
        public decimal Temperature { get; set; }

        public decimal Humidity { get; set; }
    }

    public class GetColdLogGpsInfo
    {
        public decimal Longitude { get; set; }

        public decimal Latitude { get; set; }
    }
}
