/*
 * Carries one stored image as an Int64 key plus a name and a content value. The content is typed
 * as a string rather than bytes, so image data travels in text form.
 */
using System;

namespace Data.Model
{
    public class GetImageResult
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
    }
}
