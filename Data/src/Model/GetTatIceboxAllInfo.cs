/*
 * Pairs an icebox Id with its icebox name and room name; plain data whose strings start as null.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// GetTatIceboxAllInfo实体类
    /// </summary>
    public class GetTatIceboxAllInfo
    {  

        public  Int64  Id { get; set; }
        public  String  IceName { get; set; }
        public  String  RoomName { get; set; }
    }
}
