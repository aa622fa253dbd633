/*
 * Log entry that ties an Int16 Status and Type to a point through the Int64 PointId, with the
 * operator's name, ID, department and time.
 */
using System;

namespace Data.Model
{
    public class QcAnalysisPointLog : Object
    {
        /// <summary>
        /// Every number starts at -1 and OperaName starts empty; OperaTime keeps DateTime.MinValue.
        /// </summary>
        public QcAnalysisPointLog(){
            Id=-1;
            PointId=-1;
            Status=-1;
            OperaName="";
            OperaId=-1;
            OperaDepId=-1;
            Type=-1;
        }
        public Int64 Id { get; set; }
        public Int64 PointId { get; set; }
        public Int16 Status { get; set; }
        public DateTime OperaTime { get; set; }
        public String OperaName { get; set; }
        public Int64 OperaId { get; set; }
        public Int32 OperaDepId { get; set; }
        public Int16 Type { get; set; }
    }
}
