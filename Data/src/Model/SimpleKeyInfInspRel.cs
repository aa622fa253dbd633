/*
 * Pairs a long Id with a string RelId and a long Key. The class has no logic and no defaults
 * beyond null and 0.
 */
namespace Data.Model
{
    public class SimpleKeyInfInspRel
    {
        public SimpleKeyInfInspRel()
        {
        }

        public long Id
        {
            get;
            set;
        }

        public string RelId
        {
            get;
            set;
        }

        public long Key
        {
            get;
            set;
        }
    }
}
