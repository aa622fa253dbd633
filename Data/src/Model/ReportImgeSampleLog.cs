/*
 * One sample image captured by a machine for a report barcode, with a name, a content string and
 * an Int64 RelationId. The constructor sets ids and RelationId to -1 and both strings to empty, so
 * a fresh instance has no nulls.
 */
using System;

namespace Data.Model
{
    public class ReportImgeSampleLog
    {
        public ReportImgeSampleLog()
        {
            Id = -1;
            MachineId = -1;
            ImgeContent = "";
            ReportBarcodeId = -1;
            Name = "";
            // RelationId at -1 means no related record is linked yet.
            RelationId = -1;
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
        /// 仪器Id
        /// </summary> 
        public Int32 MachineId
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
        /// 报告条码Id
        /// </summary> 
        public Int64 ReportBarcodeId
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
        /// 关联id
        /// </summary> 
        public Int64 RelationId
        {
            get;
            set;
        }
    }
}
