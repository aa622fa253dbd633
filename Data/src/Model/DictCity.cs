/*
 * City dictionary row holding an int Id, the short ProvinceId it belongs to and a Name. The
 * numbers start at -1 and Name at empty.
 */
namespace Data.Model
{
    public class DictCity
    {
        #region Default Constructor

        public DictCity()
        {
            Id = -1;
            ProvinceId = -1;
            Name = "";
        }

        #endregion

        #region Public Propertys

        public int Id { get; set; }

        public short ProvinceId { get; set; }

        public string Name { get; set; }

        #endregion
    }
}
