/*
 * Describes a notice with title, content, department, sender, status, type and receivers.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// WarnNotice实体类
    /// </summary>
    public class WarnNotice
    {

        /// <summary>
        /// Sets every field; SendTime gets a fixed parsed timestamp instead of DateTime.MinValue.
        /// </summary>
        public WarnNotice()
        {
            Id = -1;
            Title = "";
            Content = "";
            DepId = -1;
            SendTime = DateTime.Parse("2000-01-01 23:59:59.000");
            SendName = "";
            SendId = -1;
            Status = -1;
            Type = -1;
            ReceiveId = "";
            ReceiveName = "";
        }

        public  Int64  Id { get; set; }
        public  String  Title { get; set; }
        public  String  Content { get; set; }
        public  Int32  DepId { get; set; }
        public  DateTime  SendTime { get; set; }
        public  String  SendName { get; set; }
        public  Int64  SendId { get; set; }
        public  Int16  Status { get; set; }
        public  Int16  Type { get; set; }
        /// <summary>
        /// ReceiveId is a string while SendId is Int64, so receiver ids are stored as text.
        /// </summary>
        public  String  ReceiveId { get; set; }
        public  String  ReceiveName { get; set; }
    }
}
