/*
 * A central hospital ward with a name and an enable status.
 */
namespace Data.Model
{
    /// <summary>
    ///中心医院-病区
    /// </summary>
    public class CenterArea
    {
        /// <summary>
        /// Id and Status default to -1 and Name to empty, so Name is never null.
        /// </summary>
        public CenterArea()
        {
            this.Id = -1;
            this.Name = "";
            this.Status = -1;
        }

        public long Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        ///-0禁用 -1启用
        /// </summary>
        public short Status { get; set; }
    }
}
