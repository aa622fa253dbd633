/*
 * Pairs a small Id/Key/Status record with an equality comparer that counts two records as equal
 * when their Key alone matches. Distinct, GroupBy or a HashSet given ComparerMethod therefore
 * keeps one record per Key, whatever its Id or Status.
 */
namespace Data.Common
{
    /// <summary>
    /// 比较器类 (Key 为关联Id, 如申请Id/报告条码Id; cf. ComparerMV2)
    /// </summary>
    public class ComparerM
    {
        public ComparerM()
        {
        }
        public ComparerM(long Key, int Status, long Id)
        {
            this.Id = Id;
            this.Key = Key;
            this.Status = Status;
        }
        public long Id { get; set; }

        public long Key { get; set; }

        public int Status { get; set; }
    }

    /// <summary>
    /// 比较方法 (按 Key 比较)
    /// </summary>
    public class ComparerMethod : System.Collections.Generic.IEqualityComparer<ComparerM>
    {
        public bool Equals(ComparerM x, ComparerM y)
        {
            // Both arguments are dereferenced, so neither may be null here, although GetHashCode
            // accepts null.
            return x.Key == y.Key;
        }

        public int GetHashCode(ComparerM obj)
        {
            if (obj == null)
            {
                return 0;
            }
            return obj.Key.GetHashCode();
        }
    }
}
