/*
 * Request carrying a cooperating hospital id, a doctor name and a department name. Its examples
 * provider hands Swashbuckle an empty instance as the Swagger sample.
 */
using System.Web;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
using Swashbuckle.Swagger.Annotations;
namespace Interface.Example
{
    /// <summary>
    /// 科室及科室医生Example
    /// </summary>
    class RequestDepDocExample: IExamplesProvider
    {
        public object GetExamples()
        {
            // Defaults leave HspId at 0 and both names null in the sample.
            return new RequestDepDoc();
        }
    }
    #region 院区科室该科室医生
    /// <summary>
    /// 院区科室该科室医生
    /// </summary>
    public class RequestDepDoc
    {
        public int HspId { set; get; }//合作医院
        public string DocName { set; get; }//医生名称
        public string DepName { set; get; }//科室名称
    }
    #endregion
}
