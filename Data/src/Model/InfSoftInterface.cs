using System;

namespace Data.Model
{
    /// <summary>
    /// Database table mapping object InfSoftInterface
    /// Created by the T4 tool, please do not modify
    /// </summary>
    public class InfSoftInterface
    {
        /// <summary>
        /// InfSoftInterface constructor
        /// </summary>
        public InfSoftInterface()
        {
            Id = -1L;
            Type = -1;
            SoftId = -1;
            Status = -1;
        }
        public long Id { get; set; }
        /// <summary>
        /// 1.  数据传输类型2. 错误信息3. 命令事件4. 查询方式
        /// </summary>
        public short Type { get; set; }
        public int SoftId { get; set; }
        public short Status { get; set; }
    }

}
