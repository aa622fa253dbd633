/*
 * Describes a cuvette with its grid size, number, icebox, status and note; the constructor sets
 * defaults so unset fields are told apart from 0.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// TatCuvette实体类
    /// </summary>
    public class TatCuvette
    {

        /// <summary>
        /// Sets every field except CreateTime to -1 or an empty string.
        /// </summary>
        public TatCuvette()
        {
            Id = -1;
            CuveName = "";
            LineNum = -1;
            ColumnNum = -1;
            Number = "";
            IceboxId = -1;
            ProfId = -1;
            Status = -1;
            Note = "";
            RelationStatus = -1;
        }

        public  Int64  Id { get; set; }
        public  String  CuveName { get; set; }
        public  Int16  LineNum { get; set; }
        public  Int16  ColumnNum { get; set; }
        public  String  Number { get; set; }
        public  Int32  IceboxId { get; set; }
        public  Int32  ProfId { get; set; }
        public  Int16  Status { get; set; }
        public  String  Note { get; set; }
        /// <summary>
        /// CreateTime is not set by the constructor, so it starts at DateTime.MinValue.
        /// </summary>
        public  DateTime  CreateTime { get; set; }
        public  Int16  RelationStatus { get; set; }
    }
}
