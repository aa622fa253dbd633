/*
 * Describes a tag with its save type, number date, running number, rule and hospital.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// TatTag实体类
    /// </summary>
    public class TatTag
    {

        public TatTag()
        {
            Id = -1;
            Name = "";
            SaveType = -1;
            // NumDate gets a fixed parsed timestamp rather than DateTime.MinValue, and
            // DateTime.Parse runs each time an instance is built.
            NumDate = DateTime.Parse("2000-01-01 23:59:59.000");
            Number = -1;
            Rule = "";
            HspId = -1;
        }

        public  Int64  Id { get; set; }
        public  String  Name { get; set; }
        public  Int16  SaveType { get; set; }
        public  DateTime  NumDate { get; set; }
        public  Int64  Number { get; set; }
        public  String  Rule { get; set; }
        public  Int32  HspId { get; set; }
    }
}
