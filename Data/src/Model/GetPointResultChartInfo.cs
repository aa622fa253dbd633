/*
 * Chart point of a date, a result and a number, where the level appears three ways: as the Int16
 * LevelTypeId and as two strings.
 */
using System;
namespace Data.Model
{
    public class GetPointResultChartInfo
    {
        public DateTime Date { set; get; }
        public Decimal Result { set; get; }
        public Int16 Number { set; get; }
        public Int16 LevelTypeId { set; get; }
        public String LevelType { set; get; }
        public String LevelTypeNameId { set; get; }
    }
}
