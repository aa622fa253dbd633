/*
 * Named area under one contagion id, with a Status code. Id, Status and ContagionId start at -1
 * and Name at empty.
 */
namespace Data.Model
{
    public class ContagionArea
    {
        #region Default Constructor

        public ContagionArea()
        {
            Id = -1;
            Status = -1;
            Name = "";
            ContagionId = -1;
        }

        #endregion

        #region Public Propertys

        public long Id { get; set; }

        public short Status { get; set; }

        public string Name { get; set; }

        public int ContagionId { get; set; }

        #endregion
    }
}
