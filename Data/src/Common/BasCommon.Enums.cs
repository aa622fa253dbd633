/*
 * Holds the fixed numeric codes that the data layer writes into short status, type and
 * serial-category columns and compares against them, as nested enums and constant classes of the
 * partial BasCommon class. Code casts these values and then assigns or compares them as plain
 * numbers, so changing a value changes how rows that already hold the old number are read. Several
 * groups reuse the same numbers (1, 2, 4 and 5 recur), and only the enclosing type tells them
 * apart.
 */
using System;

namespace Data.Common
{
    /// <summary>
    /// 枚举与常量（接口层读取 BasCommon.X.Y）
    /// 未注明者取自代码中同一字段的字面值；注明“chosen”者为无依据时的选定值
    /// </summary>
    public static partial class BasCommon
    {
        #region 流水类别（bas_number）
        /// <summary>流水类别，值见 GetSerialNumber 的字面调用</summary>
        public enum SerialNumType : short
        {
            /// <summary>
            /// Backed by short, so each member casts straight to a short serial category, and any
            /// added member must fit the short range (at most 32767).
            /// </summary>
            InspApply = 140, InspApplyGroup = 141, InspOpenLog = 142, InspBarcode = 144, InspBarcodeGroup = 145,
            HisFeeLog = 154, InspCollectLog = 155, DomFile = 282, DomFileUser = 284, DomFileLog = 285,
            CenterApplyPrice = 354, CenterRegister = 355, DomFileApply = 472
        }
        /// <summary>送检日志流水（chosen）</summary>
        public const short DeliverLog = 156;
        /// <summary>送检批次流水（chosen）</summary>
        public const short InspBatch = 157;
        /// <summary>送检批次条码流水（chosen）</summary>
        public const short InspBatchBarcode = 159;
        /// <summary>冰箱批次关系流水（chosen）</summary>
        public const short ColdBatchRel = 160;
        /// <summary>报告附加标识流水（ReportMark 用 207）</summary>
        public enum CollectMarkTable : short { 报告附加标识 = 207 }
        #endregion

        #region 送检流程状态（字段为 short，直接赋值比较）
        /// <summary>中心登记状态：1 登记 2 送检（InspBarcodeDAO.Deliver 置 2）</summary>
        public static class CenterRegisterState
        {
            /// <summary>删除（chosen；不用 -1：更新语句把 -1 当作不改）</summary>
            public const short Deleted = 0;
            /// <summary>
            /// Deleted takes 0, and the update statement reads -1 as "leave unchanged", so any
            /// added state must avoid -1, 0, 1 and 2.
            /// </summary>
            public const short signed = 1;
            public const short deliver = 2;
        }
        /// <summary>检验条码状态：送检由 1 改 2（InspBarcodeDAO.Deliver）</summary>
        public static class InspBarcodeState
        {
            /// <summary>
            /// NewBorn has the same value as InspBarcodeStatus.Register further down, so a barcode
            /// written through either name compares equal under the other.
            /// </summary>
            public const short NewBorn = 1;
            public const short Delivering = 2;
            /// <summary>核收（chosen）</summary>
            public const short AcceptSuccess = 3;
            /// <summary>撤销（chosen）</summary>
            public const short Canceled = 4;
        }
        /// <summary>申请组合状态：送检前 2/4，送检中 5（InspBarcodeDAO.DeliverByBarcode、InspBatchDAO.RemoveDeliver）</summary>
        public static class InspApplyGroupState
        {
            /// <summary>
            /// The value 2 here is also InspApplyGroupStatus.NoSingIn below, so a stored 2 matches
            /// both names.
            /// </summary>
            public const short barcodeToEnd = 2;
            public const short InspTubesGenerated = 4;
            public const short Delivering = 5;
        }
        /// <summary>
        /// EnumInspBatch and EnumInspBatchBarcode each nest a GenerateType whose ByInspBarcode is
        /// 1, so a reference must name the outer class to show which one it reads; the number alone
        /// does not tell them apart.
        /// </summary>
        public static class EnumInspBatch
        {
            /// <summary>批次生成方式（InspBatchDAO 查询用 1）</summary>
            public static class GenerateType { public const short ByInspBarcode = 1; }
        }
        public static class EnumInspBatchBarcode
        {
            /// <summary>批次条码状态（chosen）</summary>
            public static class GenerateType { public const short ByInspBarcode = 1; }
        }
        /// <summary>送检批次类型（chosen）</summary>
        public static class InspBatchState { public const short Generated = 1; }
        /// <summary>冰箱批次关系状态（chosen）</summary>
        public static class ColdBatchRelState { public const short New = 1; }
        /// <summary>送检日志类型（chosen）</summary>
        public static class DeliverType
        {
            /// <summary>
            /// Deliver is 0, which is also the default of a short, so a log type that is never
            /// assigned reads as Deliver.
            /// </summary>
            public const short Deliver = 0;
            public const short Cancel = 1;
        }
        #endregion

        #region 病理登记（强制转换后使用）
        /// <summary>条码取号方式（GetBarcode/GetDealersBarcode 的 OnlyFormat/OnlyMax 默认 0）</summary>
        public enum InspObjectType : short { Insp = 0 }
        /// <summary>
        /// Each single-member enum supplies the one value that registration code writes into its
        /// column; any other stored number has no name here and reads back as a bare number when
        /// cast.
        /// </summary>
        public enum CollectType : short { Register = 0 }
        public enum PatientType : short { Proper = 1 }
        public enum PrintFlag : short { Yes = 1 }
        /// <summary>字典大类（chosen）</summary>
        public enum BasDictClass { Sample = 1205 }
        /// <summary>病理类型 1 动物检验样本 2 动物病理样本（chosen，PathologyType==2 取病理）</summary>
        public enum SampleBreed { XAAnimal = 1, XAAnimalPath = 2 }
        /// <summary>检验条码登记状态：登记即已生成（同 InspBarcodeState.NewBorn，送检由它改送检中）</summary>
        public enum InspBarcodeStatus : short { Register = 1 }
        /// <summary>
        /// No is 0, the default of a short, so an unset field and an explicit No compare equal; the
        /// same holds for every other member with value 0 in this region.
        /// </summary>
        public enum PreGenerateBarcode : short { No = 0 }
        /// <summary>登记状态：未确认（chosen） / 已签收登记 1</summary>
        public enum Technological : short { RegisterNoConfirm = 0, RegisterSignU = 1 }
        /// <summary>支付方式 0：自费</summary>
        public enum ChargeMethod : short { Normal = 0 }
        /// <summary>需要审批 0：否</summary>
        public enum NeedApproval : short { No = 0 }
        /// <summary>共管 OnlySingle 1 为单独</summary>
        public enum ReceiptOnlySingle : short { Yes = 1 }
        /// <summary>加急标志 0：普通</summary>
        public enum FastFlag : short { Normal = 0 }
        public enum ScienceFlag : short { Normal = 0 }
        /// <summary>申请组合状态：未签收 2</summary>
        public enum InspApplyGroupStatus : short { NoSingIn = 2 }
        public enum SupportFree : short { Normal = 0 }
        /// <summary>
        /// WaitExecute is 2, the same number as InspApplyGroupStatus.NoSingIn, but the two are
        /// separate types, so comparing one with the other needs a cast to short first.
        /// </summary>
        public enum ApplyGroupOperateStatus : short { WaitExecute = 2 }
        /// <summary>通用状态 0：无效 1：有效</summary>
        public enum StatusTrue : short { Delete = 0, Normal = 1 }
        public enum OpenType : short { Normal = 0 }
        public enum FeeType : short { Default = 0 }
        public enum FeeCount : short { One = 1 }
        /// <summary>单项目（chosen）</summary>
        public enum ApplyMulti : short { Single = 1 }
        /// <summary>文件日志类型 0 创建</summary>
        public enum FileLogType : short { Add = 0 }
        /// <summary>文件用户类型 1 自有</summary>
        public enum UserType : short { Operate = 1 }
        #endregion

        #region 结果处理
        /// <summary>GetBoundType 返回的 State：1 计算成功</summary>
        public enum BoundType { 大于等于正常值下限及小于等于正常值上限 = 1 }
        /// <summary>结果审批流水状态/类型（Status 1，Type 0 生成）</summary>
        public enum ResultOperateStatus : short { 审核 = 1 }
        public enum ResultOperateType : short { 结果生成 = 0 }
        /// <summary>报告标识状态 1 有效</summary>
        public enum MarkStatus : short { 记录 = 1 }
        /// <summary>报告标识类型（同 ReportTools：17/18 危急值，4/5 阳性）</summary>
        public enum MarkType : short { 仪器异常或危急值 = 4, 仪器异常或危急值后 = 5, 仪器危机值 = 17, 仪器危机值复查后 = 18 }
        /// <summary>
        /// ResultType 4 and 5 reuse the numbers of MarkType's first two members; they are different
        /// enums, so a value moves between them only through an explicit cast.
        /// </summary>
        public enum ResultType : short { 异常 = 4, 危急 = 5 }
        /// <summary>GetTemplateIdByNumBarcode 的 IdType：0 样本号 1 条码</summary>
        public enum ForMachineType : short { 样本 = 0, 即时 = 1 }
        #endregion
    }
}
