namespace Data.Model
{
    using System;

    /// <summary>
    ///菜单类型
    /// </summary>
    public class BasMeunType
    {
        public BasMeunType()
        {
            this.Id = -1;
            this.MeunId = -1;
            this.Status = -1;
            this.Type = -1;
        }

        /// <summary>
        ///主键
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///菜单ID
        /// </summary>
        public int MeunId { get; set; }

        /// <summary>
        ///状态(1-有效 0-无效)
        /// </summary>
        public short Status { get; set; }

        /// <summary>
        ///类别(1.系统和工作组共享 2.工作组独有)
        /// </summary>
        public short Type { get; set; }
    }
}
