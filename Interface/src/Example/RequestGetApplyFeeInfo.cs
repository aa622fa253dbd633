/*
 * Defines three query bodies for looking up items by the applying hospital, with an example
 * provider for each that fills it with fixed values. The first filters by inspection types, a name
 * plus PyFeeName and WbFeeName text, Ids to exclude and a share Id. The second fetches a list of
 * FeeId values. The third matches by inspection types and one name.
 */
using System.Collections.Generic;

namespace Interface.Example
{
    class RequestGetApplyFeeInfoExample : IExamplesProvider
    {
        public object GetExamples()
        {
            // The example sets ShareId to -1, meaning no share restriction, leaves the three text
            // filters empty, and gives NotFeeId as an empty list rather than null.
            return new RequestGetApplyFeeInfo { CenterHspId = 1, ApplyHspId = 2, InspType = new List<int> { 1 }, FeeName = "", NotFeeId = new List<long>(), PyFeeName = "", WbFeeName = "", ShareId = -1 };
        }
    }
    class RequestGetMultipleApplyFeeInfoExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestGetMultipleApplyFeeInfo { CenterHspId = 1, ApplyHspId = 2, FeeId = new List<long> { 1001 } };
        }
    }
    class RequestGetMultipleApplyFeeInfoByTypeAndNameExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestGetMultipleApplyFeeInfoByTypeAndName { ApplyHspId = 2, InspType = new List<int> { 1 }, FeeName = "血常规" };
        }
    }

    /// <summary>
    /// 获取送检项目信息
    /// </summary>
    public class RequestGetApplyFeeInfo
    {
        public int CenterHspId { get; set; }
        public int ApplyHspId { get; set; }
        /// <summary>检验类型</summary>
        public List<int> InspType { get; set; }
        public string FeeName { get; set; }
        /// <summary>排除的医嘱</summary>
        public IList<long> NotFeeId { get; set; }
        public string PyFeeName { get; set; }
        public string WbFeeName { get; set; }
        /// <summary>共管 Id，-1 不限</summary>
        public long ShareId { get; set; }
    }
    /// <summary>
    /// 查询多个项目信息
    /// </summary>
    public class RequestGetMultipleApplyFeeInfo
    {
        public int CenterHspId { get; set; }
        public int ApplyHspId { get; set; }
        /// <summary>
        /// The example passes one Id, but the list can carry any number of items to fetch in one
        /// call.
        /// </summary>
        public IList<long> FeeId { get; set; }
    }
    /// <summary>
    /// 按检验类型与名称匹配项目
    /// </summary>
    public class RequestGetMultipleApplyFeeInfoByTypeAndName
    {
        /// <summary>
        /// Unlike the other two queries, this one carries no CenterHspId.
        /// </summary>
        public int ApplyHspId { get; set; }
        public List<int> InspType { get; set; }
        public string FeeName { get; set; }
    }
}
