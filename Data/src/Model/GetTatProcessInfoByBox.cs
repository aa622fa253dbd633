/*
 * A per-box result row giving the sample count, expired count and Sum for a box, plus the icebox
 * and room names it sits in.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// GetTatProcessInfoByBox实体类
    /// </summary>
    public class GetTatProcessInfoByBox
    {  

        public  Int64  Id { get; set; }
        public  String  BarcodeTag { get; set; }
        public  Int32  SampleCount { get; set; }
        public  Int32  ExpiredCount { get; set; }
        public  Int32  Sum { get; set; }
        public  Int16  ExpiredRemind { get; set; }
        public  String  IceboxName { get; set; }
        public  String  RoomName { get; set; }
    }
}
