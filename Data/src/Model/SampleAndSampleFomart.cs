/*
 * Plain holder of four strings with no constructor, so each starts null; Id is text here.
 */
namespace Data.Model
{
    public class SampleAndSampleFomart
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string WbCode { get; set; }

        public string PyCode { get; set; }

    }
}
