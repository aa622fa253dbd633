/*
 * Carries counts read from a query result together with the cuvette, icebox and room names they
 * belong to; it has no logic of its own.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// GetSampleCount实体类
    /// </summary>
    public class GetSampleCount
    {  

        public  Int64  Id { get; set; }
        public  String  CuveName { get; set; }
        /// <summary>
        /// SumCount, SampleCount and ExpireCount are Int16, so each holds at most 32767.
        /// </summary>
        public  Int16  SumCount { get; set; }
        public  Int16  SampleCount { get; set; }
        public  String  IceboxName { get; set; }
        public  String  RoomName { get; set; }
        public  Int32  IceboxId { get; set; }
        public  Int16  ExpireCount { get; set; }
    }
}
