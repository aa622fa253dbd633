/*
 * Describes an icebox with its room, status, hospital and department ids.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// TatIcebox实体类
    /// </summary>
    public class TatIcebox
    {

        /// <summary>
        /// Sets every field, so a new instance has -1 ids and status and empty name and note.
        /// </summary>
        public TatIcebox()
        {
            Id = -1;
            IceName = "";
            RoomId = -1;
            Note = "";
            Status = -1;
            HspId = -1;
            DepId = -1;
        }

        public  Int64  Id { get; set; }
        public  String  IceName { get; set; }
        public  Int64  RoomId { get; set; }
        public  String  Note { get; set; }
        public  Int16  Status { get; set; }
        public  Int32  HspId { get; set; }
        public  Int32  DepId { get; set; }
    }
}
