/*
 * Holds one string of image content and provides a bare instance of it as the example object.
 */
using System.Web;

namespace Interface.Example
{
    class CenterBarcodeImageUpdateInfoExample : IExamplesProvider
    {
        #region Implementation of IExamplesProvider

        /// <summary>
        /// Returns a new object whose ImgeContent is null.
        /// </summary>
        public object GetExamples()
        {
            return new CenterBarcodeImageUpdateInfo();
        }

        #endregion
    }

    public class CenterBarcodeImageUpdateInfo
    {
        public string ImgeContent { get; set; }
    }
}
