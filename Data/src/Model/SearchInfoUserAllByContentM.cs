using System;

namespace Data.Model
{
    public class SearchInfoUserAllByContentM
    {
        public SearchInfoUserAllByContentM()
        {
            Status = -1;
            Id = -1;            
        }
        /// <summary>
        /// 用户组名称多个
        /// </summary>
        public string WgpNames { get; set; }
        /// <summary>
        /// 用户组Id多个
        /// </summary>
        public string WgpIds { get; set; }
        /// <summary>
        /// 用户科室名称多个
        /// </summary>
        public string DepNames { get; set; }
        /// <summary>
        /// 用户科室Id多个
        /// </summary>
        public string DepIds { get; set; }
        /// <summary>
        /// 用户登录名
        /// </summary>
        public string LogName { get; set; }
        /// <summary>
        /// 用户真实姓名
        /// </summary>
        public string RealName { get; set; }
        /// <summary>
        /// 状态 0 停用 1 正常
        /// </summary>
        public Int16 Status { get; set; }
        /// <summary>
        /// 状态名称
        /// </summary>
        public string  StatusName { get; set; }
        /// <summary>
        /// 用户编号
        /// </summary>
        public Int64 Id { get; set; }
        public string ImgeSign { get; set; }
        /// <summary>
        /// 头像
        /// </summary>
        public string HeadImg { get; set; }
        /// <summary>
        /// 工号
        /// </summary>
        public string JobNumber{ get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public Int16 Sex { get; set; }
        /// <summary>
        /// 性别名称
        /// </summary>
        public string SexName { get; set; }
        /// <summary>
        /// 五笔码
        /// </summary>
        public string WbCode { get; set; }
        /// <summary>
        /// 拼音码
        /// </summary>
        public string PyCode { get; set; }
        /// <summary>
        /// 联系电话
        /// </summary>
        public string Contact { get; set; }
        /// <summary>
        /// 权限等级
        /// </summary>
        public Int16 JobLevel { get; set; }
        /// <summary>
        /// 权限等级显示名称
        /// </summary>
        public string JobLevelName { get; set; }
        /// <summary>
        /// 默认科室
        /// </summary>
        public int DefaultDepId { get; set; }
        /// <summary>
        /// 电子邮箱
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// 锁定状态
        /// </summary>
        public Int16 LoginLock { get; set; }
    }
}
