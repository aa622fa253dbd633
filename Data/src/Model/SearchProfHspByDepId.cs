using System;

namespace Data.Model
{
    public class SearchProfHspByDepId
    {
        /// <summary>
        /// ID
        /// </summary>
        public Int64 Id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 医院ID
        /// </summary>
        public Int64 HspId { get; set; }

        /// <summary>
        /// 医院名称
        /// </summary>
        public string  HspName { get; set; }

    }
}
