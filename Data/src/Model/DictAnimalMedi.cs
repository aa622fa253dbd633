/*
 * Dictionary entry with a Name, a Status and two code strings. Its Id is an int, and the
 * constructor starts numbers at -1 and strings at empty.
 */
namespace Data.Model
{
    public class DictAnimalMedi
    {
        #region Default Constructor

        public DictAnimalMedi()
        {
            Id = -1;
            Name = "";
            Status = -1;
            WbCode = "";
            PyCode = "";
        }

        #endregion

        #region Public Propertys

        public int Id { get; set; }

        public string Name { get; set; }

        public short Status { get; set; }

        public string WbCode { get; set; }

        public string PyCode { get; set; }

        #endregion
    }
}
