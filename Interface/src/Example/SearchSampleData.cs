using System;
using System.Collections.Generic;
using System.Web;

namespace Interface.Example
{
    public class SearchSampleData
    {
        public SearchSampleData()
        {
            SampleName = "";
            IdHspOut = "";
            BedNo = "";
            CollectTime = "";
            OpenName = "";
            OpenDepName = "";
            ChargeMethodName = "";
            Barcode = "";
        }

        /*
        InspType	type	short	登记方式 
        FeeName[]	fee	array[] of string	开单项目(数组格式)
        SampleName	sample	string	标本名称
        PatientName	name	string	患者姓名
        Sex	sex	short	性别
        IdHspOut	numbe	string	门诊号
        BedNo	 bed_no	string	床号
        PatientPhone	patientPhone	string	患者电话
        PatientIdCard	patientNumber	string	身份证号
        CollectTime	 collectTime	string	采集日期
        OpenName	doctor	string	开单医生
        OpenDepName	dept	string	送检科室
        ChargeMethod	chargeType	string	收费类型
        age	age	short	患者年龄
        ageType	ageUnit	short	年龄单位
        BarCode	mark	string	条码
        */
        public short Type { get; set; }
        public IList<string> FeeName { get; set; }
        public string SampleName { get; set; }
        public string PatientName { get; set; }
        public short Sex { get; set; }
        public string IdHspOut { get; set; }
        public string BedNo { get; set; }
        public string PatientPhone { get; set; }
        public string PatientIdCard { get; set; }
        public string CollectTime { get; set; }
        public string OpenName { get; set; }
        public string OpenDepName { get; set; }
        public string ChargeMethodName { get; set; }
        public short Age { get; set; }
        public short AgeUnit { get; set; }
        // ReSharper disable once InconsistentNaming
        public string Barcode { get; set; }
    }

    public class SearchFeeData
    {
        /*
        FeeId	feeId	long	收费ID
        FeeName	feeName	string	收费项目
        Price	priceAmount	decimal	价格
        DisPrice	feePrice	decimal	实际价格
        Count	feeNum	short	数量
        */
        public long FeeId { get; set; }
        public string FeeName { get; set; }
        public decimal Price { get; set; }
        public decimal DisPrice { get; set; }
        public short Count { get; set; }
    }
}
