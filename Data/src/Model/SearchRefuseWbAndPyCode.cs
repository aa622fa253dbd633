/*
 * Holds Id and Content with the WbCode and PyCode strings, without constructor defaults.
 */
namespace Data.Model
{
    public partial class SearchRefuseWbAndPyCode
    {
        public string WbCode { get; set; }

        public string PyCode { get; set; }

        public int Id { get; set; }

        public string Content { get; set; }
    }
}
