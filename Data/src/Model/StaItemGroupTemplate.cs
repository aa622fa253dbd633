/*
 * Holds a Name and an Expression string under a long Id. The constructor starts Id at -1 and both
 * strings empty.
 */
namespace Data.Model
{
    public class StaItemGroupTemplate
    {
        public StaItemGroupTemplate()
        {
            Id = -1;
            Name = "";
            Expression = "";
        }
        public long Id { get; set; }

        public string Name { get; set; }

        public string Expression { get; set; }
    }
}
