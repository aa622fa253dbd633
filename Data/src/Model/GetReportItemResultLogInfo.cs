using System;

namespace Data.Model
{
    public class GetReportItemResultLogInfo
    {
        public GetReportItemResultLogInfo() {
            ItemId = -1;
            GroupId = -1;
            ResultStatus = -1; 
        }
        /// <summary>
        /// 小组Id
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
        /// 项目英文名称
        /// </summary>
        public string ItemEngName
        {
            get;
            set;
        }

        /// <summary>
        /// 小组名称
        /// </summary>
        public string GroupName
        {
            get;
            set;
        }

        /// <summary>
        /// 结果
        /// </summary>
        public string Result
        {
            get;
            set;
        }

        /// <summary>
        /// 结果运算公式
        /// </summary>
        public string Expression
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
        /// 结果拼接小组Id+项目Id
        /// </summary>
        public string GroupItemId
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
        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// 上次结果
        /// </summary>
        public string LastResult
        {
            get;
            set;
        }

        /// <summary>
        /// 上次状态
        /// </summary>
        public Int16 LastResultStatus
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

        /// <summary>
        /// 稀释倍数
        /// </summary>
        public Int16 Dilution
        {
            get;
            set;
        }

        /// <summary>
        /// 危急值标识
        /// </summary>
        public Int16 DangerFlag
        {
            get;
            set;
        }
    }
}
