/*
 * Builds the data set that holds a lab report's data: patient and header tables, microbiology
 * results at three levels, general results, HPV panels, images, pathology sections and eight
 * cell-count and staining tables. Each table is a nested class, created once by a get-only
 * property and registered with the set in the constructor. Twenty-one tables are untyped: each
 * gets a name and a comma-separated field list, and values are passed to it by position. The last
 * eight are typed. Each pairs a table with a row class whose string properties carry the cells.
 * Their rows come from the table's New…Row and are then added with Add…Row.
 */
using System.Data;

namespace RepData.Report
{
    /// <summary>
    /// 检验报告报表数据集（检验、微生物、骨髓、病理报告）
    /// </summary>
    public class ReportDataSet : DataSet
    {
        /// <summary>
        /// The constructor only names the set and registers tables. It defines no DataRelation, so
        /// fields that recur across tables, such as Id, GermId and MediId, are tied together only
        /// by whoever fills or reads the set.
        /// </summary>
        public ReportDataSet()
        {
            // DataSetName is the name the set carries; for example, WriteXml uses it as the root
            // element name.
            DataSetName = "ReportDataSet";
            // Property initializers run before this body, so every entry is the instance its
            // property returns, and the array order is the order the tables join the set. A new
            // table needs both a property and an entry here; a property left out of the array
            // yields a table that never belongs to this set. A DataTable can belong to only one
            // DataSet, and that holds because each property creates its own instance.
            Tables.AddRange(new DataTable[] { 患者信息, 患者其他信息, 外部条码, 微生物结果, 微生物细菌结果, 微生物药敏结果, 骨髓结果, 报告结果, 报告相关结果, 报告相关结果1, _HPV_高, _HPV_低, 图像结果, 其他信息, 动物其他信息, 病理信息, 临床病史, 组织病理学观察, 诊断结果, 分析和建议, 临床样本观察, 其他细胞, 化学染色, 单核细胞, 巨核细胞, 浆细胞, 淋巴细胞, 粒细胞系统, 红细胞系统 });
        }

        /// <summary>
        /// The properties are get-only with initializers, so a data set keeps the same 29 table
        /// objects for its whole life and callers cannot swap one out.
        /// </summary>
        public 患者信息DataTable 患者信息 { get; } = new 患者信息DataTable();
        public 患者其他信息DataTable 患者其他信息 { get; } = new 患者其他信息DataTable();
        public 外部条码DataTable 外部条码 { get; } = new 外部条码DataTable();
        public 微生物结果DataTable 微生物结果 { get; } = new 微生物结果DataTable();
        public 微生物细菌结果DataTable 微生物细菌结果 { get; } = new 微生物细菌结果DataTable();
        public 微生物药敏结果DataTable 微生物药敏结果 { get; } = new 微生物药敏结果DataTable();
        public 骨髓结果DataTable 骨髓结果 { get; } = new 骨髓结果DataTable();
        public 报告结果DataTable 报告结果 { get; } = new 报告结果DataTable();
        public 报告相关结果DataTable 报告相关结果 { get; } = new 报告相关结果DataTable();
        public 报告相关结果1DataTable 报告相关结果1 { get; } = new 报告相关结果1DataTable();
        /// <summary>
        /// Both HPV property names start with an underscore, like their table names; in this class,
        /// the name string each table passes to its base always equals its property name.
        /// </summary>
        public _HPV_高DataTable _HPV_高 { get; } = new _HPV_高DataTable();
        public _HPV_低DataTable _HPV_低 { get; } = new _HPV_低DataTable();
        public 图像结果DataTable 图像结果 { get; } = new 图像结果DataTable();
        public 其他信息DataTable 其他信息 { get; } = new 其他信息DataTable();
        public 动物其他信息DataTable 动物其他信息 { get; } = new 动物其他信息DataTable();
        public 病理信息DataTable 病理信息 { get; } = new 病理信息DataTable();
        public 临床病史DataTable 临床病史 { get; } = new 临床病史DataTable();
        public 组织病理学观察DataTable 组织病理学观察 { get; } = new 组织病理学观察DataTable();
        public 诊断结果DataTable 诊断结果 { get; } = new 诊断结果DataTable();
        public 分析和建议DataTable 分析和建议 { get; } = new 分析和建议DataTable();
        public 临床样本观察DataTable 临床样本观察 { get; } = new 临床样本观察DataTable();
        public 其他细胞DataTable 其他细胞 { get; } = new 其他细胞DataTable();
        public 化学染色DataTable 化学染色 { get; } = new 化学染色DataTable();
        public 单核细胞DataTable 单核细胞 { get; } = new 单核细胞DataTable();
        public 巨核细胞DataTable 巨核细胞 { get; } = new 巨核细胞DataTable();
        public 浆细胞DataTable 浆细胞 { get; } = new 浆细胞DataTable();
        public 淋巴细胞DataTable 淋巴细胞 { get; } = new 淋巴细胞DataTable();
        public 粒细胞系统DataTable 粒细胞系统 { get; } = new 粒细胞系统DataTable();
        public 红细胞系统DataTable 红细胞系统 { get; } = new 红细胞系统DataTable();

        public class 患者信息DataTable : ReportTable
        {
            /// <summary>
            /// This is the widest untyped table, with 46 names. Id is 18th (index 17), not first as
            /// in most tables here. InspNameName, CheckNameName and SendNameName sit apart from
            /// InspName, CheckName and SendName, so anyone building the values array has to count
            /// positions against this string, not group values by meaning.
            /// </summary>
            public 患者信息DataTable() : base("患者信息", "PatientName,Sex,Age,SampleName,TemplateNumber,DepName,BedNo,IdHspOut,Diagnosis,ApplyDocName,CreateTime,ReportTime,InspNameName,CheckNameName,CommentContent,PatientType,MachineName,Id,SignTime,InspName,CheckName,ApplyDocSign,FeeName,ApplyTime,CollectName,CollectTime,Surface,Skill,PatientId,IdCard,SampleFomartName,SendNameName,SendName,DeliverName,DeliverTime,Phi,Allergy,Pmh,Family,TotalScoreComments,TotalScore,UpI,UpII,DownI,DownII,Count") { }
            /// <summary>
            /// The params array goes to AddValues unchanged, and the DataRow it returns is passed
            /// back. This method checks neither the count nor the types, and callers may pass
            /// values inline or as one prebuilt object[].
            /// </summary>
            public DataRow Add患者信息Row(params object[] Values) { return AddValues(Values); }
        }
        public class 患者其他信息DataTable : ReportTable
        {
            /// <summary>
            /// Five fields and no Id, so nothing in this table ties its rows to a particular report
            /// Id.
            /// </summary>
            public 患者其他信息DataTable() : base("患者其他信息", "PatientIdCard,PatientPhone,History,Remarks,SampleStatus") { }
            public DataRow Add患者其他信息Row(params object[] Values) { return AddValues(Values); }
        }
        public class 外部条码DataTable : ReportTable
        {
            /// <summary>
            /// Only two fields, Barcode and RelBarcode; the separate ExternalBarcode field lives in
            /// 其他信息 instead.
            /// </summary>
            public 外部条码DataTable() : base("外部条码", "Barcode,RelBarcode") { }
            public DataRow Add外部条码Row(params object[] Values) { return AddValues(Values); }
        }
        public class 微生物结果DataTable : ReportTable
        {
            /// <summary>
            /// The microbiology tables form three levels by their fields. This one has Id, 微生物细菌结果
            /// adds GermId, and 微生物药敏结果 adds MediId. One result Id can therefore appear on many
            /// germ rows, and one Id with GermId on many drug rows, and nothing in the set enforces
            /// these links.
            /// </summary>
            public 微生物结果DataTable() : base("微生物结果", "Id,报告性质,GermResult,MicrobePurpose,PrintMicrobe,MachineGroupName,MachineBarcode") { }
            public DataRow Add微生物结果Row(params object[] Values) { return AddValues(Values); }
        }
        public class 微生物细菌结果DataTable : ReportTable
        {
            /// <summary>
            /// GermIndex, GermMediSum and DangerFlag are plain fields; this table derives none of
            /// them, so the caller sets each value.
            /// </summary>
            public 微生物细菌结果DataTable() : base("微生物细菌结果", "Id,GermId,GermMediSum,DangerFlag,MediResult,GermAmount,GermName,GermEngName,GermIndex") { }
            public DataRow Add微生物细菌结果Row(params object[] Values) { return AddValues(Values); }
        }
        public class 微生物药敏结果DataTable : ReportTable
        {
            /// <summary>
            /// Fourteen fields. Method and TheMethod are separate entries, as are Description and
            /// CommentContent, so each similar pair needs its own value at its own position.
            /// </summary>
            public 微生物药敏结果DataTable() : base("微生物药敏结果", "Id,GermId,MediId,TheMethod,CommentContent,MediResult,Method,MediName,MediEngName,TestResult,MediIndex,Bound,Description,Paper") { }
            public DataRow Add微生物药敏结果Row(params object[] Values) { return AddValues(Values); }
        }
        public class 骨髓结果DataTable : ReportTable
        {
            /// <summary>
            /// Four fields: Id, GroupName, MarrowDec and BloodDec; the per-cell counts live in the
            /// typed tables at the end of the file instead.
            /// </summary>
            public 骨髓结果DataTable() : base("骨髓结果", "Id,GroupName,MarrowDec,BloodDec") { }
            public DataRow Add骨髓结果Row(params object[] Values) { return AddValues(Values); }
        }
        public class 报告结果DataTable : ReportTable
        {
            /// <summary>
            /// Thirty-one names. The first six come before Id, then the same six reappear with a 2
            /// suffix. From ResultState on, each name is followed directly by its 2 twin. One row
            /// therefore carries two result entries side by side, while Id appears only once.
            /// </summary>
            public 报告结果DataTable() : base("报告结果", "Index,ItemEname,ItemName,Result,Bound,ItemUnit,Id,Index2,ItemEname2,ItemName2,Result2,Bound2,ItemUnit2,ResultState,ResultState2,MethodName,MethodName2,ItemDes,ItemDes2,Remarks,Remarks2,GroupName,GroupName2,GroupOrder,GroupOrder2,ScoreComments,ScoreComments2,ScopeDescription,ScopeDescription2,Knowledge,Knowledge2") { }
            public DataRow Add报告结果Row(params object[] Values) { return AddValues(Values); }
        }
        public class 报告相关结果DataTable : ReportTable
        {
            /// <summary>
            /// Two fields, Id and ItemInfo, with none of the per-item columns of 报告结果.
            /// </summary>
            public 报告相关结果DataTable() : base("报告相关结果", "Id,ItemInfo") { }
            public DataRow Add报告相关结果Row(params object[] Values) { return AddValues(Values); }
        }
        public class 报告相关结果1DataTable : ReportTable
        {
            /// <summary>
            /// Twelve fields, and unlike 报告结果 none has a 2 twin. OrderIndex takes the place of
            /// Index and Unit of ItemUnit. ItemEName is spelled with a capital N, and Id comes last
            /// rather than seventh.
            /// </summary>
            public 报告相关结果1DataTable() : base("报告相关结果1", "OrderIndex,ItemEName,ItemName,Result,Bound,Unit,Describe,MethodName,Description,Remarks,GroupName,Id") { }
            public DataRow Add报告相关结果1Row(params object[] Values) { return AddValues(Values); }
        }
        public class _HPV_高DataTable : ReportTable
        {
            /// <summary>
            /// Eighteen fields, each a P followed by a number, and no Id field.
            /// </summary>
            public _HPV_高DataTable() : base("_HPV_高", "P16,P18,P26,P31,P33,P35,P39,P45,P51,P52,P53,P56,P58,P59,P66,P68,P73,P82") { }
            public DataRow Add_HPV_高Row(params object[] Values) { return AddValues(Values); }
        }
        public class _HPV_低DataTable : ReportTable
        {
            /// <summary>
            /// Ten fields in the same P-number form; none of them shares a name with the 18 in
            /// _HPV_高.
            /// </summary>
            public _HPV_低DataTable() : base("_HPV_低", "P6,P11,P40,P42,P43,P44,P54,P61,P81,P83") { }
            public DataRow Add_HPV_低Row(params object[] Values) { return AddValues(Values); }
        }
        public class 图像结果DataTable : ReportTable
        {
            /// <summary>
            /// Eleven fields: Id and ten image slots, Image0 to Image9, so one row holds at most
            /// ten images. Unlike the pathology image tables below, it has no Count or ImageName
            /// fields.
            /// </summary>
            public 图像结果DataTable() : base("图像结果", "Id,Image0,Image1,Image2,Image3,Image4,Image5,Image6,Image7,Image8,Image9") { }
            public DataRow Add图像结果Row(params object[] Values) { return AddValues(Values); }
        }
        public class 其他信息DataTable : ReportTable
        {
            /// <summary>
            /// This table is separate from ApprovalDataSet's 其他信息: it is a different nested type
            /// with its own ten fields, including ImageCount and ExternalBarcode.
            /// </summary>
            public 其他信息DataTable() : base("其他信息", "HspName,DepDom,Province,SendProvince,SendHospital,ExternalBarcode,ImageCount,IntermediateHospital,SendCity,Dealers") { }
            public DataRow Add其他信息Row(params object[] Values) { return AddValues(Values); }
        }
        public class 动物其他信息DataTable : ReportTable
        {
            /// <summary>
            /// Five fields for contact and pet details, again with no Id.
            /// </summary>
            public 动物其他信息DataTable() : base("动物其他信息", "Email,Phone,PetType,PetBreedType,PetOwnerName") { }
            public DataRow Add动物其他信息Row(params object[] Values) { return AddValues(Values); }
        }
        public class 病理信息DataTable : ReportTable
        {
            /// <summary>
            /// Eleven fields, with Id eighth: the text sections History through Reference come
            /// before it and the doctor fields follow.
            /// </summary>
            public 病理信息DataTable() : base("病理信息", "Layout,History,Sample,Organization,Diagnosis,Analysis,Reference,Id,PathologyApplyPrint,DoctorName,Doctor") { }
            public DataRow Add病理信息Row(params object[] Values) { return AddValues(Values); }
        }
        public class 临床病史DataTable : ReportTable
        {
            /// <summary>
            /// The five tables from here to 临床样本观察 take the same 22-name list: Id, Image0 to
            /// Image9, Count, then ImageName0 to ImageName9. Each ImageN thus has an ImageNameN
            /// with the same number, and a row holds at most ten images. A change to this layout
            /// has to be made in all five strings.
            /// </summary>
            public 临床病史DataTable() : base("临床病史", "Id,Image0,Image1,Image2,Image3,Image4,Image5,Image6,Image7,Image8,Image9,Count,ImageName0,ImageName1,ImageName2,ImageName3,ImageName4,ImageName5,ImageName6,ImageName7,ImageName8,ImageName9") { }
            public DataRow Add临床病史Row(params object[] Values) { return AddValues(Values); }
        }
        public class 组织病理学观察DataTable : ReportTable
        {
            public 组织病理学观察DataTable() : base("组织病理学观察", "Id,Image0,Image1,Image2,Image3,Image4,Image5,Image6,Image7,Image8,Image9,Count,ImageName0,ImageName1,ImageName2,ImageName3,ImageName4,ImageName5,ImageName6,ImageName7,ImageName8,ImageName9") { }
            public DataRow Add组织病理学观察Row(params object[] Values) { return AddValues(Values); }
        }
        public class 诊断结果DataTable : ReportTable
        {
            public 诊断结果DataTable() : base("诊断结果", "Id,Image0,Image1,Image2,Image3,Image4,Image5,Image6,Image7,Image8,Image9,Count,ImageName0,ImageName1,ImageName2,ImageName3,ImageName4,ImageName5,ImageName6,ImageName7,ImageName8,ImageName9") { }
            public DataRow Add诊断结果Row(params object[] Values) { return AddValues(Values); }
        }
        public class 分析和建议DataTable : ReportTable
        {
            public 分析和建议DataTable() : base("分析和建议", "Id,Image0,Image1,Image2,Image3,Image4,Image5,Image6,Image7,Image8,Image9,Count,ImageName0,ImageName1,ImageName2,ImageName3,ImageName4,ImageName5,ImageName6,ImageName7,ImageName8,ImageName9") { }
            public DataRow Add分析和建议Row(params object[] Values) { return AddValues(Values); }
        }
        public class 临床样本观察DataTable : ReportTable
        {
            /// <summary>
            /// This is the last of the five tables that share the 22-name image layout.
            /// </summary>
            public 临床样本观察DataTable() : base("临床样本观察", "Id,Image0,Image1,Image2,Image3,Image4,Image5,Image6,Image7,Image8,Image9,Count,ImageName0,ImageName1,ImageName2,ImageName3,ImageName4,ImageName5,ImageName6,ImageName7,ImageName8,ImageName9") { }
            public DataRow Add临床样本观察Row(params object[] Values) { return AddValues(Values); }
        }
        /// <summary>
        /// The eight tables from here on are typed. Each base receives a name and a row factory but
        /// no field list, so in this file their fields are described only by the row class's
        /// properties.
        /// </summary>
        public class 其他细胞DataTable : ReportTable<其他细胞Row>
        {
            /// <summary>
            /// The lambda's parameter, named key, is the DataRowBuilder the row constructor needs.
            /// This lambda is the only place in the file that calls that internal constructor, and
            /// each typed table repeats the pattern with its own row class.
            /// </summary>
            public 其他细胞DataTable() : base("其他细胞", key => new 其他细胞Row(key)) { }
            /// <summary>
            /// Rows have to come from here rather than from new, because the constructor needs a
            /// DataRowBuilder and System.Data offers no public way to create one. The returned row
            /// is filled through its properties and then added with Add其他细胞Row.
            /// </summary>
            public 其他细胞Row New其他细胞Row() { return NewTypedRow(); }
            /// <summary>
            /// Returns nothing, unlike the untyped Add…Row methods, which return the DataRow built
            /// from their values.
            /// </summary>
            public void Add其他细胞Row(其他细胞Row Row) { AddTypedRow(Row); }
        }
        /// <summary>
        /// It has 73 string properties. There is 报告ID, then fourteen cell kinds, each with X, S, P
        /// and F variants (56 properties). Five single fields follow (HGB, PLT, WBC, RBC, RC), then
        /// five totals each with a P twin, and finally 血片有核细胞.
        /// </summary>
        public class 其他细胞Row : ReportRow
        {
            /// <summary>
            /// Being internal keeps construction inside this assembly; together with
            /// DataRowBuilder, that leaves the table's factory as the route by which rows are made.
            /// </summary>
            internal 其他细胞Row(DataRowBuilder Builder) : base(Builder) { }
            /// <summary>
            /// Every property has the same accessor pair and passes no field name or index. Each
            /// value, even a count, is read and written as a string, so a caller needing numbers
            /// has to parse them.
            /// </summary>
            public string 报告ID { get { return G(); } set { S(value); } } public string 原始血细胞X { get { return G(); } set { S(value); } } public string 原始血细胞S { get { return G(); } set { S(value); } } public string 原始血细胞P { get { return G(); } set { S(value); } }
            public string 原始血细胞F { get { return G(); } set { S(value); } } public string 组织细胞X { get { return G(); } set { S(value); } } public string 组织细胞S { get { return G(); } set { S(value); } } public string 组织细胞P { get { return G(); } set { S(value); } }
            public string 组织细胞F { get { return G(); } set { S(value); } } public string 组织嗜碱细胞X { get { return G(); } set { S(value); } } public string 组织嗜碱细胞S { get { return G(); } set { S(value); } } public string 组织嗜碱细胞P { get { return G(); } set { S(value); } }
            public string 组织嗜碱细胞F { get { return G(); } set { S(value); } } public string 分类不明确X { get { return G(); } set { S(value); } } public string 分类不明确S { get { return G(); } set { S(value); } } public string 分类不明确P { get { return G(); } set { S(value); } }
            public string 分类不明确F { get { return G(); } set { S(value); } } public string _粒系_红系X { get { return G(); } set { S(value); } } public string _粒系_红系S { get { return G(); } set { S(value); } } public string _粒系_红系P { get { return G(); } set { S(value); } }
            /// <summary>
            /// HGB, PLT, WBC, RBC and RC break the four-suffix pattern with one property each.
            /// </summary>
            public string _粒系_红系F { get { return G(); } set { S(value); } } public string HGB { get { return G(); } set { S(value); } } public string PLT { get { return G(); } set { S(value); } } public string WBC { get { return G(); } set { S(value); } }
            public string RBC { get { return G(); } set { S(value); } } public string RC { get { return G(); } set { S(value); } } public string 网状细胞X { get { return G(); } set { S(value); } } public string 网状细胞S { get { return G(); } set { S(value); } }
            public string 网状细胞P { get { return G(); } set { S(value); } } public string 网状细胞F { get { return G(); } set { S(value); } } public string 内皮细胞X { get { return G(); } set { S(value); } } public string 内皮细胞S { get { return G(); } set { S(value); } }
            public string 内皮细胞P { get { return G(); } set { S(value); } } public string 内皮细胞F { get { return G(); } set { S(value); } } public string 巨核细胞X { get { return G(); } set { S(value); } } public string 巨核细胞S { get { return G(); } set { S(value); } }
            /// <summary>
            /// From _吞噬细胞_骨髓_ on, each group declares S before X, the reverse of the groups above;
            /// each of these cell kinds still has the same four suffixes.
            /// </summary>
            public string 巨核细胞P { get { return G(); } set { S(value); } } public string 巨核细胞F { get { return G(); } set { S(value); } } public string _吞噬细胞_骨髓_S { get { return G(); } set { S(value); } } public string _吞噬细胞_骨髓_X { get { return G(); } set { S(value); } }
            public string _吞噬细胞_骨髓_P { get { return G(); } set { S(value); } } public string _吞噬细胞_骨髓_F { get { return G(); } set { S(value); } } public string 组织嗜酸细胞S { get { return G(); } set { S(value); } } public string 组织嗜酸细胞X { get { return G(); } set { S(value); } }
            public string 组织嗜酸细胞P { get { return G(); } set { S(value); } } public string 组织嗜酸细胞F { get { return G(); } set { S(value); } } public string 脂肪细胞S { get { return G(); } set { S(value); } } public string 脂肪细胞X { get { return G(); } set { S(value); } }
            public string 脂肪细胞P { get { return G(); } set { S(value); } } public string 脂肪细胞F { get { return G(); } set { S(value); } } public string 肿瘤细胞S { get { return G(); } set { S(value); } } public string 肿瘤细胞X { get { return G(); } set { S(value); } }
            public string 肿瘤细胞P { get { return G(); } set { S(value); } } public string 肿瘤细胞F { get { return G(); } set { S(value); } } public string 分裂细胞S { get { return G(); } set { S(value); } } public string 分裂细胞X { get { return G(); } set { S(value); } }
            public string 分裂细胞P { get { return G(); } set { S(value); } } public string 分裂细胞F { get { return G(); } set { S(value); } } public string 退化细胞S { get { return G(); } set { S(value); } } public string 退化细胞X { get { return G(); } set { S(value); } }
            /// <summary>
            /// The closing totals come in pairs, a field and the same name with a P suffix, rather
            /// than in groups of four.
            /// </summary>
            public string 退化细胞P { get { return G(); } set { S(value); } } public string 退化细胞F { get { return G(); } set { S(value); } } public string 骨髓有核细胞总数 { get { return G(); } set { S(value); } } public string 骨髓有核细胞总数P { get { return G(); } set { S(value); } }
            public string 血片白细胞数 { get { return G(); } set { S(value); } } public string 血片白细胞数P { get { return G(); } set { S(value); } } public string 骨髓片有核细胞数 { get { return G(); } set { S(value); } } public string 骨髓片有核细胞数P { get { return G(); } set { S(value); } }
            public string 粒系总数 { get { return G(); } set { S(value); } } public string 粒系总数P { get { return G(); } set { S(value); } } public string 红系总数 { get { return G(); } set { S(value); } } public string 红系总数P { get { return G(); } set { S(value); } }
            /// <summary>
            /// This is the only closing total without a P twin.
            /// </summary>
            public string 血片有核细胞 { get { return G(); } set { S(value); } }
        }
        /// <summary>
        /// It is typed like the others, but its row has no X/S/P/F groups: 14 string properties,
        /// 报告ID followed by thirteen single fields.
        /// </summary>
        public class 化学染色DataTable : ReportTable<化学染色Row>
        {
            public 化学染色DataTable() : base("化学染色", key => new 化学染色Row(key)) { }
            public 化学染色Row New化学染色Row() { return NewTypedRow(); }
            public void Add化学染色Row(化学染色Row Row) { AddTypedRow(Row); }
        }
        public class 化学染色Row : ReportRow
        {
            internal 化学染色Row(DataRowBuilder Builder) : base(Builder) { }
            public string 报告ID { get { return G(); } set { S(value); } } public string NAP积分值 { get { return G(); } set { S(value); } } public string NAP阳性率 { get { return G(); } set { S(value); } } public string POX反应 { get { return G(); } set { S(value); } }
            public string PAS反应 { get { return G(); } set { S(value); } } public string 细胞内铁 { get { return G(); } set { S(value); } } public string 细胞外铁 { get { return G(); } set { S(value); } } public string NAE反应 { get { return G(); } set { S(value); } }
            public string _NAE_NaF反应 { get { return G(); } set { S(value); } } public string NAP阳性指数 { get { return G(); } set { S(value); } } public string POX阳性率 { get { return G(); } set { S(value); } } public string POX阳性指数 { get { return G(); } set { S(value); } }
            public string PAS阳性率 { get { return G(); } set { S(value); } } public string PAS阳性指数 { get { return G(); } set { S(value); } }
        }
        public class 单核细胞DataTable : ReportTable<单核细胞Row>
        {
            public 单核细胞DataTable() : base("单核细胞", key => new 单核细胞Row(key)) { }
            public 单核细胞Row New单核细胞Row() { return NewTypedRow(); }
            public void Add单核细胞Row(单核细胞Row Row) { AddTypedRow(Row); }
        }
        /// <summary>
        /// 13 properties: 报告ID and three cell kinds, each with four suffixes.
        /// </summary>
        public class 单核细胞Row : ReportRow
        {
            internal 单核细胞Row(DataRowBuilder Builder) : base(Builder) { }
            public string 报告ID { get { return G(); } set { S(value); } } public string 原始单核细胞X { get { return G(); } set { S(value); } } public string 原始单核细胞S { get { return G(); } set { S(value); } } public string 原始单核细胞P { get { return G(); } set { S(value); } }
            public string 原始单核细胞F { get { return G(); } set { S(value); } } public string 幼稚单核细胞X { get { return G(); } set { S(value); } } public string 幼稚单核细胞S { get { return G(); } set { S(value); } } public string 幼稚单核细胞P { get { return G(); } set { S(value); } }
            public string 幼稚单核细胞F { get { return G(); } set { S(value); } } public string 成熟单核细胞X { get { return G(); } set { S(value); } } public string 成熟单核细胞S { get { return G(); } set { S(value); } } public string 成熟单核细胞P { get { return G(); } set { S(value); } }
            public string 成熟单核细胞F { get { return G(); } set { S(value); } }
        }
        public class 巨核细胞DataTable : ReportTable<巨核细胞Row>
        {
            public 巨核细胞DataTable() : base("巨核细胞", key => new 巨核细胞Row(key)) { }
            public 巨核细胞Row New巨核细胞Row() { return NewTypedRow(); }
            public void Add巨核细胞Row(巨核细胞Row Row) { AddTypedRow(Row); }
        }
        /// <summary>
        /// 24 properties: 报告ID, five cell kinds with X, S, P and F (20 properties), then three
        /// single fields. The 巨核细胞 group inside 其他细胞Row is a separate set of properties on a
        /// different row class.
        /// </summary>
        public class 巨核细胞Row : ReportRow
        {
            internal 巨核细胞Row(DataRowBuilder Builder) : base(Builder) { }
            public string 报告ID { get { return G(); } set { S(value); } } public string 原始巨核细胞X { get { return G(); } set { S(value); } } public string 原始巨核细胞S { get { return G(); } set { S(value); } } public string 原始巨核细胞P { get { return G(); } set { S(value); } }
            public string 原始巨核细胞F { get { return G(); } set { S(value); } } public string 幼稚巨核细胞X { get { return G(); } set { S(value); } } public string 幼稚巨核细胞S { get { return G(); } set { S(value); } } public string 幼稚巨核细胞P { get { return G(); } set { S(value); } }
            public string 幼稚巨核细胞F { get { return G(); } set { S(value); } } public string 颗粒型巨核细胞X { get { return G(); } set { S(value); } } public string 颗粒型巨核细胞S { get { return G(); } set { S(value); } } public string 颗粒型巨核细胞P { get { return G(); } set { S(value); } }
            public string 颗粒型巨核细胞F { get { return G(); } set { S(value); } } public string 产板型巨核细胞X { get { return G(); } set { S(value); } } public string 产板型巨核细胞S { get { return G(); } set { S(value); } } public string 产板型巨核细胞P { get { return G(); } set { S(value); } }
            public string 产板型巨核细胞F { get { return G(); } set { S(value); } } public string 裸核型巨核细胞X { get { return G(); } set { S(value); } } public string 裸核型巨核细胞S { get { return G(); } set { S(value); } } public string 裸核型巨核细胞P { get { return G(); } set { S(value); } }
            public string 裸核型巨核细胞F { get { return G(); } set { S(value); } } public string 成熟有血小板巨核细胞 { get { return G(); } set { S(value); } } public string 成熟无血小板巨核细胞 { get { return G(); } set { S(value); } } public string 巨核细胞全片数 { get { return G(); } set { S(value); } }
        }
        public class 浆细胞DataTable : ReportTable<浆细胞Row>
        {
            public 浆细胞DataTable() : base("浆细胞", key => new 浆细胞Row(key)) { }
            public 浆细胞Row New浆细胞Row() { return NewTypedRow(); }
            public void Add浆细胞Row(浆细胞Row Row) { AddTypedRow(Row); }
        }
        /// <summary>
        /// Same shape as 单核细胞Row: 报告ID plus three kinds with four suffixes each, 13 properties.
        /// </summary>
        public class 浆细胞Row : ReportRow
        {
            internal 浆细胞Row(DataRowBuilder Builder) : base(Builder) { }
            public string 报告ID { get { return G(); } set { S(value); } } public string 原始浆细胞X { get { return G(); } set { S(value); } } public string 原始浆细胞S { get { return G(); } set { S(value); } } public string 原始浆细胞P { get { return G(); } set { S(value); } }
            public string 原始浆细胞F { get { return G(); } set { S(value); } } public string 幼稚浆细胞X { get { return G(); } set { S(value); } } public string 幼稚浆细胞S { get { return G(); } set { S(value); } } public string 幼稚浆细胞P { get { return G(); } set { S(value); } }
            public string 幼稚浆细胞F { get { return G(); } set { S(value); } } public string 成熟浆细胞X { get { return G(); } set { S(value); } } public string 成熟浆细胞S { get { return G(); } set { S(value); } } public string 成熟浆细胞P { get { return G(); } set { S(value); } }
            public string 成熟浆细胞F { get { return G(); } set { S(value); } }
        }
        public class 淋巴细胞DataTable : ReportTable<淋巴细胞Row>
        {
            public 淋巴细胞DataTable() : base("淋巴细胞", key => new 淋巴细胞Row(key)) { }
            public 淋巴细胞Row New淋巴细胞Row() { return NewTypedRow(); }
            public void Add淋巴细胞Row(淋巴细胞Row Row) { AddTypedRow(Row); }
        }
        /// <summary>
        /// One group more than 浆细胞Row: four kinds with four suffixes each, plus 报告ID, for 17
        /// properties.
        /// </summary>
        public class 淋巴细胞Row : ReportRow
        {
            internal 淋巴细胞Row(DataRowBuilder Builder) : base(Builder) { }
            public string 报告ID { get { return G(); } set { S(value); } } public string 原始淋巴细胞X { get { return G(); } set { S(value); } } public string 原始淋巴细胞S { get { return G(); } set { S(value); } } public string 原始淋巴细胞P { get { return G(); } set { S(value); } }
            public string 原始淋巴细胞F { get { return G(); } set { S(value); } } public string 幼稚淋巴细胞X { get { return G(); } set { S(value); } } public string 幼稚淋巴细胞S { get { return G(); } set { S(value); } } public string 幼稚淋巴细胞P { get { return G(); } set { S(value); } }
            public string 幼稚淋巴细胞F { get { return G(); } set { S(value); } } public string 成熟淋巴细胞X { get { return G(); } set { S(value); } } public string 成熟淋巴细胞S { get { return G(); } set { S(value); } } public string 成熟淋巴细胞P { get { return G(); } set { S(value); } }
            public string 成熟淋巴细胞F { get { return G(); } set { S(value); } } public string 异形淋巴细胞X { get { return G(); } set { S(value); } } public string 异形淋巴细胞S { get { return G(); } set { S(value); } } public string 异形淋巴细胞P { get { return G(); } set { S(value); } }
            public string 异形淋巴细胞F { get { return G(); } set { S(value); } }
        }
        public class 粒细胞系统DataTable : ReportTable<粒细胞系统Row>
        {
            public 粒细胞系统DataTable() : base("粒细胞系统", key => new 粒细胞系统Row(key)) { }
            public 粒细胞系统Row New粒细胞系统Row() { return NewTypedRow(); }
            public void Add粒细胞系统Row(粒细胞系统Row Row) { AddTypedRow(Row); }
        }
        /// <summary>
        /// The largest group table: 14 cell kinds with four suffixes each, plus 报告ID, gives 57
        /// properties, all in X, S, P, F order.
        /// </summary>
        public class 粒细胞系统Row : ReportRow
        {
            internal 粒细胞系统Row(DataRowBuilder Builder) : base(Builder) { }
            public string 报告ID { get { return G(); } set { S(value); } } public string 原始粒细胞X { get { return G(); } set { S(value); } } public string 原始粒细胞S { get { return G(); } set { S(value); } } public string 原始粒细胞P { get { return G(); } set { S(value); } }
            public string 原始粒细胞F { get { return G(); } set { S(value); } } public string 早幼粒细胞X { get { return G(); } set { S(value); } } public string 早幼粒细胞S { get { return G(); } set { S(value); } } public string 早幼粒细胞P { get { return G(); } set { S(value); } }
            public string 早幼粒细胞F { get { return G(); } set { S(value); } } public string 中性中幼粒细胞X { get { return G(); } set { S(value); } } public string 中性中幼粒细胞S { get { return G(); } set { S(value); } } public string 中性中幼粒细胞P { get { return G(); } set { S(value); } }
            public string 中性中幼粒细胞F { get { return G(); } set { S(value); } } public string 中性晚幼粒细胞X { get { return G(); } set { S(value); } } public string 中性晚幼粒细胞S { get { return G(); } set { S(value); } } public string 中性晚幼粒细胞P { get { return G(); } set { S(value); } }
            public string 中性晚幼粒细胞F { get { return G(); } set { S(value); } } public string 中性杆状核粒细胞X { get { return G(); } set { S(value); } } public string 中性杆状核粒细胞S { get { return G(); } set { S(value); } } public string 中性杆状核粒细胞P { get { return G(); } set { S(value); } }
            public string 中性杆状核粒细胞F { get { return G(); } set { S(value); } } public string 中性分叶核粒细胞X { get { return G(); } set { S(value); } } public string 中性分叶核粒细胞S { get { return G(); } set { S(value); } } public string 中性分叶核粒细胞P { get { return G(); } set { S(value); } }
            public string 中性分叶核粒细胞F { get { return G(); } set { S(value); } } public string 嗜酸晚幼粒细胞X { get { return G(); } set { S(value); } } public string 嗜酸晚幼粒细胞S { get { return G(); } set { S(value); } } public string 嗜酸晚幼粒细胞P { get { return G(); } set { S(value); } }
            public string 嗜酸晚幼粒细胞F { get { return G(); } set { S(value); } } public string 嗜酸中幼粒细胞X { get { return G(); } set { S(value); } } public string 嗜酸中幼粒细胞S { get { return G(); } set { S(value); } } public string 嗜酸中幼粒细胞P { get { return G(); } set { S(value); } }
            public string 嗜酸中幼粒细胞F { get { return G(); } set { S(value); } } public string 嗜酸杆状核粒细胞X { get { return G(); } set { S(value); } } public string 嗜酸杆状核粒细胞S { get { return G(); } set { S(value); } } public string 嗜酸杆状核粒细胞P { get { return G(); } set { S(value); } }
            public string 嗜酸杆状核粒细胞F { get { return G(); } set { S(value); } } public string 嗜酸分叶核粒细胞X { get { return G(); } set { S(value); } } public string 嗜酸分叶核粒细胞S { get { return G(); } set { S(value); } } public string 嗜酸分叶核粒细胞P { get { return G(); } set { S(value); } }
            public string 嗜酸分叶核粒细胞F { get { return G(); } set { S(value); } } public string 嗜碱分叶核粒细胞X { get { return G(); } set { S(value); } } public string 嗜碱分叶核粒细胞S { get { return G(); } set { S(value); } } public string 嗜碱分叶核粒细胞P { get { return G(); } set { S(value); } }
            public string 嗜碱分叶核粒细胞F { get { return G(); } set { S(value); } } public string 嗜碱杆状核粒细胞X { get { return G(); } set { S(value); } } public string 嗜碱杆状核粒细胞S { get { return G(); } set { S(value); } } public string 嗜碱杆状核粒细胞P { get { return G(); } set { S(value); } }
            public string 嗜碱杆状核粒细胞F { get { return G(); } set { S(value); } } public string 嗜碱中幼粒细胞X { get { return G(); } set { S(value); } } public string 嗜碱中幼粒细胞S { get { return G(); } set { S(value); } } public string 嗜碱中幼粒细胞P { get { return G(); } set { S(value); } }
            public string 嗜碱中幼粒细胞F { get { return G(); } set { S(value); } } public string 嗜碱晚幼粒细胞X { get { return G(); } set { S(value); } } public string 嗜碱晚幼粒细胞S { get { return G(); } set { S(value); } } public string 嗜碱晚幼粒细胞P { get { return G(); } set { S(value); } }
            public string 嗜碱晚幼粒细胞F { get { return G(); } set { S(value); } }
        }
        public class 红细胞系统DataTable : ReportTable<红细胞系统Row>
        {
            public 红细胞系统DataTable() : base("红细胞系统", key => new 红细胞系统Row(key)) { }
            public 红细胞系统Row New红细胞系统Row() { return NewTypedRow(); }
            public void Add红细胞系统Row(红细胞系统Row Row) { AddTypedRow(Row); }
        }
        /// <summary>
        /// 29 properties: 报告ID and seven cell kinds, each with the four suffixes in X, S, P, F
        /// order.
        /// </summary>
        public class 红细胞系统Row : ReportRow
        {
            internal 红细胞系统Row(DataRowBuilder Builder) : base(Builder) { }
            public string 报告ID { get { return G(); } set { S(value); } } public string 原始红细胞X { get { return G(); } set { S(value); } } public string 原始红细胞S { get { return G(); } set { S(value); } } public string 原始红细胞P { get { return G(); } set { S(value); } }
            public string 原始红细胞F { get { return G(); } set { S(value); } } public string 早幼红细胞X { get { return G(); } set { S(value); } } public string 早幼红细胞S { get { return G(); } set { S(value); } } public string 早幼红细胞P { get { return G(); } set { S(value); } }
            public string 早幼红细胞F { get { return G(); } set { S(value); } } public string 中幼红细胞X { get { return G(); } set { S(value); } } public string 中幼红细胞S { get { return G(); } set { S(value); } } public string 中幼红细胞P { get { return G(); } set { S(value); } }
            public string 中幼红细胞F { get { return G(); } set { S(value); } } public string 晚幼红细胞X { get { return G(); } set { S(value); } } public string 晚幼红细胞S { get { return G(); } set { S(value); } } public string 晚幼红细胞P { get { return G(); } set { S(value); } }
            public string 晚幼红细胞F { get { return G(); } set { S(value); } } public string 巨早幼红细胞X { get { return G(); } set { S(value); } } public string 巨早幼红细胞S { get { return G(); } set { S(value); } } public string 巨早幼红细胞P { get { return G(); } set { S(value); } }
            public string 巨早幼红细胞F { get { return G(); } set { S(value); } } public string 巨中幼红细胞X { get { return G(); } set { S(value); } } public string 巨中幼红细胞S { get { return G(); } set { S(value); } } public string 巨中幼红细胞P { get { return G(); } set { S(value); } }
            public string 巨中幼红细胞F { get { return G(); } set { S(value); } } public string 巨晚幼红细胞X { get { return G(); } set { S(value); } } public string 巨晚幼红细胞S { get { return G(); } set { S(value); } } public string 巨晚幼红细胞P { get { return G(); } set { S(value); } }
            public string 巨晚幼红细胞F { get { return G(); } set { S(value); } }
        }
    }
}
