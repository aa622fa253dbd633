/*
 * Defines small data-holding types for comparing items, paging queries and search filters.
 * ComparerMV2 and ComparerMV3 carry a Key with an Id and Status (ComparerMV3 also has Other).
 * Their matching comparers treat two items as equal only by Key, so passing one to Distinct, a
 * HashSet or a Dictionary collapses items that share a Key even when their other fields differ.
 * PageKey, PageContent and SearchWbAndPyCode are plain property bags with no behaviour of their
 * own.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using IBatisNet.DataMapper.Configuration;
using Data.DAO;

namespace Data.Common
{
    /// <summary>
    /// 比较器类
    /// </summary>
    public class ComparerMV2
    {

        public ComparerMV2()
        {

        }
        public ComparerMV2(string Key, int Status, long Id)
        {
            this.Id = Id;
            this.Key = Key;
            this.Status = Status;

        }
        public long Id { get; set; }

        public string Key { get; set; }

        public int Status { get; set; }
    }

    /// <summary>
    /// 比较方法
    /// </summary>
    public class ComparerMethodV2 : System.Collections.Generic.IEqualityComparer<ComparerMV2>
    {
        /// <summary>
        /// Compares Key alone, so ("A", 1, 5) and ("A", 2, 9) count as equal even though Status and
        /// Id differ.
        /// </summary>
        public bool Equals(ComparerMV2 x, ComparerMV2 y)
        {
            return x.Key == y.Key;
        }

        /// <summary>
        /// The hash comes from Key only, which keeps it consistent with Equals. Items that Equals
        /// treats as the same always land in the same bucket. A null object hashes to 0.
        /// </summary>
        public int GetHashCode(ComparerMV2 obj)
        {
            if (obj == null)
            {
                return 0;
            }
            return obj.Key.GetHashCode();
        }
    }
    /// <summary>
    /// 比较器类
    /// </summary>
    public class ComparerMV3
    {

        public ComparerMV3()
        {

        }
        public ComparerMV3(string Key, int Status, long Id, string Other)
        {
            this.Id = Id;
            this.Key = Key;
            this.Status = Status;
            this.Other = Other;
        }
        public long Id { get; set; }

        public string Key { get; set; }

        public int Status { get; set; }
        public string Other { get; set; }

    }
    /// <summary>
    /// 比较方法
    /// </summary>
    public class ComparerMethodV3 : System.Collections.Generic.IEqualityComparer<ComparerMV3>
    {
        /// <summary>
        /// Applies the same Key-only rule as ComparerMethodV2, so Other is ignored along with Id
        /// and Status.
        /// </summary>
        public bool Equals(ComparerMV3 x, ComparerMV3 y)
        {
            return x.Key == y.Key;
        }

        /// <summary>
        /// Hashes on Key only, matching Equals. A null object hashes to 0.
        /// </summary>
        public int GetHashCode(ComparerMV3 obj)
        {
            if (obj == null)
            {
                return 0;
            }
            return obj.Key.GetHashCode();
        }
    }
    /// <summary>
    /// 单表查询的分页查询
    /// </summary>
    public class PageKey
    {
        public long Id
        {
            get;
            set;
        }
        public int RowNumber
        {
            get;
            set;
        }

    }

    /// <summary>
    /// 单表查询的分页查询(含其他Id参数)
    /// </summary>
    public class PageKey<T>
    {
        public long Id
        {
            get;
            set;
        }
        public int RowNumber
        {
            get;
            set;
        }
        /// <summary>
        /// Carries an extra typed value next to Id and RowNumber, so one key object can hold a
        /// further query parameter of any type.
        /// </summary>
        public T Key
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 分页查询返回结果类
    /// </summary>
    public class PageContent
    {
        /// <summary>
        /// 结果集
        /// </summary>
        public object rows
        {
            get;
            set;
        }
        /// <summary>
        /// 总记录数
        /// </summary>
        public int total
        {
            get;
            set;
        }
    }


    /// <summary>
    /// 分页查询返回结果类
    /// </summary>
    public class PageContent<T>
    {
        /// <summary>
        /// 结果集
        /// </summary>
        public IList<T> rows
        {
            // Nothing here links total to rows.Count. Both values are set separately by whoever
            // fills the object.
            get;
            set;
        }
        /// <summary>
        /// 总记录数
        /// </summary>
        public int total
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 模糊查询Dto
    /// </summary>
    public class SearchWbAndPyCode
    {
        /// <summary>
        /// WB码
        /// </summary>
        public string WbCode
        {
            get;
            set;
        }
        /// <summary>
        /// PY码
        /// </summary>
        public string PyCode
        {
            get;
            set;
        }
        public int Id
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }
        public string EngName
        {
            get;
            set;
        }



    }  

}
