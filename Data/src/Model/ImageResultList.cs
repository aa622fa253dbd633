/*
 * Plain holder for ImageContent and Type text plus operator fields; OperaTime starts at
 * DateTime.MinValue.
 */
using System;

namespace Data.Model
{
    public partial class ImageResultList
    {
        public string ImageContent { get; set; }

        public string Type { get; set; }

        public DateTime OperaTime { get; set; }

        public string OperaName { get; set; }

        public string OperaDepName { get; set; }
    }
}
