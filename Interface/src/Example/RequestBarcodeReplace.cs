using System.Collections.Generic;
using System.Web;

namespace Interface.Example
{
    class RequestBarcodeReplaceExample : IExamplesProvider
    {
        #region Implementation of IExamplesProvider

        public object GetExamples()
        {
            return new List<BarcodeReplace>();
        }

        #endregion
    }

    public class BarcodeReplace
    {
        /// <summary>
        /// OldBarcode	string	老条码
        /// </summary>
        public string OldBarcode { get; set; }
        /// <summary>
        /// NewBarcode	string	新条码
        /// </summary>
        public string NewBarcode { get; set; }
        /// <summary>
        /// Message	string	错误消息
        /// </summary>
        public string Message { get; set; }
    }
}
