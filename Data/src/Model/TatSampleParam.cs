/*
 * Holds query parameters: departments, profession, hospital, a configuration id and a sign time
 * range given as strings.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// TatSampleParam实体类
    /// </summary>
    public class TatSampleParam
    {  

        public  Int32  ApplyDep { get; set; }
        /// <summary>
        /// SignBeginTime, SignEndTime and TimeLimit are strings, so no parsing or range check
        /// happens in this class.
        /// </summary>
        public  String  SignBeginTime { get; set; }
        public  String  SignEndTime { get; set; }
        public  Int64  TatConfigId { get; set; }
        public  String  TimeLimit { get; set; }
        public  Int32 ExcuteDep { get; set; }
        public  Int32 ProfId { get; set; }
        public  Int32 InspHspId { get; set; }
    }
}
