using System;

namespace Data.Model
{
    public class GetItemAllImage
    {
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
        /// 图像内容
        /// </summary>
        public string ImageContent
        {
            get;
            set;
        }
        /// <summary>
        /// 图像名称
        /// </summary>
        public string ImageName
        {
            get;
            set;
        }

        /// <summary>
        /// 类型
        /// </summary>
        public Int16 Type
        {
            get;
            set;
        }
    }
}
