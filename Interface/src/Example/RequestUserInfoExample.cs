/*
 * Two user request shapes for querying or saving a user, each paired with an examples provider
 * that returns a default instance for Swashbuckle. The shapes hold login credentials, a profile,
 * contact details, a job level and number, linked department ids and an update flag. The hospital
 * variant differs only by adding Email and HspId, so both classes must be changed together when a
 * shared field changes.
 */
using System.Collections.Generic;
using System.Web;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
using Swashbuckle.Swagger.Annotations;

namespace Interface.Example
{
    /// <summary>
    /// 用户信息Example
    /// </summary>
    class RequestUserInfoExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestUserInfo();
        }
    }
    /// <summary>
    /// 用户信息Example
    /// </summary>
    class RequestUserInfoWithHspExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestUserInfoWithHsp();
        }
    }
    #region 查询或保存用户参数
    /// <summary>
    /// 查询或保存用户参数
    /// </summary>
    public class RequestUserInfo
    {
        public string RelUserId { get; set; }//关联用户Id
        public string LoginName { get; set; }//登录名
        /// <summary>
        /// The password travels as a plain string property inside the request body.
        /// </summary>
        public string PassWord { get; set; }//登录密码
        public short Status { get; set; }//状态
        public string Name { get; set; }//用户名字
        public short Sex { get; set; }//性别
        public string Contact { get; set; }//联系电话
        public string HeadImg { get; set; }//头像
        public short JobLevel { get; set; }//职位
        /// <summary>
        /// A user can link to several departments by id. In the default example this list is null,
        /// not empty.
        /// </summary>
        public IList<string> RelDepId { set; get; }//关联科室Id
        public string ImgeSign { get; set; }//电子签章
        public string JobNumber { set; get; }//工号
        /// <summary>
        /// Short flag that stays 0 in the sample, like Status, Sex and JobLevel.
        /// </summary>
        public short Update { set; get; }//更新标志
    }
    /// <summary>
    /// 查询或保存用户参数
    /// </summary>
    public class RequestUserInfoWithHsp
    {
        public string RelUserId { get; set; }//关联用户Id
        public string LoginName { get; set; }//登录名
        public string PassWord { get; set; }//登录密码
        public short Status { get; set; }//状态
        public string Name { get; set; }//用户名字
        public short Sex { get; set; }//性别
        public string Contact { get; set; }//联系电话
        /// <summary>
        /// Email appears only in this variant, not in RequestUserInfo.
        /// </summary>
        public string Email { get; set; }//电子邮箱
        public string HeadImg { get; set; }//头像
        public short JobLevel { get; set; }//职位
        public IList<string> RelDepId { set; get; }//关联科室Id
        public string ImgeSign { get; set; }//电子签章
        public string JobNumber { set; get; }//工号
        public short Update { set; get; }//更新标志
        /// <summary>
        /// The hospital id comes in as an int field, which the base user shape lacks.
        /// </summary>
        public int HspId { get; set; }//医院Id
    }
    #endregion
}
