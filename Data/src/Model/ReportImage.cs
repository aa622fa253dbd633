namespace Data.Model
{
    /// <summary>
    /// 报告图像结果实体类
    /// </summary>
    public class ReportImageResult
    {
        /// <summary>
        /// 报告图像Id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 图片列表
        /// </summary>
        public string Images { get; set; }
    }

    /// <summary>
    /// 报告图像结果实体类
    /// </summary>
    public class ReportImageCount
    {
        /// <summary>
        /// 报告图像Id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 图片1
        /// </summary>
        public byte[] Image0 { get; set; }
        /// <summary>
        /// 图片2
        /// </summary>
        public byte[] Image1 { get; set; }
        /// <summary>
        /// 图片3
        /// </summary>
        public byte[] Image2 { get; set; }
        /// <summary>
        /// 图片4
        /// </summary>
        public byte[] Image3 { get; set; }
        /// <summary>
        /// 图片5
        /// </summary>
        public byte[] Image4 { get; set; }
        /// <summary>
        /// 图片6
        /// </summary>
        public byte[] Image5 { get; set; }
        /// <summary>
        /// 图片7
        /// </summary>
        public byte[] Image6 { get; set; }
        /// <summary>
        /// 图片8
        /// </summary>
        public byte[] Image7 { get; set; }
        /// <summary>
        /// 图片9
        /// </summary>
        public byte[] Image8 { get; set; }
        /// <summary>
        /// 图片10
        /// </summary>
        public byte[] Image9 { get; set; }
        /// <summary>
        /// 图片名称列表
        /// </summary>
        public string ImageName0 { get; set; }
        /// <summary>
        /// 图片名称列表
        /// </summary>
        public string ImageName1 { get; set; }
        /// <summary>
        /// 图片名称列表
        /// </summary>
        public string ImageName2 { get; set; }
        /// <summary>
        /// 图片名称列表
        /// </summary>
        public string ImageName3 { get; set; }
        /// <summary>
        /// 图片名称列表
        /// </summary>
        public string ImageName4 { get; set; }
        /// <summary>
        /// 图片名称列表
        /// </summary>
        public string ImageName5 { get; set; }
        /// <summary>
        /// 图片名称列表
        /// </summary>
        public string ImageName6 { get; set; }
        /// <summary>
        /// 图片名称列表
        /// </summary>
        public string ImageName7 { get; set; }
        /// <summary>
        /// 图片名称列表
        /// </summary>
        public string ImageName8 { get; set; }
        /// <summary>
        /// 图片名称列表
        /// </summary>
        public string ImageName9 { get; set; }
        /// <summary>
        /// 图片数量
        /// </summary>
        public int Count { get; set; }
    }
}
