/*
 * Defines the sample dictionary query, filtered by SampleName, PySampleName and a SampleId list,
 * with AddFomart 0 or 1. The example provider sends an empty Id list rather than null.
 */
using System.Collections.Generic;

namespace Interface.Example
{
    class RequestSampleInfoExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestSampleInfo { SampleName = "血清", PySampleName = "", AddFomart = 0, SampleId = new List<int>() };
        }
    }

    /// <summary>
    /// 样本字典查询
    /// </summary>
    public class RequestSampleInfo
    {
        public string SampleName { get; set; }
        /// <summary>拼音码</summary>
        public string PySampleName { get; set; }
        /// <summary>是否带样本性状 0 否 1 是</summary>
        public short AddFomart { get; set; }
        public IList<int> SampleId { get; set; }
    }
}
