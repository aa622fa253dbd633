/*
 * Holds the plain data classes that ReportService exchanges: instrument interface input, report
 * headers with groups and items, germ and drug results, scores, fees, print-list rows,
 * danger-value records and the rows returned by send and machine sync queries. None of them
 * carries logic, and every time value in them is a string. Nesting is done with lists; a
 * ReportResultInfo holds GroupInfo entries, and each of those holds ItemInfo entries. Most types
 * are nested in ReportService. InterfaceItemData is partial and gains shelf and location
 * properties in the ReportService part that handles inner reports and sync.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Data.Model;
using Interface.Service;
using System.Data.SqlClient;
using Data.Common;
using Barcode;
using System.Drawing.Imaging;
using Interface.Example;
using Newtonsoft.Json;
using System.Data.Common;

namespace Interface.Service
{
    public partial class ReportService
    {
        #region 参数
        public partial class InterfaceItemData
        {
            /// <summary>
            /// DCSample and DCBarcode identify the sample and barcode being reported. The trailing
            /// comments show the expected shape of each value, and this class does not check it.
            /// </summary>
            public string DCSample { set; get; } //AA^01^BBBBBBBBBB
            public string DCBarcode { set; get; }//CCCCCCCCCC
            /// <summary>
            /// The four list properties have no initializer, so they stay null until something
            /// assigns them.
            /// </summary>
            public System.Collections.Generic.IList<String> DCSigns { set; get; } //签收人
            public System.Collections.Generic.IList<String> DCResult { set; get; }//结果信息
            public System.Collections.Generic.IList<String> DCPictures { set; get; }//图片
            public System.Collections.Generic.IList<String> DCNote { set; get; }//备注
            public short FlagInspTime { set; get; } //检验时间1
            public short FlagSampleTime { set; get; } //采样时间1
            /// <summary>
            /// The four DC time strings follow the yyyy-MM-dd HH:mm:ss pattern shown in their
            /// comments. Nothing in this class parses or validates them.
            /// </summary>
            public string DCInspTime { set; get; } //2013-10-10 01:59:59
            public string DCSignTime { set; get; } //2013-10-10 01:59:59
            public string DCCollectTime { set; get; } //2013-10-10 01:59:59
            public string DCApplyTime { set; get; } //2013-10-10 01:59:59
            /// <summary>
            /// The four Adjust values are int offsets tied to the apply, collect, inspection and
            /// sign times by their comments. This class does not fix their unit.
            /// </summary>
            public int AdjustApply { set; get; } //申请时间与采样时间微调
            public int AdjustCollect { set; get; } //采样时间微调
            public int AdjustInsp { set; get; } //报告时间与检验时间微调
            public int AdjustSign { set; get; } //签收时间与申请时间微调
        }
        #endregion

        #region 反馈—>报告图像信息
        /// <summary>
        /// 报告单结果信息及图像信息
        /// </summary>
        public class ReportResultInfo
        {
            /// <summary>
            /// ApplyTime, InspTime and ReportTime are preformatted strings, so any sorting or
            /// comparison must parse them first.
            /// </summary>
            public string ApplyTime { get; set; }//申请时间
            public string InspTime { get; set; }//报告时间
            public string ReportTime { get; set; }//报告时间
            public string ApplyNo { get; set; }//申请编号
            public string IdCard { get; set; }//身份证号
            /// <summary>
            /// Sex and AgeUnit are numeric codes, not text. Read Age together with AgeUnit to get
            /// an age.
            /// </summary>
            public short Sex { get; set; }//性别
            public string PatientName { get; set; }//病人姓名
            public string Diagnosis { get; set; }//临床诊断
            public string History { get; set; }//病史摘要
            public short AgeUnit { get; set; }//年龄单位
            public short Age { get; set; }//年龄
            public string HspName { get; set; }//医院名称
            public string HspRelId { get; set; }//医院Id
            public string SampleName { get; set; }//样本名称
            public string StatusName { get; set; }//报告单状态
            /// <summary>
            /// ApplyDep is the numeric department id, and ApplyDepName carries its display text.
            /// </summary>
            public int ApplyDep { get; set; }//科室Id
            public string ApplyDepName { get; set; }//科室名称
            /// <summary>
            /// PrintFlag and HelpPrintFlag are separate shorts, matching the two flags that
            /// ReportNoPrint hands to UpdatePrintState.
            /// </summary>
            public short PrintFlag { get; set; }//打印标志
            /// <summary>
            /// Neither list has an initializer, so both are null unless filled. Check them before
            /// iterating.
            /// </summary>
            public IList<GroupInfo> GroupInfo { get; set; }//小组信息
            public IList<string> ImgeContent { get; set; }//图片集
            public short HelpPrintFlag { get; set; }//代打印标志
        }
        /// <summary>
        /// 小组信息
        /// </summary>
        public class GroupInfo
        {
            /// <summary>
            /// Each group carries its own ItemInfo list. ItemInfo also holds a GroupId, so items
            /// can be regrouped without this wrapper.
            /// </summary>
            public string GroupName { get; set; }//小组名称
            public int GroupId { get; set; }//小组Id
            public IList<ItemInfo> ItemInfo { get; set; }//项目信息
        }
        /// <summary>
        /// 打印列表信息
        /// </summary>
        public class EasyReportList
        {
            /// <summary>
            /// One row of a print list. ReportId is a long here, as it is in ReportList.
            /// </summary>
            public string PatientName { get; set; }//病人姓名
            public short Sex { get; set; }//性别
            public string PatientIdCard { get; set; }//身份证号
            public string PatientPhone { get; set; }//电话号码
            public short PatientType { get; set; }//病人类型
            public long ReportId { get; set; }//审核Id
            /// <summary>
            /// SendTime is text, like every other time in these classes.
            /// </summary>
            public string SendTime { get; set; }//送检时间
            public short InspType { get; set; }//检验类型
        }
        #endregion

        #region 报告单结果及图片信息
        /// <summary>
        /// 报告单结果及图片信息
        /// </summary>
        public class ReportItemInfo
        {
            /// <summary>
            /// Bundles everything shown for one report: items, score, header, germ, drug and smear
            /// results, and fee groups. SmearInfo is a single string, while the others are objects
            /// or lists.
            /// </summary>
            public IList<ItemInfo> ItemInfo { get; set; }//项目信息
            public ScoreInfo ScoreInfo { get; set; }//评分标准
            public ReportList ReportList { get; set; }//报告单信息
            public IList<GermResultInfo> GermResultInfo { get; set; }//试验内容细菌信息
            public IList<MediResultInfo> MediResultInfo { get; set; }//试验内容药物信息
            public string SmearInfo { get; set; }//试验内容涂片信息
            public IList<FeeGroupInfo> FeeInfo { get; set; }//相关费用信息
        }
        /// <summary>
        /// 费用组成
        /// </summary>
        public class FeeGroupInfo
        {
            /// <summary>
            /// RelFeeId is text. GroupId is a list of ints, so one fee entry can name several
            /// groups.
            /// </summary>
            public string RelFeeId { get; set; }//费用Id
            public string FeeName { get; set; }//费用名称
            public IList<int> GroupId { get; set; }
        }
        /// <summary>
        /// 试验内容药敏信息
        /// </summary>
        public class GermResultInfo
        {
            public int GermId { get; set; }//细菌Id
            public string GermName { get; set; }//细菌名称
            public string GermEngName { get; set; }//细菌英文名称
            /// <summary>
            /// In AddReportInner, a request's MediStatus and MediStatus1 are written to a germ
            /// log's MediResult and MediResult1. MediStatusName here holds display text.
            /// </summary>
            public short MediStatus { get; set; }//细菌药敏状态1
            public short MediStatus1 { get; set; }//细菌药敏状态2
            public string MediStatusName { get; set; }//细菌药敏状态名称
        }
        /// <summary>
        /// 试验内容药物信息
        /// </summary>
        public class MediResultInfo
        {
            /// <summary>
            /// Shares the GermId key with GermResultInfo, so drug rows can be grouped under their
            /// germ.
            /// </summary>
            public int GermId { get; set; }//细菌Id
            public int MediId { get; set; }//药物Id
            public string MediName { get; set; }//药物名称
            public string MediEngName { get; set; }//药物英文名称
            public string TestResult { get; set; }//试验结果
            /// <summary>
            /// MediResult is a short code. MediResultName and TestResult are text.
            /// </summary>
            public short MediResult { get; set; }//药物状态
            public string MediResultName { get; set; }//药物状态名称
            public string Bound { get; set; }//药物边界
        }
        #region 基本信息
        /// <summary>
        /// 检验小组项信息
        /// </summary>
        public class ItemInfo
        {
            public string ItemName { get; set; }//检验项目名称
            public string ItemEName { get; set; }//检验项目英文名称
            /// <summary>
            /// ItemId is the local numeric id. RelItemId is the string id of the related item, and
            /// both can be present.
            /// </summary>
            public int ItemId { get; set; }//检验项目Id
            public string RelItemId { get; set; }//关联检验项目Id
            public string Unit { get; set; }//单位
            public string Result { get; set; }//结果
            /// <summary>
            /// ResultStatus is display text and ResultStatusId is its short code. Keep the two
            /// consistent when building an item.
            /// </summary>
            public string ResultStatus { get; set; }//结果状态
            public short ResultStatusId { get; set; }//结果状态Id
            public string Bound { get; set; }//边界
            public int RemindFlag { get; set; }//提示标志
            public int GroupId { get; set; }//所属小组
            public string Description { get; set; }//自定义描述
            public string BoundDescription { get; set; }//边界描述
        }
        /// <summary>
        /// 评分
        /// </summary>
        public class ScoreInfo
        {
            /// <summary>
            /// Score is a decimal total, and per-item scores sit in ScoreItem.
            /// </summary>
            public decimal Score { get; set; }//分数
            public string Comments { get; set; }//评语
            public IList<ScoreItemInfo> ScoreItem { get; set; }//评分项目
        }
        /// <summary>
        /// 评分项目
        /// </summary>
        public class ScoreItemInfo
        {
            public int GroupId { get; set; }//小组Id
            public string ItemName { get; set; }//项目名称
            public int ItemId { get; set; }//检验项目ID
            public string RelItemId { get; set; }//对照ID
            public string Result { get; set; }//测量结果
            public short ResultStatus { get; set; }//结果判断
            /// <summary>
            /// Base, Down and Up are decimals stored beside the item's Result and ResultStatus for
            /// that item's score.
            /// </summary>
            public decimal Base { get; set; }//基准值
            public decimal Down { get; set; }//计数下值
            public decimal Up { get; set; }//计数上值
            public decimal Score { get; set; }//分数
            public string Comments { get; set; }//条件判定文字
            public string ItemAlias { get; set; }//自用写上评分人-职称
        }
        /// <summary>
        /// 报告单信息
        /// </summary>
        public class ReportSampleInfo
        {
            /// <summary>
            /// ReportSampleInfo groups header fields for one sample.
            /// </summary>
            public string Barcode { get; set; }//条码号
            public string IdHspOut { get; set; }//住判标志
            public string PatientName { get; set; }//病人姓名
            public short Age { get; set; }//年龄
            public short AgeUnit { get; set; }//年龄单位
            public short PatientType { get; set; }//病人类型
            public short Sex { get; set; }//性别
            public string SampleName { get; set; }//样本种类名称
            public string Diagnosis { get; set; }//临床诊断
            public string Remarks { get; set; }//备注信息
            public string SignTime { get; set; }//签收时间
            public string CollectTime { get; set; }//送检时间
            public string GroupName { get; set; }//小组名称
            /// <summary>
            /// GroupId is a string here, unlike the int GroupId in GroupInfo and ItemInfo.
            /// </summary>
            public string GroupId { get; set; }//小组Id
            public string ApplyHsp { get; set; }//申请医院
            public string ApplyDep { get; set; }//申请科室名称
            public string ApplyDoc { get; set; }//申请医生
            public string BedNo { get; set; }//床号
            public string Phone { get; set; }//联系电话
            /// <summary>
            /// Price is a decimal total, whereas ReportList keeps its Fee as text.
            /// </summary>
            public decimal Price { get; set; }//费用合计
        }
        #endregion
        #endregion

        #region 检验信息查询
        /// <summary>
        /// 报告列表（条码号）
        /// </summary>
        public class ReportList
        {
            /// <summary>
            /// ReportId is a long, and Fee below is text rather than a number.
            /// </summary>
            public long ReportId { get; set; }//报告单Id
            public string ApplyTime { get; set; }//申请时间
            public string InspTime { get; set; }//报告时间
            public string ReportTime { get; set; }//审核时间
            public string ApplyNo { get; set; }//申请编号
            public string IdCard { get; set; }//身份证号
            public short Sex { get; set; }//性别
            public string PatientName { get; set; }//病人姓名
            public string Diagnosis { get; set; }//临床诊断
            public string History { get; set; }//病史摘要
            public short AgeUnit { get; set; }//年龄单位
            public short Age { get; set; }//年龄
            public string HspName { get; set; }//医院名称
            public string HspRelId { get; set; }//医院Id
            public string SampleName { get; set; }//样本名称
            public string Fee { get; set; }//费用合计
            public short ReportType { get; set; }//报告类型
            public int ApplyDep { get; set; }//科室Id
            public short PrintFlag { get; set; }//打印标志
            public string StatusName { get; set; }//报告单状态
            public string ApplyDepName { get; set; }//科室名称
            public string InspName { get; set; }//采样名
            public string ReportName { get; set; }//送检名
            public string SendName { get; set; }//审核名
            public string ApplyName { get; set; }//申请名
            /// <summary>
            /// The three name Id fields are longs. They are paired with string Rel ids for the same
            /// people, so both local and related keys travel together.
            /// </summary>
            public long InspNameId { get; set; }//采样名Id
            public long ReportNameId { get; set; }//送检名Id
            public long ApplyNameId { get; set; }//审核名Id
            public string RelInspNameId { get; set; }//采样名关联Id
            public string RelReportNameId { get; set; }//送检名关联Id
            public string RelApplyNameId { get; set; }//审核名关联Id
            public string RelApplyDep { get; set; }//科室关联Id
            public string IdHspOut { get; set; }//住院月卡
            public short PatientType { get; set; }//病人类型
            public string BedNo { get; set; }//床号
            public string Comment { get; set; }//备注信息
            public short HelpPrintFlag { get; set; }//代打印标志
            public string InspDepName { get; set; }//检验小组名字
            public string SignTime { get; set; }//签收时间
            public string Barcode { get; set; }//条码号
            public string RelBarcode { get; set; }//二维码条码
            public string RelSampleId { get; set; }//关联样本Id
            public string CollectTime { get; set; }//采样时间
            public string MachineName { get; set; }//机器名称
            /// <summary>
            /// TemplateNo is an int, while the Barcode and RelBarcode fields are strings.
            /// </summary>
            public int TemplateNo { get; set; }//来自模板编号
        }
        #endregion


        #region 审核检验报告
        /// <summary>
        /// 审核条码号
        /// </summary>
        public class ReportIdList
        {
            /// <summary>
            /// ReportId is a string here, although other classes hold it as a long. BarcodeId is a
            /// long.
            /// </summary>
            public string ReportId { get; set; }//审核ID
            public long BarcodeId { get; set; }//条码ID
            public string Barcode { get; set; }//条码号
        }
        #endregion

        #region  危急值信息
        /// <summary>
        /// 危急值信息
        /// </summary>
        public class DangerMessageInfo
        {
            /// <summary>
            /// Id and ReportBarcodeId are longs. OperaTime and DealTime are strings.
            /// </summary>
            public long Id { get; set; }//危急值Id
            public long ReportBarcodeId { get; set; }//报告单Id
            public string OperaTime { get; set; }//操作时间
            public string OperaName { get; set; }//操作人
            public string Note { get; set; }//备注
            public string DealTime { get; set; }//处理时间
            public string DealName { get; set; }//处理人
            /// <summary>
            /// DealDepId is the numeric department id, and DealDepName and OperaDepName carry
            /// display text.
            /// </summary>
            public int DealDepId { get; set; }//执行科室Id
            public string Content { get; set; }//危急内容
            public string OperaDepName { get; set; }//操作科室
            public string DealDepName { get; set; }//执行科室
            public string StatusName { get; set; }//状态名称
            public string TypeName { get; set; }//危急值名称
        }
        /// <summary>
        /// 危急值内容
        /// </summary>
        public class InspDangerMessageInfo
        {
            /// <summary>
            /// Identifies the instrument run behind a danger value by machine id and name, machine
            /// time and template number.
            /// </summary>
            public int MachineId { get; set; }//仪器Id
            public string MachineName { get; set; }//仪器名称
            public string MachineTime { get; set; }//仪器时间
            public int TemplateNumber { get; set; }//模板编号
            public string Content { get; set; }//危急值内容
        }
        #endregion

        #region 发送条码与检验条码关联及检验条码与审核条码关联（模板与样本）
        /// <summary>
        /// 出库条码
        /// </summary>
        public class GetSendSynchInfoData
        {
            /// <summary>
            /// SynchSendInfo fills this class by a JSON round trip of DAO rows, so these property
            /// names must match those rows. A property with no matching name keeps its default.
            /// </summary>
            public string Barcode { get; set; }//条码
            public long SendLogId { get; set; }//出库Id
            public long TemplateId { get; set; }//模板Id
        }
        /// <summary>
        /// 结果条码
        /// </summary>
        public class GetMachineSynchInfoData
        {
            /// <summary>
            /// SynchMachineInfo fills this class the same way, so Barcode and ReportLogId must
            /// match the names in the DAO rows.
            /// </summary>
            public string Barcode { get; set; }//条码号
            public long ReportLogId { get; set; }//报告Id
        }
        #endregion
    }
}
