/*
 *菌种表
 */
namespace Data.Model
{
	public class MicrobeGerm
	{
		public MicrobeGerm()
		{
			this.Id = -1;
			this.Name = "";
            this.Remarks = "";
            this.Status = -1;
		}

        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 菌种名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 备注信息（一些菌种的特别说明）
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 是否被删除：0-删除 1-正常
        /// </summary>
        public short Status { get; set; }
    }
}
