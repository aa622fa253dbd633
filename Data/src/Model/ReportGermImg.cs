using System;

namespace Data.Model
{
    public class ReportGermImg
    {
        public ReportGermImg()
        {
            Id = -1;
            ReportBarcodeId = -1;
            ReportGermId = -1;
        }
        /// <summary>
        /// 主键
        /// </summary>
        public Int64 Id
        {
            get;
            set;
        }

        /// <summary>
        /// 报告条码Id
        /// </summary>
        public Int64 ReportBarcodeId
        {
            get;
            set;
        }

        /// <summary>
        /// 报告细菌Id
        /// </summary>
        public Int64 ReportGermId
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

        /// <summary>
        /// 内容
        /// </summary>
        public string ImgeContent
        {
            get;
            set;
        }

        /// <summary>
        /// 是否显示 1是 0否
        /// </summary>
        public Int16 FlagDisplay
        {
            get;
            set;
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime
        {
            get;
            set;
        }
    }
}
