/*
 * Inspection fee item with a hospital link id, its own link id, a name, a decimal price and a
 * status. Its examples provider gives Swashbuckle a blank instance.
 */
using System.Web;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
using Swashbuckle.Swagger.Annotations;
namespace Interface.Example
{
    /// <summary>
    /// 检验费用Example
    /// </summary>
    class RequestInspFeeExample: IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestInspFeeInfo();
        }
    }
    #region 检验费用信息
    /// <summary>
    /// 检验费用信息
    /// </summary>
    public class RequestInspFeeInfo
    {
        public string RelHspId { set; get; }//合作医院Id
        public string RelId { set; get; }//关联Id
        public string Name { set; get; }//费用名称
        /// <summary>
        /// Decimal keeps the amount exact; the default sample shows 0 here.
        /// </summary>
        public decimal Price { set; get; }//费用
        public short Status { set; get; }//状态
    }
    #endregion
}
