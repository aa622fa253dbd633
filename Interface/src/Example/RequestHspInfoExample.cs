/*
 * Two hospital-information request shapes, each with its own examples provider returning a blank
 * instance for Swashbuckle. Both carry a link id, a name, an address and a short status. The
 * dealer variant adds a company id, so endpoints needing that id use the second provider.
 */
using System.Web;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
using Swashbuckle.Swagger.Annotations;

namespace Interface.Example
{
    /// <summary>
    /// 区域信息Example
    /// </summary>
    class RequestHspInfoExample: IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestHspInfo();
        }
    }

    /// <summary>
    /// 区域信息Example
    /// </summary>
    class RequestHspInfoWithDealerExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestHspInfoWithDealer();
        }
    }
    #region 请求获取区域信息参数
    /// <summary>
    /// 请求获取区域信息参数
    /// </summary>
    public class RequestHspInfo
    {
        public string RelId { set; get; }//医院Id
        public string Name { set; get; }//医院名称
        public string Address { set; get; }//医院地址
        /// <summary>
        /// Status is a short here, while the department record in this namespace uses an int.
        /// </summary>
        public short Status { set; get; }//状态
    }
    /// <summary>
    /// 请求获取区域信息参数
    /// </summary>
    public class RequestHspInfoWithDealer
    {
        /// <summary>
        /// This is the only field that sets this shape apart from RequestHspInfo, and the example
        /// leaves it at 0.
        /// </summary>
        public int DealerId { set; get; }//公司Id
        public string RelId { set; get; }//医院Id
        public string Name { set; get; }//医院名称
        public string Address { set; get; }//医院地址
        public short Status { set; get; }//状态
    }
    #endregion
}
