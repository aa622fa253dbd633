namespace Data.Model {
    public class DictMediType {
        public DictMediType() {
            Id = -1;
            Status = -1;
        }

        /// <summary>
        /// ID
        /// </summary>
        public short Id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public short Status { get; set; }
    }
}
