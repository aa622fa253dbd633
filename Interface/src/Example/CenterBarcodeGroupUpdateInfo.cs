using System.Collections.Generic;
using System.Web;

namespace Interface.Example
{
    class CenterBarcodeGroupUpdateInfoExample : IExamplesProvider
    {
        #region Implementation of IExamplesProvider

        public object GetExamples()
        {
            return new CenterBarcodeGroupUpdateInfo();
        }

        #endregion
    }
    public class CenterBarcodeGroupUpdateInfo
    {
        public CenterBarcodeGroupUpdateInfo()
        {
            FlagPatient = 1;
        }
        /// <summary>
        /// barcode_id	是	Json	
        /// </summary>
        public IList<CenterBarcodeUpdateInfo> BarcodeInfo { get; set; }
        /// <summary>
        /// center_batch_id	是	long	标本批次ID
        /// </summary>
        public long CenterBatchId { get; set; }
        /// <summary>
        /// center_hsp_id	否	int	检验中心医院ID
        /// </summary>
        public int CenterHspId { get; set; }
        /// <summary>
        /// center_barcode_group_id	是	long	检验中心分组ID
        /// </summary>
        public long CenterBarcodeGroupId { get; set; }
        /// <summary>
        ///  charge_method	否	short	支付方式 0：自费 1：单位支付
        /// </summary>
        public short ChargeMethod { get; set; }
        /// <summary>
        /// need_approval	否	short	需要审批 0：否 1：是
        /// </summary>
        public short NeedApproval { get; set; }
        /// <summary>
        /// flag_patient	否	short	病例类型 1：病理 2：检验 3：体检
        /// </summary>
        public short FlagPatient { get; set; }
        /// <summary>
        /// img_content_id	否	Json	图片ID
        /// </summary>
        public IList<string> ImgeContent { get; set; }
        /// <summary>
        /// img_content	否	Json	图片ID 与硬件
        /// </summary>
        public IList<long> ImgeContentId { get; set; }
        /// <summary>
        /// edit_status	是	short	申请单是否写完 0是 1否
        /// </summary>
        public short EditStatus { get; set; }
    }

    public class CenterBarcodeUpdateInfo
    {
        /// <summary>
        /// sample_id	是	int	标本Id
        /// </summary>
        public int SampleId { get; set; }
        /// <summary>
        /// sample_name	是	string	标本名称
        /// </summary>
        public string SampleName { get; set; }
        /// <summary>
        /// barcode	否	string	条码号 旧金标本扫码加进来的将无条码号
        /// </summary>
        public string Barcode { get; set; }
        /// <summary>
        /// fee_info	是	Json	项目收费信息
        /// </summary>
        public IList<CenterBarcodeFeeUpdateInfo> BarcodeFeeInfo { get; set; }
    }

    public class CenterBarcodeFeeUpdateInfo
    {
        /// <summary>
        /// FeeName	是	string	收费项目Id
        /// </summary>
        public string FeeName { get; set; }
        /// <summary>
        /// FeeId	是	long	收费项目
        /// </summary>
        public long FeeId { get; set; }
        /// <summary>
        /// InspPrice	是	decimal	项目价格
        /// </summary>
        public decimal InspPrice { get; set; }
        /// <summary>
        /// DisPrice	是	decimal	收费价格
        /// </summary>
        public decimal DisPrice { get; set; }
    }
}
