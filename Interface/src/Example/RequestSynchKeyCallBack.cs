using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using Data;
using Data.Model;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;

namespace Interface.Example
{
    internal class RequestSynchKeyCallBackExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestSynchKeyCallBack();
        }
    }
    /// <summary>
    /// 数据同步（带key）确认
    /// </summary>
    public class RequestSynchKeyCallBack
    {
        /// <summary>
        /// 类型（1：检验申请， 2：采样信息）， 必须
        /// </summary>
        public short Type { get; set; }

        /// <summary>
        /// 同步数据标识， 必须
        /// </summary>
        public IList<SynchKeyData> Key { get; set; }
    }

    public class SynchKeyData
    {
        /// <summary>
        /// 数据ID， 必须
        /// </summary>
        public string RelId { get; set; }

        /// <summary>
        /// 唯一标识， 必须
        /// </summary>
        public long Id { get; set; }

    }

}
