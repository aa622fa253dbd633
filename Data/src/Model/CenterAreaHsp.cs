/*
 * Binds a central hospital ward to a hospital by id, with a status for whether the binding is
 * enabled.
 */
namespace Data.Model
{
    /// <summary>
    ///中心医院-病区医院绑定关系
    /// </summary>
    public class CenterAreaHsp
    {
        public CenterAreaHsp()
        {
            this.Id = -1;
            this.AreaId = -1;
            this.Status = -1;
            this.HspId = -1;
        }

        public long Id { get; set; }

        /// <summary>
        ///病区id
        /// </summary>
        public long AreaId { get; set; }

        /// <summary>
        ///-0禁用 -1启用
        /// </summary>
        public short Status { get; set; }

        /// <summary>
        /// AreaId is a long like CenterArea.Id, while HspId is an int.
        /// </summary>
        public int HspId { get; set; }
    }
}
