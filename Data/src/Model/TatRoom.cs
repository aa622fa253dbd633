/*
 * Describes a room with its address, status, note, hospital and department ids.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// TatRoom实体类
    /// </summary>
    public class TatRoom
    {

        /// <summary>
        /// Sets every field, giving -1 ids and status and empty strings.
        /// </summary>
        public TatRoom()
        {
            Id = -1;
            RoomName = "";
            Address = "";
            Status = -1;
            Note = "";
            HspId = -1;
            DepId = -1;
        }

        public  Int64  Id { get; set; }
        public  String  RoomName { get; set; }
        public  String  Address { get; set; }
        public  Int16  Status { get; set; }
        public  String  Note { get; set; }
        public  Int32  HspId { get; set; }
        public  Int32  DepId { get; set; }
    }
}
