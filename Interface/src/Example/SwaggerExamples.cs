using Data.Common;
using Interface.Controllers;
using Interface.Example;
using Interface.Service;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Net;

namespace Interface.Example
{
    public class RequestSynchReportInfo
    {
        public int InspHspId { get; set; }
        public int ApplyHspId { get; set; }
        public string BeginTime { get; set; }
        public string EndTime { get; set; }
        public IList<string> NotId { get; set; }

    }

    #region 命令通道请求数据
    internal class RequestItemChannelExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestItemChannel();

        }
    }

    /// <summary>
    /// 医嘱命令通道，监控通道请求信息
    /// </summary>
    public class RequestItemChannel
    {
        /// <summary>
        /// 设备项目编码
        /// </summary>
        public string DCMachCode { get; set; }
        /// <summary>
        /// 标本号
        /// </summary>
        public string DCBarcode { get; set; }
        /// <summary>
        /// 样本编号
        /// </summary>
        public string DCSample { get; set; }
        /// <summary>
        /// 操作者id
        /// </summary>
        public long OperId { get; set; }
        /// <summary>
        /// 操作者姓名
        /// </summary>
        public string OperName { get; set; }
        /// <summary>
        /// 构造
        /// </summary>
        public RequestItemChannel()
        {
            OperId = -1;
            OperName = "auto";

        }
    }
    internal class RequestGroupChannelExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestGroupChannel();

        }
    }
    /// <summary>
    /// 医嘱命令通道，组合通道请求信息
    /// </summary>
    public class RequestGroupChannel
    {
        /// <summary>
        /// 设备ID
        /// </summary>
        public int MachineId { get; set; }
        /// <summary>
        /// 开始时间【2017-01-01 10:00:00】
        /// </summary>
        public string BeginTime { get; set; }
        /// <summary>
        /// 结束时间【2017-01-01 10:00:00】
        /// </summary>
        public string EndTime { get; set; }
        /// <summary>
        /// 模板ID
        /// </summary>
        public IList<int> TemplateNumber { get; set; }
    }
    #endregion

    #region 机器数据
    internal class RequestMachineDataExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestMachineData();

        }
    }
    /// <summary>
    /// 机器数据
    /// </summary>
    public class RequestMachineData
    {
        /// <summary>
        /// 机器数据
        /// </summary>
        public string MachineData { get; set; }
        /// <summary>
        /// 项目机器编号
        /// </summary>
        public string DCMachCode { get; set; }
        /// <summary>
        /// 是否自动保存2=保存3=保存并且制片
        /// </summary>
        public short Assign { get; set; }
    }
    #endregion

    #region 机器图片
    internal class RequestMachineImgDataExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestMachineImgData();

        }
    }
    public class RequestMachineImgData
    {
        /// <summary>
        /// 机器图片
        /// </summary>
        public IList<MachineImg> MachineData { get; set; }
        /// <summary>
        /// 样本编号
        /// </summary>
        public string DCSample { get; set; }
        /// <summary>
        /// 标本条码
        /// </summary>
        public string DCBarcode { get; set; }
        /// <summary>
        /// 项目编码
        /// </summary>
        public string DCMachCode { get; set; }
    }
    public class MachineImg
    {

        /// <summary>
        /// 图片文件流（此字段不转换）
        /// </summary>
        public string Data { get; set; }
        /// <summary>
        /// 文件名称
        /// </summary>
        public string Name { get; set; }
    }
    #endregion

    #region 血流参数数据
    internal class RequestBloodYangExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestBloodYang();

        }
    }
    /// <summary>
    /// 血流参数数据
    /// </summary>
    public class RequestBloodYang
    {
        /// <summary>
        /// 机器项目编码
        /// </summary>
        public int DCMachCode { get; set; }
        /// <summary>
        /// 测试key
        /// </summary>
        public int TestKey { get; set; }
        /// <summary>
        /// 报告编码
        /// </summary>
        public string DCReportBarcode { get; set; }
        /// <summary>
        /// 检测时间
        /// </summary>
        public string DCRecordTime { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
    #endregion

    #region 菌落信息和发送药敏信息
    internal class RequestGermMediResultExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestGermMediResult();

        }
    }
    /// <summary>
    /// 菌落信息和发送药敏信息
    /// </summary>
    public class RequestGermMediResult
    {
        /// <summary>
        /// 机器项目编码
        /// </summary>
        public int DCMachCode { get; set; }
        /// <summary>
        /// 测试key
        /// </summary>
        public int TestKey { get; set; }
        /// <summary>
        /// 报告编码
        /// </summary>
        public string DCReportBarcode { get; set; }
        /// <summary>
        /// 检测时间
        /// </summary>
        public string DCRecordTime { get; set; }
        /// <summary>
        /// 菌落信息
        /// </summary>
        public IList<DCGermResult> listGermResult { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 0=数据传输完毕1=鉴定pl图 10=药敏pl图  11=后台处理
        /// </summary>
        public short Property { get; set; }
    }
    /// <summary>
    /// 菌落信息
    /// </summary>
    public class DCGermResult
    {
        public DCGermResult()
        {
            MediResult = -2;
            MediResult1 = -2;
        }
        /// <summary>
        /// 可空 菌编码
        /// </summary>
        public string GermCode { get; set; }
        /// <summary>
        /// 菌量
        /// </summary>
        public string GermMediSum { get; set; }
        ///<summary>
        /// 可空 危险度
        ///</summary>
        public short DangerFlag { get; set; }
        /// <summary>
        /// 0=阳性结果 -1纯培养 1中介 2耐药
        /// </summary>
        public short MediResult { get; set; }
        ///<summary>
        ///0=阳性结果 -1纯培养 1中介 2耐药
        ///</summary>
        public short MediResult1 { get; set; }
        /// <summary>
        /// 可空 菌量
        /// </summary>
        public string GermAmount { get; set; }
        /// <summary>
        /// 药敏结果信息
        /// </summary>
        public IList<DCMediResult> listDCMediResult { get; set; }
    }
    /// <summary>
    /// 药敏结果信息
    /// </summary>
    public class DCMediResult
    {
        /// <summary>
        /// 抗菌药编码
        /// </summary>
        public string MediCode { get; set; }
        /// <summary>
        /// 专家解释
        /// </summary>
        public string CommentContent { get; set; }
        /// <summary>
        /// 0=阳性结果 1中介 2耐药
        /// </summary>
        public short MediResult { get; set; }
        /// <summary>
        /// 可空 2药敏图
        /// </summary>
        public short Grouping { get; set; }
        /// <summary>
        /// 参考值
        /// </summary>
        public string Bound { get; set; }
        /// <summary>
        /// 测试结果
        /// </summary>
        public string TestResult { get; set; }
    }
    #endregion

    #region 计数通道请求数据
    internal class RequestNewsletterDataExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestNewsletterData();

        }
    }
    /// <summary>
    /// 计数通道请求数据
    /// </summary>
    public class RequestNewsletterData
    {
        /// <summary>
        /// 设备ID
        /// </summary>
        public int MachineId { get; set; }
        /// <summary>
        /// 制片类型 1-》静态，2-》动态，3-》计数
        /// </summary>
        public short Type { get; set; }
        /// <summary>
        /// 0=机器数据，1=输血数据，2=危急值，3=危急值数量 ，4=危急值已阅读数量
        /// </summary>
        public short FlagServer { get; set; }
        /// <summary>
        /// 实验单编码
        /// </summary>
        public string String { get; set; }
        /// <summary>
        /// 保留字段1 UDC机型判断方式
        /// </summary>
        public string Reserved1 { get; set; }
        /// <summary>
        /// 保留字段2 textData
        /// </summary>
        public string Reserved2 { get; set; }
        /// <summary>
        /// 标本类型
        /// </summary>
        public short DcType { get; set; }
        /// <summary>
        /// 样本编号
        /// </summary>
        public string DcSample { get; set; }
        /// <summary>
        /// 标本条码
        /// </summary>
        public string DcBarcode { get; set; }
        /// <summary>
        /// 动态签名
        /// </summary>
        public string DcSigns { get; set; }
        /// <summary>
        /// 结果参数值
        /// </summary>
        public string DcResult { get; set; }
        /// <summary>
        /// 白细胞、红细胞图片名称，用“，”隔开
        /// </summary>
        public string DcPictures { get; set; }
        /// <summary>
        /// 特殊提示信息
        /// </summary>
        public string DcNote { get; set; }
        /// <summary>
        /// 散点图图片名称，用“，”隔开
        /// </summary>
        public string OutDcPictures { get; set; }
    }
    #endregion

    #region 审核报告信息
    internal class RequestOutReportInfoExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestOutReportInfo();

        }
    }
    /// <summary>
    /// 审核报告信息
    /// </summary>
    public class RequestOutReportInfo
    {
        /// <summary>
        /// 报告单编码Key
        /// </summary>
        public int HspId { get; set; }
        /// <summary>
        /// 条码
        /// </summary>
        public string Barcode { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Comment { get; set; }
        /// <summary>
        /// 检测人
        /// </summary>
        public string InspDoc { get; set; }
        /// <summary>
        /// 审核人
        /// </summary>
        public string ConfirmDoc { get; set; }
        /// <summary>
        /// 发布人
        /// </summary>
        public string SendDoc { get; set; }
        /// <summary>
        /// 项目结果
        /// </summary>
        public IList<ResultData> Result { get; set; }
        /// <summary>
        /// 图片路径
        /// </summary>
        public IList<string> Image { get; set; }
    }
    /// <summary>
    /// 项目得结果
    /// </summary>
    public class ResultData
    {
        /// <summary>
        /// 项目编码
        /// </summary>
        public int ItemId { get; set; }
        /// <summary>
        /// 项目结果
        /// </summary>
        public string Result { get; set; }
        /// <summary>
        /// 项目状态结果
        /// </summary>
        public short ResultStatus { get; set; }
        /// <summary>
        /// 参考值
        /// </summary>
        public string Bound { get; set; }
        /// <summary>
        /// 提示1
        /// </summary>
        public short RemindFlag { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }
    }
    #endregion

    #region 审核报告pdf信息
    internal class RequestOutReportPdfInfoExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestOutReportPdfInfo();

        }
    }
    /// <summary>
    /// 审核报告pdf信息
    /// </summary>
    public class RequestOutReportPdfInfo
    {
        /// <summary>
        /// 报告单编码Key
        /// </summary>
        public int HspId { get; set; }
        /// <summary>
        /// 条码
        /// </summary>
        public string Barcode { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Comment { get; set; }
        /// <summary>
        /// 检测人
        /// </summary>
        public string InspDoc { get; set; }
        /// <summary>
        /// 审核人
        /// </summary>
        public string ConfirmDoc { get; set; }
        /// <summary>
        /// 审核时间
        /// </summary>
        public string ConfirmTime { get; set; }
        /// <summary>
        /// 发布人
        /// </summary>
        public string SendDoc { get; set; }
        /// <summary>
        /// 发布时间
        /// </summary>
        public string SendTime { get; set; }
        /// <summary>
        /// PDF路径
        /// </summary>
        public string PdfUrl { get; set; }
    }
    #endregion

    #region 获取条码
    internal class RequestGetBarcodeExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestGetBarcode();

        }
    }
    /// <summary>
    /// 获取条码
    /// </summary>
    public class RequestGetBarcode
    {
        /// <summary>
        /// 设备Id
        /// </summary>
        public int MachineId { get; set; }
        /// <summary>
        /// 状态：0费用新增1下达打印3受检2结果3审核4发布
        /// </summary>
        public IList<short> Status { get; set; }
    }
    #endregion

    #region 新增检验
    internal class RequestAddReportExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestAddReport();

        }
    }
    /// <summary>
    /// 新增检验
    /// </summary>
    public class RequestAddReport
    {

        /// <summary>
        /// 样本编号
        /// </summary>
        public string ReportId { get; set; }
        /// <summary>
        /// 模板编号
        /// </summary>
        public int TemplateNumber { get; set; }
        /// <summary>
        /// 仪器编号
        /// </summary>
        public string MachineCode { get; set; }
        /// <summary>
        /// 样本编号
        /// </summary>
        public string SampleCode { get; set; }
        /// <summary>
        /// 标本类型：0=门诊1=住院2=体检3急诊4留样
        /// </summary>
        public short PatientType { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 总价格（元）
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 患者姓名
        /// </summary>
        public string PatientName { get; set; }
        /// <summary>
        /// 联系方式
        /// </summary>
        public string PatientPhone { get; set; }
        /// <summary>
        /// 证件类型
        /// </summary>
        public short CardType { get; set; }
        /// <summary>
        /// 医保卡
        /// </summary>
        public string IdCard { get; set; }
        /// <summary>
        /// 医院关联的医保卡
        /// </summary>
        public string IdHspOut { get; set; }
        /// <summary>
        /// 患者Id
        /// </summary>
        public string PatientId { get; set; }
        /// <summary>
        /// 患者身份证号
        /// </summary>
        public string PatientIdCard { get; set; }
        /// <summary>
        /// 患者性别：男=0女=1
        /// </summary>
        public short Sex { get; set; }
        /// <summary>
        /// 患者年龄
        /// </summary>
        public short Age { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public short AgeUnit { get; set; }
        /// <summary>
        /// 申请时间
        /// </summary>
        public string ApplyTime { get; set; }
        /// <summary>
        /// 申请部门编码
        /// </summary>
        public string ApplyDepCode { get; set; }
        /// <summary>
        /// 申请医生编码
        /// </summary>
        public string ApplyDocCode { get; set; }
        /// <summary>
        /// 申请医生名称
        /// </summary>
        public string ApplyDocName { get; set; }
        /// <summary>
        /// 床号
        /// </summary>
        public string BedNo { get; set; }
        /// <summary>
        /// 是否空腹0=空腹1=非空腹
        /// </summary>
        public short FastFlag { get; set; }
        /// <summary>
        /// 病史
        /// </summary>
        public string History { get; set; }
        /// <summary>
        /// 诊断医师
        /// </summary>
        public string Diagnosis { get; set; }
        /// <summary>
        /// 标本采集时间
        /// </summary>
        public string CollectTime { get; set; }
        /// <summary>
        /// 标本签收时间
        /// </summary>
        public string SignTime { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Note { get; set; }
        /// <summary>
        /// 检测时间
        /// </summary>
        public string InspTime { get; set; }
        /// <summary>
        /// 检验人编码
        /// </summary>
        public string InspCode { get; set; }
        /// <summary>
        /// 检验人姓名
        /// </summary>
        public string InspName { get; set; }
        /// <summary>
        /// 审核时间
        /// </summary>
        public string ConfirmTime { get; set; }
        /// <summary>
        /// 审核人编码
        /// </summary>
        public string ConfirmCode { get; set; }
        /// <summary>
        /// 审核人名称
        /// </summary>
        public string ConfirmName { get; set; }
        /// <summary>
        /// 发布时间
        /// </summary>
        public string SendTime { get; set; }
        /// <summary>
        /// 发布人编码
        /// </summary>
        public string SendCode { get; set; }
        /// <summary>
        /// 发布人名称
        /// </summary>
        public string SendName { get; set; }
        /// <summary>
        /// 参考组名称
        /// </summary>
        public string GroupNameAll { get; set; }
        /// <summary>
        /// 参考组ID
        /// </summary>
        public string GroupIdAll { get; set; }
        /// <summary>
        /// 目的
        /// </summary>
        public string Purpose { get; set; }
        /// <summary>
        /// 0=E-State 1=细菌2真菌5=血培养8=药敏补加9=药敏图
        /// </summary>
        public short Property { get; set; }
        /// <summary>
        /// 细菌备注
        /// </summary>
        public string GermNote { get; set; }
        /// <summary>
        /// 参考组ID
        /// </summary>
        public int GroupId { get; set; }
        /// <summary>
        /// 参考组名称
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 项目结果
        /// </summary>
        public IList<ItemResult> ListItemResult { get; set; }
        /// <summary>
        /// 菌落结果
        /// </summary>
        public IList<GermResult> ListGermResult { get; set; }
        /// <summary>
        /// 药敏结果
        /// </summary>
        public IList<MediResult> ListMediResult { get; set; }
    }
    /// <summary>
    /// 项目结果
    /// </summary>
    public class ItemResult
    {
        /// <summary>
        /// 项目编码（必填）
        /// </summary>
        public string ItemCode { get; set; }
        /// <summary>
        /// 项目名称（必填）
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 项目英文名称（非必填）
        /// </summary>
        public string ItemEngName { get; set; }
        /// <summary>
        /// 结果信息
        /// </summary>
        public string Result { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string ItemUnit { get; set; }
        /// <summary>
        /// 参考值
        /// </summary>
        public string Bound { get; set; }
        /// <summary>
        ///1=偏低2=偏高3=阳性9=阴性
        /// </summary>
        public short ResultStatus { get; set; }
        /// <summary>
        /// 专家解释（非必填）
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 分组名称（非必填）
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 分组Id（非必填）
        /// </summary>
        public int GroupId { get; set; }

    }
    /// <summary>
    /// 菌落结果
    /// </summary>
    public class GermResult
    {
        public GermResult()
        {
            MediStatus1 = -2;
        }
        /// <summary>
        /// 菌编码（必填）
        /// </summary>
        public string GermCode { get; set; }
        /// <summary>
        /// 菌落名称（必填）
        /// </summary>
        public string GermName { get; set; }
        /// <summary>
        /// 菌落英文名称（非必填）
        /// </summary>
        public string GermEngName { get; set; }
        /// <summary>
        /// 菌落数量（非必填）
        /// </summary>
        public string GermAmount { get; set; }
        /// <summary>
        /// 药药敏状态必填0=阳性结果 -1纯培养 1中介 2耐药
        /// </summary>
        public short MediStatus { get; set; }
        /// <summary>
        /// 药药敏状态必填0=阳性结果 -1纯培养 1中介 2耐药
        /// </summary>
        public short MediStatus1 { get; set; }
        /// <summary>
        /// 危险度（非必填）
        /// </summary>
        public short DangerFlag { get; set; }
        /// <summary>
        /// 药药敏图（非必填）
        /// </summary>
        public string GermMediSum { get; set; }

    }
    /// <summary>
    /// 药敏结果
    /// </summary>
    public class MediResult
    {
        /// <summary>
        /// 菌编码（必填）
        /// </summary>
        public string GermCode { get; set; }
        /// <summary>
        /// 药敏编码（必填）
        /// </summary>
        public string MediCode { get; set; }
        /// <summary>
        /// 药敏名称（必填）
        /// </summary>
        public string MediName { get; set; }
        /// <summary>
        /// 药敏英文名称（非必填）
        /// </summary>
        public string MediEngName { get; set; }
        /// <summary>
        ///1=E-test2=扩散法3=稀释法
        /// </summary>
        public short TestMethod { get; set; }
        /// <summary>
        /// 药敏结果（非必填）
        /// </summary>
        public string TestResult { get; set; }
        /// <summary>
        ///（非必填）
        /// </summary>
        public short Sensitivity { get; set; }
        /// <summary>
        /// 专家解释（非必填）
        /// </summary>
        public string CommentContent { get; set; }
        /// <summary>
        ///「2=3＋」（非必填）
        /// </summary>
        public short Grouping { get; set; }
        /// <summary>
        ///1=常规2=GNR产碱4=G-5=CNS6=棒杆7=HACEK产HLC8=NHNG9=IE10=PLRO
        /// </summary>
        public short FlagNatural { get; set; }
        /// <summary>
        /// 参考值（非必填）
        /// </summary>
        public string Bound { get; set; }

    }
    #endregion

    #region 获取危急项目信息
    internal class RequestDangerResultExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestDangerResult();

        }
    }
    /// <summary>
    /// 获取危急项目信息
    /// </summary>
    public class RequestDangerResult
    {
        /// <summary>
        /// Key
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 补充语
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 有关系的部门Id数组（去除自己所在部分）
        /// </summary>
        public string RelDepId { get; set; }
        /// <summary>
        /// 有关系的人员Id数组（去除自己）
        /// </summary>
        public string RelDocId { get; set; }
    }
    #endregion

    #region 根据危急Id获取危急值
    internal class RequestDangerInfoExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestDangerInfo();

        }
    }
    /// <summary>
    /// 根据危急Id获取危急值
    /// </summary>
    public class RequestDangerInfo
    {
        /// <summary>
        /// 类别0=静态1=动态2=打印3=计数
        /// </summary>
        public short Type { get; set; }
        /// <summary>
        /// 状态0=提醒中 1=已接受
        /// </summary>
        public short Status { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public string BeginTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public string EndTime { get; set; }
        /// <summary>
        /// 有关系的部门Id数组（去除自己所在部分）
        /// </summary>
        public string RelDepId { get; set; }
        /// <summary>
        /// 有关系的人员Id数组（去除自己）
        /// </summary>
        public string RelDocId { get; set; }
    }
    #endregion

    #region 检验标本和危急值信息
    internal class RequestInspDangerInfoExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestInspDangerInfo();

        }
    }
    /// <summary>
    /// 检验标本和危急值信息
    /// </summary>
    public class RequestInspDangerInfo
    {
        /// <summary>
        /// 设备Id
        /// </summary>
        public IList<int> MachineId { get; set; }
    }
    #endregion

    #region 获取检验报告
    internal class RequestReportResultExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestReportResult();

        }
    }
    /// <summary>
    /// 获取检验报告
    /// </summary>
    public class RequestReportResult
    {
        public RequestReportResult()
        {
            PatientType = -1;
        }
        /// <summary>
        /// 患者标识
        /// </summary>
        public string PatientId { get; set; }
        /// <summary>
        /// 身份证号
        /// </summary>
        public string IdCard { get; set; }
        /// <summary>
        /// 证件类型
        /// </summary>
        public short CardType { get; set; }
        /// <summary>
        /// 医院关联的医保卡
        /// </summary>
        public string IdHspOut { get; set; }
        /// <summary>
        /// 样本类型 -1=全部0=门诊1=住院2=体检3急诊4留样
        /// </summary>
        public int PatientType { get; set; }
        /// <summary>
        /// 开始申请时间
        /// </summary>
        public string BeginTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public string EndTime { get; set; }
        /// <summary>
        /// 关联单位Id
        /// </summary>
        public string RelHspId { get; set; }
        /// <summary>
        /// 关联申请单位Id
        /// </summary>
        public string RelApplyDepId { get; set; }
        /// <summary>
        /// 患者身份证
        /// </summary>
        public string PatientIdCard { get; set; }
        /// <summary>
        /// 患者电话
        /// </summary>
        public string PatientPhone { get; set; }
        /// <summary>
        /// 患者姓名
        /// </summary>
        public string PatientName { get; set; }
        /// <summary>
        /// 0=全部1=已打印2=未打印
        /// </summary>
        public short PrintFlag { get; set; }
        /// <summary>
        /// 危急值是否需要处理 -1=全部0=不需要1=需要2=已处理
        /// </summary>
        public short DangerSure { get; set; }
        /// <summary>
        /// 状态：-1=待整理费用2=已缴费3=标本已签收/待检验4=已检验/待核收5=已核收/待发布6=已发布/待收费确认
        /// </summary>
        public IList<short> Status { get; set; }
        /// <summary>
        /// 是否只显示最近的报告0否1是
        /// </summary>
        public short FlagRecently { get; set; }

    }
    #endregion

    #region 示例特性
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    public class SwaggerResponseExampleAttribute : Attribute
    {
        public SwaggerResponseExampleAttribute(HttpStatusCode statusCode, Type examplesProviderType, Type contractResolver = null, Type jsonConverter = null)
        {
            if (examplesProviderType.GetInterface("IExamplesProvider") == null)
            {
                throw new Utility.InvalidTypeException("examplesProviderType", examplesProviderType, typeof(IExamplesProvider));
            }
            StatusCode = statusCode;
            ExamplesProviderType = examplesProviderType;
            JsonConverter = jsonConverter == null ? null : (JsonConverter)Activator.CreateInstance(jsonConverter);
            ContractResolver = contractResolver == null ? null : (IContractResolver)Activator.CreateInstance(contractResolver);
        }
        public Type ExamplesProviderType { get; }
        public JsonConverter JsonConverter { get; }
        public HttpStatusCode StatusCode { get; }
        public IContractResolver ContractResolver { get; }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class SwaggerRequestExampleAttribute : Attribute
    {
        public SwaggerRequestExampleAttribute(Type requestType, Type examplesProviderType, Type contractResolver = null, Type jsonConverter = null)
        {
            if (examplesProviderType.GetInterface("IExamplesProvider") == null)
            {
                throw new Utility.InvalidTypeException("examplesProviderType", examplesProviderType, typeof(IExamplesProvider));
            }
            RequestType = requestType;
            ExamplesProviderType = examplesProviderType;
            JsonConverter = jsonConverter == null ? null : (JsonConverter)Activator.CreateInstance(jsonConverter);
            ContractResolver = contractResolver == null ? null : (IContractResolver)Activator.CreateInstance(contractResolver);
        }
        public Type ExamplesProviderType { get; }
        public JsonConverter JsonConverter { get; }
        public Type RequestType { get; }
        public IContractResolver ContractResolver { get; }
    }
    #endregion
}
