/*
 * Dictionary row with a short Id, a Name, an EngName, a Status and a WhonetOrgType string. The
 * constructor sets the numbers to -1 and the strings to empty.
 */
namespace Data.Model
{
    public class DictGermSubject
    {
        #region Default Constructor

        public DictGermSubject()
        {
            Id = -1;
            Name = "";
            Status = -1;
            WhonetOrgType = "";
            EngName = "";
        }

        #endregion

        #region Public Propertys

        public short Id { get; set; }

        public string Name { get; set; }

        public short Status { get; set; }

        public string WhonetOrgType { get; set; }

        public string EngName { get; set; }

        #endregion
    }
}
