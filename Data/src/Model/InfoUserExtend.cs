using System;

namespace Data.Model
{
    public class InfoUserExtend
    {
        public InfoUserExtend()
        {
            UserId = -1;
            Sex = -1;
            JobLevel = -1;
            Email = "";
        }
        /// <summary>
        /// 真实姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 科室名称
        /// </summary>
        public string DepName { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public Int64 UserId { get; set; }
        /// <summary>
        /// 签名备注
        /// </summary>
        public string ImgeSign { get; set; }
        /// <summary>
        /// 头像
        /// </summary>
        public string HeadImg { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public Int16 Sex { get; set; }
        /// <summary>
        /// 工号
        /// </summary>
        public string JobNumber { get; set; }
        /// <summary>
        /// 五笔码
        /// </summary>
        public string WbCode { get; set; }
        /// <summary>
        /// 拼音码
        /// </summary>
        public string PyCode { get; set; }
        /// <summary>
        /// 联系方式
        /// </summary>
        public string Contact { get; set; }
        /// <summary>
        /// 工作等级
        /// </summary>
        public Int16 JobLevel { get; set; }
        /// <summary>
        /// 电子邮箱
        /// </summary>
        public string Email { get; set; }        
    }
}
