/*
 * Builds DataTable subclasses for report data. The untyped table takes its columns from a
 * comma-separated name list and types every column as object. The generic table types a string
 * column for each property declared on the row type, and it creates rows through a supplied
 * factory so that NewRow returns that row type. Row properties read and write the column that has
 * their own name.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;

namespace RepData
{
    /// <summary>
    /// 报表数据集的表：列由列名串（值表，列为 object）或行类型的属性（强类型行）给出
    /// </summary>
    public class ReportTable : DataTable
    {
        public ReportTable(string Name, string Columns) : base(Name)
        {
            // Pieces are not trimmed, so "a, b" yields a column named " b". A repeated name makes
            // DataTable throw.
            foreach (string c in Columns.Split(','))
            {
                this.Columns.Add(c, typeof(object));
            }
        }

        /// <summary>按列顺序添加一行，值可少于列数</summary>
        protected DataRow AddValues(object[] Values)
        {
            // Missing trailing values take column defaults, but more values than columns makes
            // DataTable throw.
            return Rows.Add(Values);
        }
    }

    /// <summary>
    /// 强类型行：属性按名称读写同名列
    /// </summary>
    public abstract class ReportRow : DataRow
    {
        protected ReportRow(DataRowBuilder Builder) : base(Builder) { }
        /// <summary>
        /// CallerMemberName supplies the calling property's name as the column. A DBNull cell reads
        /// back as null because of the "as string" cast.
        /// </summary>
        protected string G([CallerMemberName] string Column = null) { return this[Column] as string; }
        /// <summary>
        /// Null is stored as DBNull.Value, which G then reads back as null.
        /// </summary>
        protected void S(string Value, [CallerMemberName] string Column = null) { this[Column] = (object)Value ?? DBNull.Value; }
    }

    /// <summary>
    /// 强类型行的表，列取自 TRow 的 string 属性
    /// </summary>
    public class ReportTable<TRow> : DataTable where TRow : ReportRow
    {
        private readonly Func<DataRowBuilder, TRow> create;

        public ReportTable(string Name, Func<DataRowBuilder, TRow> Create) : base(Name)
        {
            create = Create;
            // Only properties declared on TRow itself qualify, which leaves out DataRow's
            // inherited ones such as Table and ItemArray. Each column is typed string whatever the
            // property type.
            foreach (var p in typeof(TRow).GetProperties().Where(key => key.DeclaringType == typeof(TRow)))
            {
                Columns.Add(p.Name, typeof(string));
            }
        }

        protected override Type GetRowType() { return typeof(TRow); }
        /// <summary>
        /// DataTable calls this from NewRow, so the factory stored above decides the concrete row;
        /// the cast in NewTypedRow depends on it.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder Builder) { return create(Builder); }
        protected TRow NewTypedRow() { return (TRow)NewRow(); }
        protected void AddTypedRow(TRow Row) { Rows.Add(Row); }
    }
}
