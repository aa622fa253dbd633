using System;

namespace Data.Model
{
    public class ReportItemResultLog
    {
        public ReportItemResultLog()
        {
            Id = -1;
            ReportBarcodeId = -1;
            HandFlag = -1;
            ResultStatus = -1;
            GroupId = -1;
            ItemId = -1;
            DangerFlag = -1;
            MachineId = -1;
            MachineData = "";
            Remarks = "";
            ResultsModule = "";
            AbnormalIdentification = "";
            MessageFlag = -1;
            Dilution = -1;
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
        /// 条码Id
        /// </summary>
        public Int64 ReportBarcodeId
        {
            get;
            set;
        }

        /// <summary>
        /// 手工标志 0仪器 1手工
        /// </summary>
        public Int16 HandFlag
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
        /// 结果状态
        /// </summary>
        public Int16 ResultStatus
        {
            get;
            set;
        }

        /// <summary>
        /// 小组id
        /// </summary>
        public Int32 GroupId
        {
            get;
            set;
        }

        /// <summary>
        /// 项目id
        /// </summary>
        public Int32 ItemId
        {
            get;
            set;
        }

        /// <summary>
        /// 仪器项目名称
        /// </summary>
        public string MachineItemName
        {
            get;
            set;
        }

        /// <summary>
        /// 仪器项目英文名称
        /// </summary>
        public string MachineItemEname
        {
            get;
            set;
        }

        /// <summary>
        /// 仪器结果单位
        /// </summary>
        public string MachineItemUnit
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
        /// 危急值标识
        /// </summary>
        public Int16 DangerFlag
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

        /// <summary>
        /// 仪器ID
        /// </summary>
        public Int32 MachineId
        {
            get;
            set;
        }
        /// <summary>
        /// 病案号
        /// </summary>
        public string PatientId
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
        /// 仪器小组名称
        /// </summary>
        public string MachineGroupName
        {
            get;
            set;
        }
        /// <summary>
        /// 双向标志
        /// </summary>
        public string NumberResult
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
        /// 仪器传送数据
        /// </summary>
        public string MachineData
        {
            get;
            set;
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks
        {
            get;
            set;
        }

        /// <summary>
        /// 结果模块
        /// </summary>
        public string ResultsModule
        {
            get;
            set;
        }

        /// <summary>
        /// 异常标识
        /// </summary>
        public string AbnormalIdentification
        {
            get;
            set;
        }

        /// <summary>
        /// 项目消息推送状态 0未推送 1已推送
        /// </summary>
        public Int16 MessageFlag
        {
            get;
            set;
        }

        /// <summary>
        /// 仪器稀释倍数
        /// </summary>
        public Int32 Dilution
        {
            get;
            set;
        }
    }
}
