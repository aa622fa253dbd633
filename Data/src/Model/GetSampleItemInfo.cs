/*
 * Flattened report line that joins one sample's barcode and patient details to one machine item's
 * result, status, bound and unit, plus signing, confirming and sending times. It has only
 * auto-properties and no constructor. Strings therefore begin null, Age and ResultStatus begin at
 * zero, and the three DateTime fields begin at DateTime.MinValue. An unset time cannot be told
 * apart from a real MinValue.
 */
using System;

namespace Data.Model
{
    public class GetSampleItemInfo
    {
        public string Barcode
        {
            get;
            set;
        }

        //病人姓名
        public string PatientName
        {
            get;
            set;
        }
        //病人性别
        public string Sex
        {
            get;
            set;
        }

        //检验医师
        public string InspName
        {
            get;
            set;
        }

        //签收时间
        public DateTime SignTime
        {
            get;
            set;
        }

        //审核医生
        public string ConfirmName
        {
            get;
            set;
        }

        //审核时间
        public DateTime ConfirmTime
        {
            get;
            set;
        }

        //仪器项目编码
        public string MachineItemEname
        {
            get;
            set;
        }

        //仪器项目名称
        public string MachineItemName
        {
            get;
            set;
        }

        //结果值
        public string Result
        {
            get;
            set;
        }

        //结果状态
        public Int16 ResultStatus
        {
            get;
            set;
        }

        //结果状态描述
        public string ResultStatusDes
        {
            // ResultStatusDes is a separate string, not computed from ResultStatus, so the two
            // must be set together to agree.
            get;
            set;
        }

        //参考值范围
        public string Bound
        {
            get;
            set;
        }

        //结果单位
        public string MachineItemUnit
        {
            get;
            set;
        }

        //结果发送时间
        public DateTime SendTime
        {
            get;
            set;
        }

        //采样材料
        public string SampleName
        {
            get;
            set;
        }

        //年龄
        public Int16 Age
        {
            // Age is an Int16, so it ranges from -32768 to 32767, and no unit field sits beside
            // it.
            get;
            set;
        }
        //临床诊断
        public string Diagnosis
        {
            get;
            set;
        }

        //备注
        public string Remarks
        {
            get;
            set;
        }
    }
}
