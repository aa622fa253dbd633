/*
 * Links a storage to a box by StorageId and BoxId with a status.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// TatStorageBox实体类
    /// </summary>
    public class TatStorageBox
    {

        /// <summary>
        /// Sets all four fields to -1.
        /// </summary>
        public TatStorageBox()
        {
            Id = -1;
            StorageId = -1;
            BoxId = -1;
            Status = -1;
        }

        public  Int64  Id { get; set; }
        public  Int64  StorageId { get; set; }
        public  Int64  BoxId { get; set; }
        public  Int16  Status { get; set; }
    }
}
