using System;

namespace Data.Model
{
    public class GetReportImgeSampleLogInfo
    {
        /// <summary>
        /// 主键
        /// </summary>	
        public Int64 Id
        {
            get;
            set;
        }
        /// <summary>
        /// 图像内容
        /// </summary>
        public string ImgeContent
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

        /// <summary>
        /// 操作人
        /// </summary>
        public string OperaName
        {
            get;
            set;
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get;
            set;
        }
    }
}
