/*
 * Models one interface log entry: the data submitted, the data that came back, a RelationId and
 * the CreateTime, along with a short InterfaceType code and a display name.
 */
using System;


namespace Data.Model
{
    public class LogInterface
    {
        /// <summary>
        /// Only Id and InterfaceType are set to -1. The strings stay null, and CreateTime stays
        /// DateTime.MinValue until assigned.
        /// </summary>
        public LogInterface()
        {
            Id = -1;
            InterfaceType = -1;
        }
        /// <summary>
        /// Id: ID，主键
        /// </summary>		
        public long Id
        {
            get;
            set;
        }
        /// <summary>
        /// InterfaceType: 类型：十进制001：01：设备通讯03：HIS接口代码7位：XX1XXXX：是否需要发送；XXX1XXX：是否需要返回；XXXX1XX
        /// </summary>		
        public short InterfaceType
        {
            get;
            set;
        }

        /// <summary>
        /// Kept apart from the numeric InterfaceType code, and nothing in this class derives one
        /// from the other.
        /// </summary>
        public string InterfaceTypeName
        {
            get;
            set;
        }

        public string SubmitData
        {
            get;
            set;
        }

        public string BackData
        {
            get;
            set;
        }
        /// <summary>
        /// RelationId: 关联ID
        /// </summary>		
        public string RelationId
        {
            get;
            set;
        }
        /// <summary>
        /// CreateTime: 创建时间
        /// </summary>		
        public DateTime CreateTime
        {
            get;
            set;
        }
    }
}
