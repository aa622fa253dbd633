/*
 * Builds the data set behind the barcode print reports with five tables. Each table is a nested
 * ReportTable subclass, given its name and a comma-separated field list. A get-only property
 * creates each table once per data set, and the constructor registers it. Each Add…Row method
 * passes its values unchanged to AddValues and returns the resulting DataRow.
 */
using System.Data;

namespace RepData.PrintBarcode
{
    /// <summary>
    /// 条码单报表数据集（院内条码单、检验中心-条码单）
    /// </summary>
    public class PrintBarcodeDataSet : DataSet
    {
        public PrintBarcodeDataSet()
        {
            DataSetName = "PrintBarcodeDataSet";
            // A new table needs both a property and an entry in this array, because the
            // constructor is the only place tables join the set.
            Tables.AddRange(new DataTable[] { 患者基本信息, 申请信息, 医院信息, _申请_仪器组合, 条码预打印 });
        }

        public 患者基本信息DataTable 患者基本信息 { get; } = new 患者基本信息DataTable();
        public 申请信息DataTable 申请信息 { get; } = new 申请信息DataTable();
        public 医院信息DataTable 医院信息 { get; } = new 医院信息DataTable();
        public _申请_仪器组合DataTable _申请_仪器组合 { get; } = new _申请_仪器组合DataTable();
        public 条码预打印DataTable 条码预打印 { get; } = new 条码预打印DataTable();

        public class 患者基本信息DataTable : ReportTable
        {
            public 患者基本信息DataTable() : base("患者基本信息", "PatientName,Sex,SampleId,IdCard,Remarks,Age,PatientType,Diagnosis,OperateName,DepName,OpenTime,IdHspOut,BedNo,BarcodeId,SupportFree,FastFlag,IdHspOut2,PatientId,HspId,Blank,ApplyDoc,PetTypeName,BreedTypeName,DealersName") { }
            public DataRow Add患者基本信息Row(params object[] Values) { return AddValues(Values); }
        }
        public class 申请信息DataTable : ReportTable
        {
            public 申请信息DataTable() : base("申请信息", "Id,SampleId,IdHspOut,SampleName,SampleFomartName,FeeNames,Barcode,BarcodeType,TubeName,BarcodeImage,RelBarcode") { }
            public DataRow Add申请信息Row(params object[] Values) { return AddValues(Values); }
        }
        public class 医院信息DataTable : ReportTable
        {
            public 医院信息DataTable() : base("医院信息", "Name,Province,Id") { }
            public DataRow Add医院信息Row(params object[] Values) { return AddValues(Values); }
        }
        public class _申请_仪器组合DataTable : ReportTable
        {
            public _申请_仪器组合DataTable() : base("_申请_仪器组合", "Barcode,ProfName,GroupNames,Num,MachineName") { }
            public DataRow Add_申请_仪器组合Row(params object[] Values) { return AddValues(Values); }
        }
        public class 条码预打印DataTable : ReportTable
        {
            /// <summary>
            /// Barcode and BarcodeType repeat up to four times per row. The first pair lists the
            /// type before the barcode, and pairs two to four list the barcode first, so positional
            /// values have to follow this string exactly.
            /// </summary>
            public 条码预打印DataTable() : base("条码预打印", "Blank,BarcodeType,Barcode,Barcode2,BarcodeType2,Barcode3,BarcodeType3,Barcode4,BarcodeType4,Blank2,HspName") { }
            public DataRow Add条码预打印Row(params object[] Values) { return AddValues(Values); }
        }
    }
}
