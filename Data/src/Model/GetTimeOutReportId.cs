/*
 * Holds an Id, a MachineConfirm value and a Time from a query result; there are no defaults.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// GetTimeOutReportId实体类
    /// </summary>
    public class GetTimeOutReportId
    {  

        public  Int64  Id { get; set; }
        public  Int16  MachineConfirm { get; set; }
        public  DateTime  Time { get; set; }
    }
}
