using System;

namespace Data.Model
{
    public class InfoUser
    {
        public InfoUser()
        {
            Status = -1;
            Id = -1;
            DefaultDepId = -1;
            LoginLock = -1;
            LoginError = "";
            LastLogin = DateTime.Parse("2000-01-01 23:59:59.000");
            Session = "";
        }
        /// <summary>
        /// 客户号
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// 状态 0 停用 1 正常
        /// </summary>
        public Int16 Status { get; set; }
        /// <summary>
        /// 用户编号
        /// </summary>
        public Int64 Id { get; set; }
        /// <summary>
        /// 默认科室
        /// </summary>
        public int DefaultDepId { get; set; }
        /// <summary>
        /// 锁定状态
        /// </summary>
        public Int16 LoginLock { get; set; }
        /// <summary>
        /// 登陆错误时间
        /// </summary>
        public string LoginError { get; set; }
        /// <summary>
        /// 最后登陆时间
        /// </summary>
        public DateTime LastLogin { get; set; }
        /// <summary>
        /// 最后登陆时Session
        /// </summary>
        public string Session { get; set; }
    }
}
