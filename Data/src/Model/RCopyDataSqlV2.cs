/*
 * Pairs an int Num with a SingleSql string. Both keep their default values until set.
 */
namespace Data.Model {
    public class RCopyDataSqlV2 {
        public int Num { get; set; }
        public string SingleSql { get; set; }
    }
}
