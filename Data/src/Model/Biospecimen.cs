namespace Data.Model
{
    /// <summary>
    /// 标本采集质控 (Biospecimen.*)
    /// </summary>
    public class Biospecimen
    {
        /// <summary>Id</summary>
        public long Id { get; set; }
        /// <summary>质控编号</summary>
        public long QcId { get; set; }
        /// <summary>质控项目Id</summary>
        public int IdQci { get; set; }
        /// <summary>质控项目名称</summary>
        public string QciName { get; set; }
        /// <summary>质控类型</summary>
        public int QcsType { get; set; }
        /// <summary>医院Id</summary>
        public int IdHsp { get; set; }
        /// <summary>省份Id</summary>
        public int ProvinceId { get; set; }
        /// <summary>医院等级</summary>
        public int HspGrade { get; set; }
        /// <summary>是否认可</summary>
        public int IsAccred { get; set; }
        /// <summary>发布时间</summary>
        public string PubTime { get; set; }
        /// <summary>结果值</summary>
        public string Value { get; set; }
    }
}
