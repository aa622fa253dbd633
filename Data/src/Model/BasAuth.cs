using System;




namespace Data.Model {
    public class BasAuth {

        public BasAuth() {
            Id = -1;
            Type = -1;

        }



        /// <summary>
        /// 权限表ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// url地址
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 权限类型
        /// </summary>
        public short Type { get; set; }

    }
}
