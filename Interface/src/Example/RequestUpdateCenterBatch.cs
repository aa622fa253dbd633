using System.Web;

namespace Interface.Example
{
    class RequestUpdateCenterBatchExample : IExamplesProvider
    {
        #region Implementation of IExamplesProvider

        public object GetExamples()
        {
            return new RequestUpdateCenterBatch();
        }

        #endregion
    }

    public class RequestUpdateCenterBatch
    {
        /// <summary>
        /// CenterBatchId	long	批次ID
        /// </summary>
        public long CenterBatchId { get; set; }
        /// <summary>
        /// ColdNumber	string	关联编号
        /// </summary>
        public string ColdNumber { get; set; }
        /// <summary>
        /// ApplyHspId	int	申请医院ID
        /// </summary>
        public int ApplyHspId { get; set; }
        /// <summary>
        /// CenterHspId	int	检验中心医院ID
        /// </summary>
        public int CenterHspId { get; set; }
        /// <summary>
        /// CreateId	long	操作员ID
        /// </summary>
        public long CreateId { get; set; }
    }
}
