/*
 * Defines the request bodies for uploading dictionary entries, plus example providers that each
 * build one filled instance. Every request pairs a RelHspId and a short Type with an Info list,
 * and each item carries a RelId and a Name. The three request classes have the same members, as do
 * the three item classes; they differ only in type, so a change to one shape is not carried to the
 * others.
 */
using System.Collections.Generic;

namespace Interface.Example
{
    class RequestDictInfoExample : IExamplesProvider
    {
        /// <summary>
        /// Each call builds a new object holding one Info entry, so no caller shares or mutates
        /// another caller's example.
        /// </summary>
        public object GetExamples()
        {
            return new RequestDictInfo { RelHspId = "1001", Type = 1, Info = new List<DictInfo> { new DictInfo { RelId = "S01", Name = "血清" } } };
        }
    }
    class RequestBaseInfoExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestBaseInfo { RelHspId = "1001", Type = 1, Info = new List<BaseInfo> { new BaseInfo { RelId = "G01", Name = "大肠埃希菌" } } };
        }
    }
    class RequestComplexInfoExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestComplexInfo { RelHspId = "1001", Type = 1, Info = new List<ComplexInfo> { new ComplexInfo { RelId = "C01", Name = "肠杆菌科" } } };
        }
    }

    /// <summary>
    /// 上传科室、项目、样本字典
    /// </summary>
    public class RequestDictInfo
    {
        /// <summary>关联医院 Id</summary>
        public string RelHspId { get; set; }
        /// <summary>字典类型</summary>
        public short Type { get; set; }
        /// <summary>
        /// Holds every entry uploaded under this one RelHspId and Type; nothing in the class
        /// rejects a null list, an empty list or repeated RelId values.
        /// </summary>
        public List<DictInfo> Info { get; set; }
    }
    /// <summary>
    /// 微生物字典信息 Type=1 菌字典 Type=2 药字典 Type=3 通用字母字典 Type=4 过敏源字典
    /// </summary>
    public class RequestBaseInfo
    {
        public string RelHspId { get; set; }
        public short Type { get; set; }
        public List<BaseInfo> Info { get; set; }
    }
    /// <summary>
    /// 微生物组合字典信息
    /// </summary>
    public class RequestComplexInfo
    {
        public string RelHspId { get; set; }
        public short Type { get; set; }
        public List<ComplexInfo> Info { get; set; }
    }
    /// <summary>字典对照项</summary>
    public class DictInfo
    {
        /// <summary>外部 Id</summary>
        public string RelId { get; set; }
        public string Name { get; set; }
    }
    public class BaseInfo
    {
        public string RelId { get; set; }
        public string Name { get; set; }
    }
    public class ComplexInfo
    {
        public string RelId { get; set; }
        public string Name { get; set; }
    }
}
