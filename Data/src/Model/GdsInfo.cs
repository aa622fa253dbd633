/*
 * Plain data holder for one goods basis id, with high, low and day warning values in Prof and Dep
 * variants, a save location and condition, a department and LimitOne. The constructor sets every
 * number to -1 and Note to empty.
 */
namespace Data.Model
{
    public class GdsInfo
    {
        public GdsInfo()
        {
            Id = -1;
            GdsBasisId = -1;
            WarnHighProf = -1;
            WarnHighDep = -1;
            WarnLowProf = -1;
            WarnLowDep = -1;
            WarnDayDep = -1;
            WarnDayProf = -1;
            Note = "";
            Status = -1;
            DepId = -1;
            SaveLocation = -1;
            SaveCondition = -1;
            LimitOne = -1;
        }

        public int Id { get; set; }

        public int GdsBasisId { get; set; }

        public int WarnHighProf { get; set; }

        public int WarnHighDep { get; set; }

        public int WarnLowProf { get; set; }

        public int WarnLowDep { get; set; }

        public int WarnDayDep { get; set; }

        public int WarnDayProf { get; set; }

        public string Note { get; set; }

        public short Status { get; set; }

        public int DepId { get; set; }

        /// <summary>
        /// SaveLocation is an int while SaveCondition is a short.
        /// </summary>
        public int SaveLocation { get; set; }

        public short SaveCondition { get; set; }

        public short LimitOne { get; set; }
    }
}
