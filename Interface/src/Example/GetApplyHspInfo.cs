using System.Collections.Generic;
using System.Web;

namespace Interface.Example
{
    public class GetApplyHspInfo
    {
        /// <summary>
        /// Max	最大接受条码数量
        /// </summary>
        public string Max { get; set; }
        /// <summary>
        /// Rule	条码规则
        /// </summary>
        public string Rule { get; set; }
        /// <summary>
        /// 病人类型
        /// </summary>
        public int PatientType { get; set; }
        /// <summary>
        /// DepDocInfo	科室医生信息
        /// </summary>
        public IList<GetApplyDepInfo> DepDocInfo { get; set; }
        /// <summary>
        /// BusinessInfo	业务人员信息
        /// </summary>
        public IList<GetBusinessInfo> BusinessInfo { get; set; }
    }

    /// <summary>
    /// DepDocInfo	科室信息
    /// </summary>
    public class GetApplyDepInfo
    {
        /// <summary>
        /// DepWbCode	科室五笔码
        /// </summary>
        public string DepWbCode { get; set; }
        /// <summary>
        /// 科室首拼码
        /// </summary>
        public string DepPyCode { get; set; }
        /// <summary>
        /// DepName	科室名称
        /// </summary>
        public string DepName { get; set; }
        /// <summary>
        /// DepId	科室ID
        /// </summary>
        public int DepId { get; set; }
        /// <summary>
        /// 医生信息
        /// </summary>
        public IList<GetApplyDocInfo> DocInfo { get; set; }
    }

    /// <summary>
    /// 医生信息
    /// </summary>
    public class GetApplyDocInfo
    {
        /// <summary>
        /// 医生科室首拼
        /// </summary>
        public string DocPyCode { get; set; }
        /// <summary>
        /// 医生科室五笔
        /// </summary>
        public string DocWbCode { get; set; }
        /// <summary>
        /// DocName	医生名称
        /// </summary>
        public string DocName { get; set; }
        /// <summary>
        /// DocId	医生ID
        /// </summary>
        public long DocId { get; set; }
    }

    /// <summary>
    /// BusinessInfo
    /// </summary>
    public class GetBusinessInfo
    {
        /// <summary>
        /// WbCode	五笔
        /// </summary>
        public string WbCode { get; set; }
        /// <summary>
        /// PyCode	首拼
        /// </summary>
        public string PyCode { get; set; }
        /// <summary>
        /// UserName	业务人员名称
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// UserId	业务人员ID
        /// </summary>
        public long UserId { get; set; }
    }
}
