using System.Collections.Generic;
using System.Web;

namespace Interface.Example
{
    public class GetSearchApplyFeeInfo
    {
        /*
InspTypeName	申请单类别	string	申请单类别一级名称
FeeId	FeeId	long	收费Id
FeeName	收费项目名称	string	文本检验项目 地址栏
Price	项目价格	decimal	检验项目价格
InspTypeName	检验类别	string	检验类别
DefaultSampleName	退款项目标本号	string	退款项目标本号 DefaultSampleId
DisPrice	收费价格	decimal	收费价格
	type	short	类型（暂时为2）
		int	收费项目类别 暂时项目 2
FeeWbCode	FeeWbCode	string	收费项目五笔
FeePyCode	FeePyCode	string	收费项目首拼
boolean	FeePyCode	boolean	是否允许选中
NeedRemark	boolean	是否需要备注
Disabled	boolean	false	是否允许选中
        */
        public GetSearchApplyFeeInfo()
        {
            Disabled = true;
        }
        public long FeeId { get; set; }
        public string FeeName { get; set; }
        public decimal Price { get; set; }
        public string InspTypeName { get; set; }
        public int DefaultSampleId { get; set; }
        public string DefaultSampleName { get; set; }
        public decimal DisPrice { get; set; }
        public string FeeWbCode { get; set; }
        public string FeePyCode { get; set; }
        public bool Disabled { get; set; }
        public bool NeedRemark { get; set; }
    }

    public class GetApplyFeeInfo
    {
        public long FeeId { get; set; }
        public string FeeName { get; set; }
        public decimal Price { get; set; }
        public decimal DisPrice { get; set; }
        public int DefaultSampleId { get; set; }
        public string DefaultSampleName { get; set; }
        public IList<int> SampleId { get; set; }
        public long ShareId { get; set; }
        public short ShareSingle { get; set; }
        public string FeeWbCode { get; set; }
        public string FeePyCode { get; set; }
        public bool NeedRemark { get; set; }
        public long CenterFeeId { get; set; }
    }
}
