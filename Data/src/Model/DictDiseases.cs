/*
 * Disease dictionary row with a Name, two code strings, a Status and a DepType code. Numeric
 * fields start at -1 and strings at empty.
 */
namespace Data.Model
{
    public class DictDiseases
    {
        #region Default Constructor

        public DictDiseases()
        {
            Id = -1;
            Name = "";
            Status = -1;
            WbCode = "";
            PyCode = "";
            DepType = -1;
        }

        #endregion

        #region Public Propertys

        public int Id { get; set; }

        public string Name { get; set; }

        public short Status { get; set; }

        public string WbCode { get; set; }

        public string PyCode { get; set; }

        public short DepType { get; set; }

        #endregion
    }
}
