/*
 * Carries the begin and end time as strings, so no parsing or range check happens here.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// PTatDataUpdate实体类
    /// </summary>
    public class PTatDataUpdate
    {  

        public  String  BeginTime { get; set; }
        public  String  EndTime { get; set; }
    }
}
