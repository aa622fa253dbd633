namespace Interface.Example
{
    class RequestUpdateSampleExample : IExamplesProvider
    {
        public object GetExamples()
        {
            return new RequestUpdateSample { Barcode = "2001010001" };
        }
    }

    /// <summary>
    /// 更改标本信息
    /// </summary>
    public class RequestUpdateSample
    {
        public string Barcode { get; set; }
    }
}
