using System;

namespace Data.Model
{
    public class GetItemInfoByInterFace
    {
        /// <summary>
        /// 组合项目名称
        /// </summary>
        public string GroupName
        {
            get;
            set;
        }

        /// <summary>
        /// 组合项目Id
        /// </summary>
        public Int32 GroupId
        {
            get;
            set;
        }

        /// <summary>
        /// 项目Id
        /// </summary>
        public Int32 ItemId
        {
            get;
            set;
        }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string ItemName
        {
            get;
            set;
        }

        /// <summary>
        /// 结果单位
        /// </summary>
        public string Unit
        {
            get;
            set;
        }

        /// <summary>
        /// 结果值
        /// </summary>
        public string Result
        {
            get;
            set;
        }

        /// <summary>
        /// 结果状态
        /// </summary>
        public Int16 ResultStatus
        {
            get;
            set;
        }

        /// <summary>
        /// 结果描述
        /// </summary>
        public string Describe
        {
            get;
            set;
        }

        /// <summary>
        /// 参考值范围
        /// </summary>
        public string Bound
        {
            get;
            set;
        }
        /// <summary>
        /// 项目英文简称
        /// </summary>
        public string ItemEName
        {
            get;
            set;
        }
        /// <summary>
        /// 提示类型 0不提示 1生化二维码 2免疫二维码 3凝血二维码 4细菌药敏二维码 5涂片二维码 6危急值
        /// </summary>
        public Int32 RemindFlag
        {
            get;
            set;
        }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get;
            set;
        }
    }
}
