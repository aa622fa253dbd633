/*
 * Plain data shapes that carry laboratory inspection barcode, batch, log and fee records between
 * queries and callers. There is no behaviour beyond constructors and no shared state. The types
 * are tied together only by matching key values such as BarcodeId, BatchId, ApplyGroupId and
 * FeeId, so a barcode row, its batch membership, its group rows and its logs line up by comparing
 * those fields. Several constructors preset numeric fields to -1, and a few preset strings to
 * empty, so a freshly built object does not look like one loaded with zeros. SearchSingleInspFee
 * nests SearchSingleInspFeeDep and SearchSingleInspFeeSample sequences, and those two constructors
 * derive a string Id from their numeric keys.
 */
using System;
using System.Collections.Generic;

namespace Data.Model
{
    /// <summary>
    /// Puts one barcode's patient, fee, tube and sample details into a single flat row of settable
    /// properties with no logic; Id is a long, the same type as the BarcodeId fields used by the
    /// other types here.
    /// </summary>
    public class GetBarcodeEasyInfo
    {
        public long Id { get; set; }

        public string Barcode { get; set; }

        public string PatientName { get; set; }

        /// <summary>
        /// Sex, AgeUnit and PatientType are bare short codes; this type holds no mapping to text,
        /// so a caller that needs labels must supply them.
        /// </summary>
        public short Sex { get; set; }

        public string Diagnosis { get; set; }

        public short AgeUnit { get; set; }

        /// <summary>
        /// Age has meaning only together with AgeUnit; nothing here checks one against the other.
        /// </summary>
        public short Age { get; set; }

        public string ApplyDep { get; set; }

        public short PatientType { get; set; }

        public string History { get; set; }

        public string Colour { get; set; }

        public string SampleCapacity { get; set; }

        public short PrintNumber { get; set; }

        public string TubeType { get; set; }

        public string Remarks { get; set; }

        public string StatusName { get; set; }

        /// <summary>
        /// BrightMorning is an int here but a short in SearchInspApplyGroupByBatch, so copying
        /// between the two needs a narrowing cast.
        /// </summary>
        public int BrightMorning { get; set; }

        public short SupportFree { get; set; }

        public string FeeName { get; set; }

        public short FastFlag { get; set; }

        /// <summary>
        /// InspPrice has no constructor default, so an unloaded price reads 0, unlike InspFee,
        /// which presets -1.
        /// </summary>
        public decimal InspPrice { get; set; }

        public string SampleName { get; set; }

        public string SampleFomartName { get; set; }

        public string ExcuteDep { get; set; }

        /// <summary>
        /// ApplyTime is a non-nullable DateTime, so a missing value cannot be null and reads
        /// DateTime.MinValue unless assigned.
        /// </summary>
        public DateTime ApplyTime { get; set; }
    }

    /// <summary>
    /// Short row for reminder lists, identified by the Barcode string rather than a numeric id.
    /// </summary>
    public class GetBarcodeEasyRemindInfo
    {
        public DateTime SignTime { get; set; } 

        public string FeeName { get; set; }

        public string Barcode { get; set; }

        public string PatientName { get; set; }

        public string PatientDep { get; set; }

        public string IdHspOut { get; set; }
    }


    /// <summary>
    /// Wide per-barcode record that joins fee, sample and patient data with the collect, deliver,
    /// apply, sign and register steps; most steps carry a name, an operator id and a time.
    /// </summary>
    public class GetBarcodeFeeInfo
    {
        public string Barcode { get; set; }

        public long BarcodeId { get; set; }

        public string FeeName { get; set; }

        public string Colour { get; set; }

        public string SampleCapacity { get; set; }

        public string TubeType { get; set; }

        public string SampleName { get; set; }

        public string SampleFomartName { get; set; }

        public string ExcuteDep { get; set; }

        /// <summary>
        /// Age and AgeUnit are numeric, while AgeDisplay further down is a separate string that
        /// nothing here derives from them, so the two can disagree if only one is filled.
        /// </summary>
        public short Age { get; set; }

        public short AgeUnit { get; set; }

        public short Sex { get; set; }

        public string PatientName { get; set; }

        public string PatientDep { get; set; }

        public string PatientId { get; set; }

        public string IdCard { get; set; }

        public string IdHspOut { get; set; }

        public short PatientType { get; set; }

        public string CollectName { get; set; }

        public long CollectId { get; set; }

        public string CollectDepName { get; set; }

        /// <summary>
        /// The step times are non-nullable DateTime values, so a step that has not happened cannot
        /// be marked with null; it reads DateTime.MinValue unless the loader fills it.
        /// </summary>
        public DateTime CollectTime { get; set; }

        public string DeliverName { get; set; }

        public long DeliverId { get; set; }

        public string DeliverDepName { get; set; }

        public DateTime DeliverTime { get; set; }

        public string ApplyName { get; set; }

        public DateTime ApplyTime { get; set; }

        public string SignName { get; set; }

        public DateTime SignTime { get; set; }

        public string SignDepName { get; set; }

        public long SignId { get; set; }

        /// <summary>
        /// PatientDepId is the numeric key, while PatientDep above is a string; both are kept and
        /// neither is computed from the other.
        /// </summary>
        public int PatientDepId { get; set; }

        public long ApplyDoc { get; set; }

        public long SampleShareId { get; set; }

        public short FastFlag { get; set; }

        public string PatientPhone { get; set; }

        /// <summary>
        /// IdCard and PatientIdCard are two independent strings, and nothing in this type keeps
        /// them in step.
        /// </summary>
        public string PatientIdCard { get; set; }

        public string ApplyArea { get; set; }

        public int HspId { get; set; }

        public long RegisterId { get; set; }

        public string BusinessUser { get; set; }

        public DateTime RegisterTime { get; set; }

        public string MachineName { get; set; }

        public string DealersName { get; set; }

        public string RelBarcode { get; set; }


        public string Remarks { get; set; }

        public string Email { get; set; }

        public string Contact { get; set; }

        /// <summary>
        /// AgeDisplay is stored text, not a computed property, so changing Age or AgeUnit leaves it
        /// as it was.
        /// </summary>
        public string AgeDisplay { get; set; }

        public string PetTypeName { get; set; }
        public string LogisticsNumber { get; set; }

        public string History { get; set; }
    }

    /// <summary>
    /// Has the same members as GetBarcodeFeeInfo plus PetOwnerName; the two classes share no base
    /// type, so a member added to one has to be added to the other by hand.
    /// </summary>
    public class GetBarcodeFeeInfoV2
    {
        public string Barcode { get; set; }

        public long BarcodeId { get; set; }

        public string FeeName { get; set; }

        public string Colour { get; set; }

        public string SampleCapacity { get; set; }

        public string TubeType { get; set; }

        public string SampleName { get; set; }

        public string SampleFomartName { get; set; }

        public string ExcuteDep { get; set; }

        public short Age { get; set; }

        public short AgeUnit { get; set; }

        public short Sex { get; set; }

        public string PatientName { get; set; }

        public string PatientDep { get; set; }

        public string PatientId { get; set; }

        public string IdCard { get; set; }

        public string IdHspOut { get; set; }

        public short PatientType { get; set; }

        public string CollectName { get; set; }

        public long CollectId { get; set; }

        public string CollectDepName { get; set; }

        public DateTime CollectTime { get; set; }

        public string DeliverName { get; set; }

        public long DeliverId { get; set; }

        public string DeliverDepName { get; set; }

        public DateTime DeliverTime { get; set; }

        public string ApplyName { get; set; }

        public DateTime ApplyTime { get; set; }

        public string SignName { get; set; }

        public DateTime SignTime { get; set; }

        public string SignDepName { get; set; }

        public long SignId { get; set; }

        public int PatientDepId { get; set; }

        public long ApplyDoc { get; set; }

        public long SampleShareId { get; set; }

        public short FastFlag { get; set; }

        public string PatientPhone { get; set; }

        public string PatientIdCard { get; set; }

        public string ApplyArea { get; set; }

        public int HspId { get; set; }

        public long RegisterId { get; set; }

        public string BusinessUser { get; set; }

        public DateTime RegisterTime { get; set; }

        public string MachineName { get; set; }

        public string DealersName { get; set; }

        public string RelBarcode { get; set; }


        public string Remarks { get; set; }

        public string Email { get; set; }

        public string Contact { get; set; }

        public string AgeDisplay { get; set; }

        public string PetTypeName { get; set; }
        public string LogisticsNumber { get; set; }

        public string History { get; set; }

        /// <summary>
        /// The only member GetBarcodeFeeInfo lacks.
        /// </summary>
        public string PetOwnerName { get; set; }
    }

    /// <summary>
    /// 根据条码查询检验条码的采集信息 Y2.0
    /// </summary>
    public class GetBarcodeCollectInfo
    {
        /// <summary>
        /// 采集人姓名
        /// </summary>
        public string CollectName { get; set; }

        /// <summary>
        /// 采集人科室
        /// </summary>
        public string DepName { get; set; }

        /// <summary>
        /// 采集人操作员id
        /// </summary>
        public long CollectId { get; set; }

        /// <summary>
        /// 采集人科室id
        /// </summary>
        public int DepId { get; set; }

        /// <summary>
        /// 采集人医院id
        /// </summary>
        public int HspId { get; set; }

    }

    /// <summary>
    /// 根据条码查询检验条码行的执行科室ID
    /// </summary>
    public class GetExcuteIdByBarcode
    {
        /// <summary>
        /// ExcuteDep is an int id here, while other types in this file use the same name for a
        /// display string or a collection, so equal names do not mean equal types.
        /// </summary>
        public int ExcuteDep { get; set; }

        public long Id { get; set; }
    }

    /// <summary>
    /// 检验条码小组
    /// 用过两个表
    /// </summary>
    public class InspBarcodeGroup  
    {
        /// <summary>
        /// Presets all seven numeric keys, status codes and operator fields to -1, so an object
        /// built in code reads -1 rather than 0 until assigned; OperateName stays null.
        /// </summary>
        public InspBarcodeGroup()
        {
            Id = -1;
            BarcodeId = -1;
            ApplyGroupId = -1;
            Status = -1;
            OperateStatus = -1;
            OperateId = -1;
            DepId = -1;
        }

        public long Id { get; set; }
        /// <summary>
        /// BarcodeId ties the row to a barcode and ApplyGroupId to an apply group; InspConfirmLog
        /// uses ApplyGroupId and the collect and deliver logs and batch rows use BarcodeId.
        /// </summary>
        public long BarcodeId { get; set; }
        public long ApplyGroupId { get; set; }
        public short Status { get; set; }
        public short OperateStatus { get; set; }
        public long OperateId { get; set; }
        public int DepId { get; set; }

        public string OperateName { get; set; }
    }

    
    /// <summary>
    /// Minimal id and fee-name pair with no defaults, so Id reads 0 when unset.
    /// </summary>
    public class SearchInspBarcodeGroupFeeName
    {
        public long Id { get; set; }

        public string FeeName { get; set; }
    }

    /// <summary>
    /// The patient fields here carry a Patient prefix (PatientAge, PatientSex), unlike the bare Age
    /// and Sex of the other barcode rows, so column mapping must use these exact names.
    /// </summary>
    public class GetSampleCountByContent
    {
        public string Barcode { get; set; }

        public string PatientName { get; set; }

        public short PatientAgeUnit { get; set; }

        public short PatientSex { get; set; }

        public short PatientType { get; set; }

        public short PatientAge { get; set; }

        public string FeeName { get; set; }

        public string SampleName { get; set; }

        public string SampleFomartName { get; set; }
    }

    /// <summary>
    /// One entry of a barcode's operation history; OperaType is text rather than a numeric code,
    /// and the entry holds no barcode key, so the list only makes sense next to the barcode it was
    /// queried for.
    /// </summary>
    public class GetBarcodeAllLogInfo
    {
        public string OperaType { get; set; }

        public DateTime OperaTime { get; set; }

        public string OperaUser { get; set; }

        public string Note { get; set; }
    }

        /// <summary>
        /// Six independent counters; nothing here makes them add up to a total or keeps them
        /// non-negative.
        /// </summary>
        public class GetFeeStatusCount
    {
        public int BackSign { get; set; }

        public int NeedSign { get; set; }

        public int NeedMachine { get; set; }

        public int NeedSend { get; set; }

        public int AlreadyMachine { get; set; }

        public int AlreadySend { get; set; }
    }

    /// <summary>
    /// TimeOut is a string, not a number or TimeSpan, so any arithmetic on it needs a parse first.
    /// </summary>
    public class GetTimeOutInsp
    {
        public long BarcodeId { get; set; }

        public string TimeOut { get; set; }
    }

    /// <summary>
    /// 检验批次表
    /// </summary>
    public class InspBatch  
    {
        /// <summary>
        /// Presets the ids, type codes, CancelId, SendId and HspId to -1 and SendName to empty, so
        /// SendName is not null on a new object, while Barcode, Description and the operator names
        /// stay null and both times stay DateTime.MinValue.
        /// </summary>
        public InspBatch()
        {
            Id = -1;
            Type = -1;
            DeliverOperId = -1;
            DeliverDepId = -1;
            SignOperId = -1;
            SignDepId = -1;
            GenerateType = -1;
            CancelId = -1;
            SendName = "";
            SendId = -1;
            HspId = -1;
        }

        public short GenerateType { get; set; }

        public long Id { get; set; }
        public string Barcode { get; set; }
        public string Description { get; set; }
        public short Type { get; set; }
        public string DeliverOperName { get; set; }

        public long DeliverOperId { get; set; }

        public DateTime DeliverTime { get; set; }

        public int DeliverDepId { get; set; }

        public string SignOperName { get; set; }

        public long SignOperId { get; set; }

        public DateTime SignCreateTime { get; set; }

        public int SignDepId { get; set; }

        /// <summary>
        /// CancelId is an int, while the other operator ids on this row are long.
        /// </summary>
        public int CancelId { get; set; }

        public string SendName { get; set; }

        public long SendId { get; set; }

        public int HspId { get; set; }
    }

    /// <summary>
    /// 根据条码号查向外送检的条码简表信息 Y2.0
    /// </summary>
    public class SearchInspBatchSimpleInfo
    {

        /// <summary>
        /// Only BatchId is preset to -1; every other field keeps its type default.
        /// </summary>
        public SearchInspBatchSimpleInfo()
        {
            BatchId = -1;
        }
        public string Barcode { get; set; }
        public string SignOperName { get; set; }
        public DateTime SignCreateTime { get; set; }
        public string DeliverOperName { get; set; }
        public DateTime DeliverCreateTime { get; set; }
        public long BatchId { get; set; }
        public string TypeName { get; set; }
        public short Type { get; set; }
        public string SignDep { get; set; }
        public string DeliverDep { get; set; }
        /// <summary>
        /// SampleCount is a plain stored int, not counted from any collection in this type.
        /// </summary>
        public int SampleCount { get; set; }
        public string SendName { get; set; }
        public short PatientType { get; set; }
    }

    /// <summary>
    /// 根据批次查找批次条码信息 Y2.0
    /// </summary>
    public class GetBarcodeInfoByBatch
    {
        public string SampleFomartName { get; set; }

        public string SampleName { get; set; }

        public string FeeName { get; set; }

        public decimal InspPrice { get; set; }

        public string Barcode { get; set; }

        /// <summary>
        /// BarcodeStatus with BarcodeStatusName and Status with StatusName form two separate code
        /// and label pairs; the labels are not computed from the codes here.
        /// </summary>
        public short BarcodeStatus { get; set; }

        public string BarcodeStatusName { get; set; }

        public string StatusName { get; set; }

        public short AgeUnit { get; set; }

        public short Age { get; set; }

        public string PatientName { get; set; }

        public short Sex { get; set; }

        public short Status { get; set; }

        public long BarcodeId { get; set; }

        public string RelBarcode { get; set; }

        public short PatientType { get; set; }

        public int ApplyHspId { get; set; }

        public string ApplyHspName { get; set; }

        /// <summary>
        /// DisPrice sits beside InspPrice with no rule linking them, so either can be set without
        /// the other.
        /// </summary>
        public decimal DisPrice { get; set; }

        public string CreateName { get; set; }

        public string IdHspOut { get; set; }

        public string BedNo { get; set; }

        public string PatientPhone { get; set; }

        /// <summary>
        /// BirthDate is stored next to Age and AgeUnit with no check that they agree.
        /// </summary>
        public DateTime BirthDate { get; set; }

        public string PatientIdCard { get; set; }

        public string Diagnosis { get; set; }

        public string Remarks { get; set; }

        public DateTime CollectTime { get; set; }

        public string OpenName { get; set; }

        public string OpenDepName { get; set; }

        public string ChargeMethod { get; set; }

        public string PatientTypeName { get; set; }

        public string RecordName { get; set; }

        public DateTime RegisterTime { get; set; }

        public long RegisterId { get; set; }
    }

    /// <summary>
    /// SearchInspApplyGroupByBatch
    /// </summary>
    public class SearchInspApplyGroupByBatch
    {
        public string SampleFomartName { get; set; }

        public string SampleName { get; set; }

        /// <summary>
        /// FastFlag and SupportFree are int here but short in GetBarcodeEasyInfo, while
        /// BrightMorning goes the other way, so copying between the two types needs casts in both
        /// directions.
        /// </summary>
        public int FastFlag { get; set; }

        public int SupportFree { get; set; }

        public string FeeName { get; set; }

        public decimal InspPrice { get; set; }

        public string Barcode { get; set; }

        public string StatusName { get; set; }

        public short AgeUnit { get; set; }

        public short Age { get; set; }

        public string PatientName { get; set; }

        public short Sex { get; set; }

        public short Status { get; set; }

        /// <summary>
        /// Minutes is a string, so it must be parsed before any comparison by size.
        /// </summary>
        public string Minutes { get; set; }

        public long SampleShareId { get; set; }

        public DateTime CollectTime { get; set; }

        public long BarcodeId { get; set; }

        public string ExcuteDep { get; set; }

        public short BrightMorning { get; set; }

        public string RelBarcode { get; set; }

        public short PatientType { get; set; }

        public string PatientDep { get; set; }

        public long FeeId { get; set; }

        public long DeliverLogId { get; set; }
    }
    //获取送检单信息

    /// <summary>
    /// 送检单上打印的数据
    /// </summary>
    public class DeliveryReceitpDataSet
    {
        /// <summary>
        /// Batch is a string here, while batches elsewhere are keyed by a long BatchId.
        /// </summary>
        public string Batch { get; set; }
        
        public string Barcode { get; set; }

        public string Sname { get; set; }
        
        public string Name { get; set; }

        public DateTime CreateTime { get; set; }

        public string OperName { get; set; }

        public DateTime DeliverTime { get; set; }

        public string DeliverOperName { get; set; }
        
        public string SignOperName { get; set; }

        public DateTime SignCreateTime { get; set; }

        public long BarcodeId { get; set; }
    }

    /// <summary>
    /// GetDeliveryReceitpt
    /// </summary>
    public class GetDeliveryReceitpt
    {
        /// <summary>
        /// BarcodeId is the only member this type shares with DeliveryReceitpDataSet, so rows of
        /// the two can be matched only on it.
        /// </summary>
        public long BarcodeId { get; set; }

        public string IdHspOut { get; set; }

        public string BedNo { get; set; }

        public string PatientName { get; set; }

        public string OpenName { get; set; }

        public DateTime OpenTime { get; set; }

        public string DepName { get; set; }

        public string OpenHspName { get; set; }
    }

    /// <summary>
    /// 根据批次id查询签收时间
    /// </summary>
    public class GetSignTimeByBatchId
    {
        /// <summary>
        /// Non-nullable, so an absent sign time cannot be expressed in this shape and reads
        /// DateTime.MinValue.
        /// </summary>
        public DateTime SignTime { get; set; }
    }

    /// <summary>
    /// 根据条码号查向外送检的条码简表信息 Y2.0
    /// </summary>
    public class SearchInspBatchEasyInfo
    {
        /// <summary>
        /// Has no constructor, so unlike SearchInspBatchSimpleInfo its BatchId reads 0 rather than
        /// -1 when unset.
        /// </summary>
        public string Barcode { get; set; }
        public string SignOperName { get; set; }
        public DateTime SignCreateTime { get; set; }
        public string DeliverOperName { get; set; }
        public DateTime DeliverCreateTime { get; set; }
        public long BatchId { get; set; }
        public string TypeName { get; set; }
        public short Type { get; set; }
        public int ApplyHsp { get; set; }
        public string ApplyHspName { get; set; }
        public string ColdNumber { get; set; }
        public int SampleCount { get; set; }
    }

    /// <summary>
    /// 检验批次条码表
    /// </summary>
    public class InspBatchBarcode  
    {
        /// <summary>
        /// Presets Id, BatchId, BarcodeId and Status to -1; the BatchId and BarcodeId pair links
        /// one barcode to one InspBatch row, and Description stays null.
        /// </summary>
        public InspBatchBarcode()
        {
            Id = -1;
            BatchId = -1;
            BarcodeId = -1;
            Status = -1;
        }

        public long Id { get; set; }
        public long BatchId { get; set; }
        public long BarcodeId { get; set; }
        public short Status { get; set; }
        public string Description { get; set; }
    }
    
    /// <summary>
    /// 检验采集日志表
    /// </summary>
    public class InspCollectLog  
    {
        /// <summary>
        /// Sets the numeric fields to -1 and OperName and Content to empty strings; CreateTime is
        /// left at DateTime.MinValue until assigned.
        /// </summary>
        public InspCollectLog()
        {
            Id = -1;
            OperName = "";
            OperId = -1;
            Content = "";
            CollectType = -1;
            DepId = -1;
            BarcodeId = -1;
        }
        
        public long Id { get; set; }
        public string OperName { get; set; }
        public long OperId { get; set; }
        public DateTime CreateTime { get; set; }
        public string Content { get; set; }
        /// <summary>
        /// CollectType is a short code with no mapping to text in this type.
        /// </summary>
        public short CollectType { get; set; }
        public int DepId { get; set; }
        public long BarcodeId { get; set; }
    }

    /// <summary>
    /// 采集时获取采集费用相关信息 Y2.0
    /// </summary>
    public class GetInspCollectFeeInfo
    {
        /// <summary>
        /// 条码表Id
        /// </summary>
        public long BarcodeId { get; set; }
        /// <summary>
        /// 病人内部号
        /// </summary>
        public string PatientId { get; set; }
        /// <summary>
        /// 外部号
        /// </summary>
        public string IdHspOut { get; set; }
        /// <summary>
        /// 病人类型
        /// </summary>
        public short  PatientType { get; set; }
        /// <summary>
        ///病人科室
        /// </summary>
        public int PatientDep { get; set; }
        /// <summary>
        /// 开单医生操作员Id
        /// </summary>
        public long OpenId { get; set; }
        /// <summary>
        /// 开单时间
        /// </summary>
        public DateTime OpenTime { get; set; }
        /// <summary>
        /// 费用信息
        /// </summary>
        public string FeeInfo { get; set; }
        /// <summary>
        /// 采集科室
        /// </summary>
        public int CollectDep { get; set; }
        /// <summary>
        /// 采集人Id
        /// </summary>
        public long CollectId { get; set; }
    }

    /// <summary>
    /// 检验确认日志表
    /// </summary>
    public class InspConfirmLog  
    {
        /// <summary>
        /// Presets six numeric fields to -1 but, unlike the collect and deliver logs, leaves
        /// OperName, Content and OperaName null.
        /// </summary>
        public InspConfirmLog()
        {
            Id = -1;
            ApplyGroupId = -1;
            OperId = -1;
            ConfirmType = -1;
            OperaId = -1;
            OperaDepId = -1;
        }
        
        public long Id { get; set; }
        /// <summary>
        /// This log is keyed by ApplyGroupId, whereas InspCollectLog and InspDeliverLog are keyed
        /// by BarcodeId.
        /// </summary>
        public long ApplyGroupId { get; set; }
        /// <summary>
        /// Holds two operator sets, Oper* with CreateTime and Opera* with OperaTime and OperaDepId;
        /// nothing here relates one to the other.
        /// </summary>
        public string OperName { get; set; }
        public long OperId { get; set; }
        public DateTime CreateTime { get; set; }
        public string Content { get; set; }
        public short ConfirmType { get; set; }
        public DateTime OperaTime { get; set; }
        public string OperaName { get; set; }
        public long OperaId { get; set; }
        public int OperaDepId { get; set; }
    }

    /// <summary>
    /// 检验交接日志表
    /// </summary>
    public class InspDeliverLog  
    {
        /// <summary>
        /// Same presets as InspCollectLog, with DeliverType in place of CollectType.
        /// </summary>
        public InspDeliverLog()
        {
            Id = -1;
            OperName = "";
            OperId = -1;
            Content = "";
            DeliverType = -1;
            DepId = -1;
            BarcodeId = -1;
        }
        
        public long Id { get; set; }
        public string OperName { get; set; }
        public long OperId { get; set; }
        public DateTime CreateTime { get; set; }
        public string Content { get; set; }
        public short DeliverType { get; set; }
        public int DepId { get; set; }
        public long BarcodeId { get; set; }
    }

    /// <summary>
    /// 检验拒收提示表
    /// </summary>
    public class InspDeliverRefuse  
    {
        /// <summary>
        /// Presets Id and Status to -1 and the two code strings and Content to empty, so none of
        /// the strings is null on a new object.
        /// </summary>
        public InspDeliverRefuse()
        {
            Id = -1;
            WbCode = "";
            PyCode = "";
            Status = -1;
            Content = "";
        }
        
        /// <summary>
        /// Id is an int here but a long in GetInspDeliverRefuseByStatus, so copying that way widens
        /// and copying back needs a narrowing cast.
        /// </summary>
        public int Id { get; set; }
        public string WbCode { get; set; }
        public string PyCode { get; set; }
        public short Status { get; set; }
        public string Content { get; set; }
    }


    /// <summary>
    /// 拒收提示根据状态查询实体 Y2.0
    /// </summary>
    public class GetInspDeliverRefuseByStatus
    {
        /// <summary>
        /// Only Id is preset; the three strings stay null.
        /// </summary>
        public GetInspDeliverRefuseByStatus() 
        {
            Id = -1;
        }
        public long Id { get; set; }
        public string WbCode { get; set; }
        public string PyCode { get; set; }
        public string Content { get; set; }
    }


    #region RIS检验费用表
    /// <summary>
    /// 检验费用表
    /// </summary>
    public class InspFee  
    {
        /// <summary>
        /// Presets the numeric fields to -1 and InspPrice to decimal.MinusOne, so an unloaded price
        /// reads -1 rather than 0; FeeName, FeeSname, WbCode and PyCode stay null.
        /// </summary>
        public InspFee()
        {
            Id = -1;
            InspPrice = decimal.MinusOne;
            FeeType = -1;
            InspType = -1;
            Status = -1;
            PrintFlag = -1;
            SupportFree = -1;
            HspId = -1;
            SampleId = -1;
            FlagMaterial = -1;
            SingleRela = -1;
        }
        
        public long Id { get; set; }
        public string FeeName { get; set; }
        public string FeeSname { get; set; }
        public decimal InspPrice { get; set; }
        public short FeeType { get; set; }
        public short InspType { get; set; }
        public short Status { get; set; }
        public short PrintFlag { get; set; }
        public short SupportFree { get; set; }
        public string WbCode { get; set; }
        public string PyCode { get; set; }
        public int HspId { get; set; }
        public int SampleId { get; set; }
        public short FlagMaterial { get; set; }
        public short SingleRela { get; set; }
    }
    
    /// <summary>
    /// One sample option for a fee; it is the element type of the FeeSample lists in
    /// SearchInspFeeInfo and SearchInspDisFeeInfo.
    /// </summary>
    public class SearchInspFeeSampleInfo
    {
        public long FeeId { get; set; }

        public int SampleId { get; set; }

        public string Name { get; set; }

        public string WbCode { get; set; }

        public string PyCode { get; set; }
    }

    /// <summary>
    /// 根据条件查询提示费用信息
    /// </summary>
    public class SearchInspFeeInfo
    {
        /// <summary>
        /// Presets FeeId to -1 and InspPrice to decimal.MinusOne only; FeeSample stays null until
        /// assigned.
        /// </summary>
        public SearchInspFeeInfo()
        {
            FeeId = -1;
            InspPrice = decimal.MinusOne;
        }

        public long FeeId { get; set; }
        public string FeeName { get; set; }
        public string FeeSName { get; set; }
        public decimal InspPrice { get; set; }
        public string WbCode { get; set; }
        public string PyCode { get; set; }
        public string InspTypeName { get; set; }
        /// <summary>
        /// FeeSample is not created by the constructor, so it must be null-checked before
        /// enumeration; SampleId and SampleName below are separate single values, not taken from
        /// this list.
        /// </summary>
        public IList<SearchInspFeeSampleInfo> FeeSample { get; set; }
        public short InspType { get; set; }
        public int SampleId { get; set; }
        public string SampleName { get; set; }

        public string DictCode { get; set; }
    }

    /// <summary>
    /// 根据条件查询提示费用信息
    /// </summary>
    public class SearchInspDisFeeInfo
    {
        public long FeeId { get; set; }

        public string FeeName { get; set; }

        public decimal InspPrice { get; set; }

        public decimal DisPrice { get; set; }

        public string WbCode { get; set; }

        public string PyCode { get; set; }

        public string InspTypeName { get; set; }

        public IList<SearchInspFeeSampleInfo> FeeSample { get; set; }
        public short InspType { get; set; }
        public int SampleId { get; set; }
        public string SampleName { get; set; }

        public long ShareId { get; set; }

        /// <summary>
        /// Order is an int here but a string in ParameterSearchInspFeeInfo.
        /// </summary>
        public int Order { get; set; }

        public string DictCode { get; set; }
    }

    /// <summary>
    /// 根据字典项ID查找检验项目IDV2.0
    /// </summary>
    public class GetDictFeeIdByDictFeeId
    {
        /// <summary>
        /// Pairs one inspection fee id with one dictionary fee id; both are long and unset values
        /// read 0.
        /// </summary>
        public long InspFeeId { get; set; }

        public long DictFeeId { get; set; }
    }

    /// <summary>
    /// Filter bundle for fee searches; its list and array members are null until assigned.
    /// </summary>
    public class ParameterSearchInspFeeInfo
    {
        public List<int> InspType { get; set; }

        public List<int> TemplateId { get; set; }

        /// <summary>
        /// FeeType is an int array, while InspType and TemplateId are List&lt;int&gt;, so callers
        /// build them differently.
        /// </summary>
        public int[] FeeType { get; set; }

        public int HspId { get; set; }

        public int CenterHspId { get; set; }

        //0 查询所有默认
        //1 查询新增
        //2 只查询修改
        public int Check { get; set; }

        public IList<long> FeeId { get; set; }

        public string FeeName { get; set; }

        /// <summary>
        /// FeeId and NotFeeId are independent lists, and nothing here keeps an id out of both.
        /// </summary>
        public IList<long> NotFeeId { get; set; }

        public string PyFeeName { get; set; }

        public string WbFeeName { get; set; }

        public IList<long> DictFeeId { get; set; }

        public string DictCode { get; set; }

        public string Order { get; set; }
    }

    /// <summary>
    /// Flat fee, sample and department row; its sample fields have the same names as
    /// SearchSingleInspFeeSample and its hospital and department fields the same names as
    /// SearchSingleInspFeeDep, matching those constructors' parameters.
    /// </summary>
    public class SearchInspFeeDepSampleInfo
    {
        public long FeeId { get; set; }

        public int SampleId { get; set; }

        public string SampleName { get; set; }

        public string SampleWbCode { get; set; }

        public string SamplePyCode { get; set; }

        public int SampleFomartId { get; set; }

        public string SampleFomartName { get; set; }

        public int HspId { get; set; }

        public string HspName { get; set; }

        public int DepId { get; set; }

        public string DepName { get; set; }

        public string DepWbName { get; set; }

        public string DepPyName { get; set; }
    }
    public class SearchSingleInspFeeSample
    {
        /// <summary>
        /// There is no parameterless constructor, so all six values must be supplied to create an
        /// instance.
        /// </summary>
        public SearchSingleInspFeeSample(
         int SampleId,
         string SampleName,
         string SampleWbCode,
         string SamplePyCode,
         int SampleFomartId,
         string SampleFomartName)
        {
            this.SampleId = SampleId;
            this.SampleName = SampleName;
            this.SampleWbCode = SampleWbCode;
            this.SamplePyCode = SamplePyCode;
            this.SampleFomartId = SampleFomartId;
            this.SampleFomartName = SampleFomartName;
            // The Id is built once from two keys: SampleId 12 and SampleFomartId 3 give "12_3", so
            // one sample in two formats gets two distinct ids; setting either key later does not
            // refresh Id.
            Id = SampleId.ToString() + "_" + SampleFomartId.ToString();
        }

        /// <summary>
        /// Id has a public setter, so it can be overwritten and then no longer match the keys it
        /// was built from.
        /// </summary>
        public string Id { get; set; }
        public int SampleId { get; set; }

         public string SampleName { get; set; }

        public string SampleWbCode { get; set; }

        public string SamplePyCode { get; set; }

        public int SampleFomartId { get; set; }

        public string SampleFomartName { get; set; }
    }

    /// <summary>
    /// Fee search row that adds the hospital name and province; it has no price or numeric hospital
    /// id.
    /// </summary>
    public class SearchHspFeeInfo
    {
        public string WbCode { get; set; }

        public string PyCode { get; set; }

        public long FeeId { get; set; }

        public string FeeName { get; set; }

        public string HspName { get; set; }

        public string HspProvince { get; set; }
    }

    /// <summary>
    /// Carries InspFee's members except SingleRela, plus InspTypeName; it has no constructor, so
    /// unset numbers read 0, not InspFee's -1.
    /// </summary>
    public class GetInspFeeAllInfo
    {
        public long Id { get; set; }

        public string FeeName { get; set; }

        public string FeeSname { get; set; }

        public decimal InspPrice { get; set; }

        public short FeeType { get; set; }

        public short InspType { get; set; }

        public short Status { get; set; }

        public short PrintFlag { get; set; }

        public short SupportFree { get; set; }

        public string WbCode { get; set; }

        public string PyCode { get; set; }

        public int HspId { get; set; }

        public int SampleId { get; set; }

        public short FlagMaterial { get; set; }

        public string InspTypeName { get; set; }
    }

    public class SearchSingleInspFeeDep
    {
        /// <summary>
        /// Like the sample type, this needs all six values and has no parameterless constructor.
        /// </summary>
        public SearchSingleInspFeeDep(
         int HspId,
         string HspName,
         int DepId,
         string DepName,
         string DepWbName,
         string DepPyName)
        {
            this.HspId = HspId;
            this.HspName = HspName;
            this.DepId = DepId;
            this.DepName = DepName;
            this.DepWbName = DepWbName;
            this.DepPyName = DepPyName;
            // Id comes from DepId alone: DepId 45 gives "45", so the same DepId under two
            // different HspId values yields the same Id.
            Id = DepId.ToString();
        }

        public string Id { get; set; }

        public int HspId { get; set; }

        public string HspName { get; set; }

        public int DepId { get; set; }

        public string DepName { get; set; }

        public string DepWbName { get; set; }

        public string DepPyName { get; set; }
    }

    /// <summary>
    /// One fee together with its execution departments and sample options; if a deferred LINQ query
    /// is assigned to ExcuteDep or Sample, each enumeration runs it again.
    /// </summary>
    public class SearchSingleInspFee
    {
        public IEnumerable<SearchSingleInspFeeDep> ExcuteDep { get; set; }
        public IEnumerable<SearchSingleInspFeeSample> Sample { get; set; }

        public long Id { get; set; }
        public string FeeName { get; set; }
        public decimal InspPrice { get; set; }
        public short FeeType { get; set; }
        public short InspType { get; set; }
        public short Status { get; set; }
        public short PrintFlag { get; set; }
        public short SupportFree { get; set; }
        public int SampleId { get; set; }
    }

    /// <summary>
    /// 检验所有的费用 Y2.0
    /// </summary>
    public class AllInspFee
    {
        /// <summary>
        /// Only Id is preset to -1; the name and code strings stay null.
        /// </summary>
        public AllInspFee()
        {
            Id = -1;
        }

        /// <summary>
        /// 检验id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 检验名称 
        /// </summary>
        public string FeeName { get; set; }
        /// <summary>
        /// 五笔码 
        /// </summary>
        public string WbCode { get; set; }
        /// <summary>
        /// 拼音码 
        /// </summary>
        public string PyCode { get; set; }
    }

    
    /// <summary>
    /// 检验管理模板表
    /// </summary>
    public class InspFeeFeeTemplate  
    {
        /// <summary>
        /// Presets all four fields to -1; Status is a long here, while Status elsewhere in this
        /// file is a short.
        /// </summary>
        public InspFeeFeeTemplate()
        {
            Id = -1;
            TemplateId = -1;
            FeeId = -1;
            Status = -1;
        }
        
        public long Id { get; set; }
        public int TemplateId { get; set; }
        public long FeeId { get; set; }
        public long Status { get; set; }
    }


    /// <summary>
    /// 费用小组表
    /// </summary>
    public class InspFeeGroup  
    {
        /// <summary>
        /// Presets all four fields to -1, so an unassigned FeeId or DepGroup reads -1, not 0.
        /// </summary>
        public InspFeeGroup()
        {
            Id = -1;
            FeeId = -1;
            DepGroup = -1;
            Status = -1;
        }
        
        public long Id { get; set; }
        public long FeeId { get; set; }
        public long DepGroup { get; set; }
        public short Status { get; set; }
    }

    public class InspFeeGroupByDepId
    {
        /// <summary>
        /// Presets FeeId, DepId, DepGroup and Status to -1 but not HspId, which reads 0 when unset.
        /// </summary>
        public InspFeeGroupByDepId()
        {
            FeeId = -1;
            DepId = -1;
            DepGroup = -1;
            Status = -1;
        }

        public long FeeId { get; set; }
        public long DepGroup { get; set; }
        public int DepId { get; set; }
        public short Status { get; set; }
        public int HspId { get; set; }
    }

    /// <summary>
    /// 费用小组列表
    /// </summary>
    public class InspFeeGroupList
    {
        /// <summary>
        /// Carries display names in place of FeeId and DepGroup keys, so a row cannot be joined
        /// back to them from this shape alone.
        /// </summary>
        public long Id { get; set; }
        public short Status { get; set; }
        public string FeeName { get; set; }
        public string DepGroupName { get; set; }
    }
    #endregion
}
