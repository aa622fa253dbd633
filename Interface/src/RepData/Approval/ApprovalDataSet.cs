/*
 * Builds the data set for the receipt report with three tables. Each table is a nested ReportTable
 * subclass created once by a get-only property and added to the set in the constructor. Each
 * Add…Row method forwards positional values to AddValues.
 */
using System.Data;

namespace RepData.Approval
{
    /// <summary>
    /// 票据单报表数据集
    /// </summary>
    public class ApprovalDataSet : DataSet
    {
        public ApprovalDataSet()
        {
            DataSetName = "ApprovalDataSet";
            // Property initializers run before this body, so the array holds the same table
            // instances the properties return.
            Tables.AddRange(new DataTable[] { 其他信息, 标本信息, 医嘱信息 });
        }

        public 其他信息DataTable 其他信息 { get; } = new 其他信息DataTable();
        public 标本信息DataTable 标本信息 { get; } = new 标本信息DataTable();
        public 医嘱信息DataTable 医嘱信息 { get; } = new 医嘱信息DataTable();

        public class 其他信息DataTable : ReportTable
        {
            public 其他信息DataTable() : base("其他信息", "PrintName,TypeName") { }
            public DataRow Add其他信息Row(params object[] Values) { return AddValues(Values); }
        }
        public class 标本信息DataTable : ReportTable
        {
            public 标本信息DataTable() : base("标本信息", "PatientName,Barcode,IdHspOut,RegisterTime") { }
            public DataRow Add标本信息Row(params object[] Values) { return AddValues(Values); }
        }
        public class 医嘱信息DataTable : ReportTable
        {
            public 医嘱信息DataTable() : base("医嘱信息", "FeeName,Price,DisPrice,Discount,PriceCn,DisPriceCn,Barcode,ApprovalDis") { }
            public DataRow Add医嘱信息Row(params object[] Values) { return AddValues(Values); }
        }
    }
}
