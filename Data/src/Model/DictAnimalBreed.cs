/*
 * Dictionary entry for one breed under a PetType, with WbCode and PyCode strings beside the Name.
 * Numbers start at -1 and strings at empty.
 */
namespace Data.Model
{
    public class DictAnimalBreed
    {
        #region Default Constructor

        public DictAnimalBreed()
        {
            Id = -1;
            Name = "";
            Status = -1;
            PetType = -1;
            WbCode = "";
            PyCode = "";
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public string Name { get; set; }

        public short Status { get; set; }

        public short PetType { get; set; }

        public string WbCode { get; set; }

        public string PyCode { get; set; }

        #endregion
    }
}
