/*
 * Records a logistics tracking number against one submission registration, the patient master
 * record.
 */
namespace Data.Model
{
    /// <summary>
    ///中心医院-物流
    /// </summary>
    public class CenterLogistics
    {
        /// <summary>
        /// Number starts empty rather than null, and RegisterId starts at -1 until it is set.
        /// </summary>
        public CenterLogistics()
        {
            this.Id = -1;
            this.Number = "";
            this.RegisterId = -1;
        }

        public long Id { get; set; }

        /// <summary>
        ///物流单号
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        ///送检登记表（病人主表）
        /// </summary>
        public long RegisterId { get; set; }
    }
}
