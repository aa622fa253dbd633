/*
 * Holds a template with Name, Status, MycoplasmaFlag, Method, RangeType, Remarks, FlagAdd and
 * MediResult. The constructor sets both strings to empty and every number to -1.
 */
namespace Data.Model
{
    public class DictMediTemplate
    {
        public DictMediTemplate()
        {
            this.Name = "";
            this.Status = -1;
            this.Id = -1;
            this.MycoplasmaFlag = -1;
            this.Method = -1;
            this.RangeType = -1;
            this.Remarks = "";
            this.FlagAdd = -1;
            this.MediResult = -1;
        }

        public string Name { get; set; }
        public short Status { get; set; }
        public long Id { get; set; }
        /// <summary>
        /// The flags are short, not bool, so they can hold -1 as well as other values.
        /// </summary>
        public short MycoplasmaFlag { get; set; }
        public short Method { get; set; }
        public short RangeType { get; set; }
        public string Remarks { get; set; }
        public short FlagAdd { get; set; }
        public short MediResult { get; set; }
    }
}
