/*
 * Department record with hospital and department link ids, a name, an address, a contact and ward
 * fields, plus type, status and update flags. Its examples provider gives Swashbuckle a default
 * instance.
 */
using System.Web;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
using Swashbuckle.Swagger.Annotations;

namespace Interface.Example
{
    /// <summary>
    /// 科室信息Example
    /// </summary>
    class RequestDepInfoExample: IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestDepInfo();
        }
    }
    #region 科室基本信息
    /// <summary>
    /// 科室基本信息
    /// </summary>
    public class RequestDepInfo
    {
        /// <summary>
        /// The hospital link is a string here, unlike the int HspId used by other requests in this
        /// namespace.
        /// </summary>
        public string RelHspId { set; get; }//关联医院Id
        public string RelId { set; get; }//科室关联Id
        public string Name { set; get; }//科室名称
        public string Address { set; get; }//科室地址
        public int Status { set; get; }//状态
        public string Contact { set; get; }//联系电话
        public string WardCode { set; get; }//病区编码
        public string WardName { set; get; }//病区名称
        public short DepType { get; set; }//科室类型
        /// <summary>
        /// Like Status and DepType, this numeric flag shows as 0 in the default sample.
        /// </summary>
        public short Update { get; set; }//更新标志
    }
    #endregion
}
