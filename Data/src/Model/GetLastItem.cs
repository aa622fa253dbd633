/*
 * Latest result of one item: an Int32 item id, a text result, an Int16 status and an OperaTime
 * that stays DateTime.MinValue until assigned.
 */
using System;

namespace Data.Model
{
    public class GetLastItem
    {
        public Int32 ItemId
        {
            get;
            set;
        }
        public string Result
        {
            get;
            set;
        }
        public Int16 ResultStatus
        {
            get;
            set;
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime OperaTime
        {
            get;
            set;
        }
    }
}
