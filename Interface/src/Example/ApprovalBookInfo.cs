/*
 * Plain data holder for an electronic signature record: a numeric id, plus type, acquiring time,
 * acquiring person and start, end and current markers, all held as strings.
 */
using System.Web;
using Swashbuckle.Examples;
using Swashbuckle.Swagger;
using Swashbuckle.Swagger.Annotations;

namespace Interface.Example
{
    /// <summary>
    /// 电子签名
    /// </summary>
    public class ApprovalBookInfo
    {
        public long ApprovalId { get; set; }//电子签名Id
        public string TypeName { get; set; }//电子签名类型
        public string GetTime { get; set; }//获得时间
        public string GetName { get; set; }//获得人员
        public string BeginNum { get; set; }//开始字符
        public string EndNum { get; set; }//结束字符
        public string CurrentNum { get; set; }//当前字符，
    }
}
