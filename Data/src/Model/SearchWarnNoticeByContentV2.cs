/*
 * A notice search result row carrying the title, hospital and department names, sender, receiver,
 * status and type; it holds data only.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// SearchWarnNoticeByContentV2实体类
    /// </summary>
    public class SearchWarnNoticeByContentV2
    {  

        public  Int64  Id { get; set; }
        public  String  Title { get; set; }
        public  String  HspName { get; set; }
        public  String  DepName { get; set; }
        /// <summary>
        /// SendTime is non-nullable, so an unset value is DateTime.MinValue.
        /// </summary>
        public  DateTime  SendTime { get; set; }
        public  String  SendName { get; set; }
        public  Int16  Status { get; set; }
        public  Int16  Type { get; set; }
        public  String  ReceiveName { get; set; }
    }
}
