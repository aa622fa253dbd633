namespace Data.Common
{
    internal class MediaTypeHeaderValue
    {
        private string v;

        public MediaTypeHeaderValue(string v)
        {
            this.v = v;
        }
    }
}
