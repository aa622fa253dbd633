using System.Collections.Generic;
using System.Web;

namespace Interface.Example
{
    class RequestDeliverExample : IExamplesProvider
    {
        #region Implementation of IExamplesProvider

        public object GetExamples()
        {
            return new RequestDeliver();
        }

        #endregion
    }

    public class RequestDeliver
    {
        public IList<long> BarcodeId { get; set; }

        public string ColdId { get; set; }
    }

    public class BatchInfo
    {
        public string ApplyHsp { get; set; }

        /// <summary>
        /// barcode	barcode	string	条码号
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        /// sign_oper_name	signName	string	签收人
        /// </summary>
        public string SignOperName { get; set; }

        /// <summary>
        /// sign_create_time	signTime	string	签收时间
        /// </summary>
        public string SignCreateTime { get; set; }

        /// <summary>
        /// deliver_oper_name	localName	string	操作送检人
        /// </summary>
        public string DeliverOperName { get; set; }

        /// <summary>
        /// deliver_create_time	localTime	string	送检时间
        /// </summary>
        public string DeliverCreateTime { get; set; }

        /// <summary>
        /// BatchId	批次ID
        /// </summary>
        public long BatchId { get; set; }

        /// <summary>
        /// ColdNumber	冷链编码
        /// </summary>
        public string ColdNumber { get; set; }

        /// <summary>
        /// SampleCount	标本数量
        /// </summary>
        public int SampleCount { get; set; }
    }

    public class BarcodeFeeInfo
    {
        /// <summary>
        /// fee_name	feeName	string	检验项目
        /// </summary>
        public string FeeName { get; set; }
        /// <summary>
        /// insp_price	insp_price	decimal	项目价格
        /// </summary>
        public decimal InspPrice { get; set; }
        /// <summary>
        /// dis_price	dis_price	decimal	收费价格
        /// </summary>
        public decimal DisPrice { get; set; }
        /// <summary>
        /// StatusName	feeStatusName	string	收费状态
        /// </summary>
        public string StatusName { get; set; }
        /// <summary>
        /// status	feeStatus	short	收费状态
        /// </summary>
        public short Status { get; set; }
    }

    public class BarcodeInfo
    {
        /// <summary>
        /// CreateName	recordName	string	接收人
        /// </summary>
        public string CreateName { get; set; }

        /// <summary>
        /// sample_name	inspectionSample	string	标本名称
        /// </summary>
        public string SampleName { get; set; }

        /// <summary>
        /// FeeInfo	[
        /// 	  {
        /// 	FeeName	feeName	string	检验项目
        /// 	InspPrice	insp_price	decimal	项目价格
        /// 	DisPrice	dis_price	decimal	收费价格
        /// 	StatusName	feeStatusName	string	收费状态
        /// 	Status	feeStatus	short	收费状态
        ///   }
        /// 	  ]	decimal	收费状态
        /// </summary>
        public IList<BarcodeFeeInfo> FeeInfo { get; set; }

        /// <summary>
        /// barcode	barcode	string	条码号
        /// </summary>
        public string Barcode { get; set; }
        /// <summary>
        /// AgeUnit	ageUnit	short	年龄
        /// </summary>
        public short AgeUnit { get; set; }
        /// <summary>
        /// Age	age	short	年龄
        /// </summary>
        public short Age { get; set; }

        /// <summary>
        /// patient_name	name	string	患者姓名
        /// </summary>
        public string PatientName { get; set; }

        /// <summary>
        /// sex	sexId	short	性别
        /// </summary>
        public short Sex { get; set; }

        /// <summary>
        /// BarcodeId	barcodeId	long	条码
        /// </summary>
        public long BarcodeId { get; set; }

        /// <summary>
        /// RelBarcode	relBarcode	string	发货单码
        /// </summary>
        public string RelBarcode { get; set; }

        /// <summary>
        /// ApplyHspId		int	申请医院
        /// </summary>
        public int ApplyHspId { get; set; }
        /// <summary>
        /// ApplyHspName	applyHsp	string	申请医院
        /// </summary>
        public string ApplyHspName { get; set; }
        /// <summary>
        /// BarcodeStatus	barcodeStatus	short	条码状态 21 送检 22 检验 转CenterBarcodeStatus
        /// </summary>
        public short BarcodeStatus { get; set; }
        /// <summary>
        /// BarcodeStatusName	barcodeStatusName	string	条码状态 21 送检 22 检验 转CenterBarcodeStatusName
        /// </summary>
        public string BarcodeStatusName { get; set; }
        /// <summary>
        /// IdHspOut	numbe	string	门诊号/病历号
        /// </summary>
        public string IdHspOut { get; set; }
        /// <summary>
        /// patient_type		short	病人类型 见：病人类型字典
        /// </summary>
        public short PatientType { get; set; }
        /// <summary>
        /// BedNo	 bed_no	string	床号/档案号
        /// </summary>
        public string BedNo { get; set; }
        /// <summary>
        /// PatientPhone	patientPhone	string	患者电话
        /// </summary>
        public string PatientPhone { get; set; }
        /// <summary>
        /// BirthDate	 birthDate	string	出生年月日
        /// </summary>
        public string BirthDate { get; set; }
        /// <summary>
        /// PatientIdCard	patientNumber	string	身份证号/病历号
        /// </summary>
        public string PatientIdCard { get; set; }
        /// <summary>
        /// Diagnosis	diagnosis	string	临床诊断
        /// </summary>
        public string Diagnosis { get; set; }
        /// <summary>
        /// Remarks	remark	string	备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// CollectTime	collectTime	string	采集日期
        /// </summary>
        public string CollectTime { get; set; }
        /// <summary>
        /// OpenName	doctor	string	开单医生
        /// </summary>
        public string OpenName { get; set; }
        /// <summary>
        /// OpenDepName	dept	string	送检科室
        /// </summary>
        public string OpenDepName { get; set; }
        /// <summary>
        /// ChargeMethod	chargeType	string	收费类型
        /// </summary>
        public string ChargeMethod { get; set; }
        /// <summary>
        /// PatientTypeName	patiType	string	患者类型
        /// </summary>
        public string PatientTypeName { get; set; }
        /// <summary>
        /// RecordName	recordName	string	操作人
        /// </summary>
        public string RecordName { get; set; }
        /// <summary>
        /// 申请时间
        /// </summary>
        public string RegisterTime { get; set; }
        /// <summary>
        /// ImgeContentId	feeCanImage	json	费用图片列表
        /// </summary>
        public IList<long> ImgeContentId { get; set; }
        /// <summary>
        /// Disprice
        /// </summary>
        public decimal DisPrice { get; set; }
    }
}
