using System;

namespace Data.Model
{
    public class GetItemAllHistory
    {
        /// <summary>
        /// 结果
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
        /// 操作人
        /// </summary>
        public string OperaName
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
        /// <summary>
        /// 参考值范围
        /// </summary>
        public string Bound
        {
            get;
            set;
        }

        /// <summary>
        /// 项目中文名
        /// </summary>
        public string ItemName
        {
            get;
            set;
        }
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime OperaTime
        {
            get;
            set;
        }
        /// <summary>
        /// 项目ID
        /// </summary>
        public Int32 ItemId
        {
            get;
            set;

        }
        /// <summary>
        /// 范围类型
        /// </summary>
        public Int16 ScopeType
        {
            get;
            set;
        }
    }
}
