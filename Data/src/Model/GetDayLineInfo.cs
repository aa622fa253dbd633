/*
 * Holds one dated decimal result with Int16 flags and name text; there is no logic, and PointId is
 * kept as a string rather than a number.
 */
using System;
namespace Data.Model
{
    public class GetDayLineInfo
    {
        public DateTime Date { set; get; }
        public Decimal Result { set; get; }
        public Int16 ReceiveFlag { set; get; }
        public String PointId { set; get; }
        public Int16 LevelType { set; get; }
        public String CheckName { set; get; }
    }
}
